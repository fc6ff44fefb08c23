using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	#region History information
	/// <summary>
	/// A row of XDD_CONNOTATION_HISTORY. Created and CreatorId describe the first value set in a
	/// period; Changed and ChangerId describe the last.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDD_CONNOTATION_HISTORY", "[000_SCROOGE_DATA]")]
	[Serializable]
	public sealed class ConnotationHistory : Entity
	{
		#region Definition
		private TInt		id;			
		private TCode		code;		
		private TMoney		amount;		
		private TInt		flag;		
		private TInfo		info;		
		private TDateTime	created;	
		private TInt		creatorId;	
		private TInt		valueId;	
		private TInt		changerId;	
		private TDateTime	changed;
		/// <summary>
		/// SignNBU is typed TSign, unlike the other fields.
		/// </summary>
		private TSign		signNBU;
		#endregion

		#region Constructors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="ConnotationHistory"/>.
		/// </summary>
		public ConnotationHistory() : 
			base()
		{
			id = new TInt();			
			code = new TCode();			
			amount = new TMoney();		
			flag = new TInt();			
			info = new TInfo();			
			created = new TDateTime();	
			creatorId = new TInt();		
			valueId = new TInt();		
			changerId = new TInt();		
			changed = new TDateTime();	
			signNBU = new TSign();

			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="ConnotationHistory"/> с данными сериализации.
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
		private ConnotationHistory(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="ConnotationHistory"/> класса.
		/// </summary>
		private void SetupEvents()
		{}

		#endregion
		#region Properties

		/// <summary>
		/// Идентификатор записи
		/// </summary>
		[BindableField]
		public TInt Id
		{
			get	{ return id; }
		}

		/// <summary>
		/// Код 
		/// </summary>
		[BindableField]
		public TCode Code
		{
			get	{ return code; }
		}

		/// <summary>
		/// Сумма 
		/// </summary>
		[BindableField]
		public TMoney Amount
		{
			get	{ return amount; }
		}

		/// <summary>
		/// Признак
		/// </summary>
		[BindableField]
		public TInt Flag
		{
			get	{ return flag; }
		}

		/// <summary>
		/// Информация
		/// </summary>
		[BindableField]
		public TInfo Info
		{
			get	{ return info; }
		}

		/// <summary>
		/// Время установки первого значения в периоде
		/// </summary>
		[BindableField]
		public TDateTime Created
		{
			get	{ return created; }
		}

		/// <summary>
		/// Оператор, установивший первое значение в периоде
		/// </summary>
		[BindableField]
		public TInt CreatorId
		{
			get	{ return creatorId; }
		}

		/// <summary>
		/// Идентификатор значения
		/// </summary>
		[BindableField]
		public TInt ValueId
		{
			get	{ return valueId; }
		}

		/// <summary>
		/// Оператор, установивший последнее значение в периоде
		/// </summary>
		[BindableField]
		public TInt ChangerId
		{
			get	{ return changerId; }
		}

		/// <summary>
		/// Время установки последнего значения в периоде
		/// </summary>
		[BindableField]
		public TDateTime Changed
		{
			get	{ return changed; }
		}
			
		/// <summary>
		/// Признак/Знак
		/// </summary>
		[BindableField]
		public TSign SignNBU
		{
			get	{ return signNBU; }
		}
		#endregion
	}
	#endregion
}
