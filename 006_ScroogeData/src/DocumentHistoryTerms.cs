using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Параметры истории документов.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XL_DOCUMENT_HISTORY_TERMS", "[000_SCROOGE_TURN]")]
	[Serializable]
	public sealed class DocumentHistoryTerms : TermsBase
	{
		#region Definition
		
		/// <summary>
		/// The only field this class adds on top of TermsBase; everything else comes from the base
		/// terms.
		/// </summary>
		private TInt documentId;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Создает новый экземпляр класса <see cref="DocumentHistoryTerms"/>.
		/// </summary>
		public DocumentHistoryTerms() : 
			base()
		{
			documentId = new TInt();

			// SetupEvents runs in both constructors, so a handler added there is attached whether
			// the object is built new or deserialized.
			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="DocumentHistoryTerms"/> с данными сериализации.
		/// </summary>
		/// <param name="info">
		/// Объект <see cref="T:System.Runtime.Serialization.SerializationInfo"/>, который содержит сериализованные
		/// данные объекта, необходимые для создания данного экземпляра.
		/// </param>
		/// <param name="context">
		/// Объект <see cref="T:System.Runtime.Serialization.StreamingContext"/>, который содержит источник
		/// и целевой объект сериализации.
		/// </param>
		/// <exception cref="T:System.ArgumentNullException">
		/// <paramref name="info"/> - пустая ссылка (Nothing в Visual Basic).
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// Непустой класс, который является производным от данного класса, не имеет конструктора без параметров.
		/// </exception>
		private DocumentHistoryTerms(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			// Field objects are not created here, because the serialization base constructor
			// supplies them; only the event setup is repeated.
			SetupEvents();
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="DocumentHistoryTerms"/> класса.
		/// </summary>
		private void SetupEvents()
		{}

		#endregion
		#region Property

		/// <summary>
		/// Идентификатор документа.
		/// </summary>
		[BindableField]
		public TInt DocumentId
		{
			get	{ return documentId; }
			// The setter swaps the whole TInt object, so anyone holding the previous instance no
			// longer sees this property's value.
			set	{ documentId = value; }
		}
		#endregion
	}
}
