using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// A row of XDC_BOP_CODE. Its fields are private and the deserialization constructor does not
	/// call SetupEvents.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDC_BOP_CODE", "[000_SCROOGE_DATA]")]
	[Serializable]
	public class BopCode : Entity
	{
		#region Definition
		private TRowId id;
		private TString transCode;
		private TString transDesc;
		private TString kind;
		private TString dob;
		private TString dob1;
		private TString dob2;
		#endregion

		#region Constructors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="BopCode"/>.
		/// </summary>
		public BopCode() : 
			base()
		{
			id = new TRowId();
			// The TString lengths (4, 30, 1, 6, 1, 1) give the width of each column, so they must
			// match the table.
			transCode = new TString(4);
			transDesc = new TString(30);
			kind = new TString(1);
			dob = new TString(6);
			dob1 = new TString(1);
			dob2 = new TString(1);

			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="BopCode"/> с данными сериализации.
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
		private BopCode(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="BopCode"/> класса.
		/// </summary>
		protected void SetupEvents()
		{}

		#endregion
		#region Property

		/// <summary>
		/// Локальный идентификатор
		/// </summary>
		[BindableField]
		public TRowId Id
		{
			get	{ return id; }
		}

		/// <summary>
		/// Код операции
		/// </summary>
		[BindableField]
		public TString TransCode
		{
			get	{ return transCode; }
		}

		/// <summary>
		/// Обозначение операции
		/// </summary>
		[BindableField]
		public TString TransDesc
		{
			get	{ return transDesc; }
		}

		/// <summary>
		/// Тип операции
		/// </summary>
		[BindableField]
		public TString Kind
		{
			get	{ return kind; }
		}

		/// <summary>
		/// Дата окончания
		/// </summary>
		[BindableField]
		public TString Dob
		{
			get	{ return dob; }
		}

		/// <summary>
		/// Резерв 1
		/// </summary>
		[BindableField]
		public TString Dob1
		{
			get	{ return dob1; }
		}

		/// <summary>
		/// Резерв 2
		/// </summary>
		[BindableField]
		public TString Dob2
		{
			get	{ return dob2; }
		}
		#endregion
	}
}
