using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// A row of XDC_BANK. Flag and DeletedFlag hold the MaskBankFlag and MaskBankDeletedFlag
	/// values.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDC_BANK", "[000_SCROOGE_DATA]")]
	[Serializable]
	public class Bank : Entity
	{
		#region Definition
		
		protected TRowId id;
		protected TCode code;
		protected TSmallInt bankType;
		protected TCode masterCode;
		protected TSmallInt masterType;
		protected TCode eCode;
		protected TName eMail;
		protected TFlag flag;
		protected TFlag deletedFlag;
		protected TInt typeId;
		protected TInt mode;
		protected TName name;
		protected TNote note;
		/// <summary>
		/// The start and end dates are stored as TInt rather than TDate, so their encoding is
		/// decided by whoever writes the row.
		/// </summary>
		protected TInt startDate;
		protected TInt endDate;
		protected TStamp stamp;
		protected TDateTime created;
		protected TDateTime changed;
		/// <summary>
		/// The creator and changer ids are TRowId, yet their properties return them as TInt.
		/// </summary>
		protected TRowId creatorId;
		protected TRowId changerId;

		/// <summary>
		/// [MaskBankDeletedFlag] // Признак удаления банка.
		/// </summary>
		[Flags]
		public enum MaskBankDeletedFlag
		{
			/// <summary>
			/// Ok - не удалено
			/// </summary>
			fbOk		= ( 0 << 0 ),
			/// <summary>
			/// Удалено
			/// </summary>
			fbDeleted	= ( 1 << 0 ),
		}

		/// <summary>
		/// [MaskBankFlag] // Состояный флаг банка.
		/// </summary>
		[Flags]
		public enum MaskBankFlag
		{
			/// <summary>
			/// Ok - нормальное состояние
			/// </summary>
			fbOk				= ( 0 << 0 ),
			/// <summary>
			/// Санация - нужно считать, что ликвидирован.
			/// </summary>
			fbSanation			= ( 1 << 0 ),	
			/// <summary>
			/// Ликвидирован - все операции запрещены.
			/// </summary>
			fbLiquidate			= ( 1 << 1 ),	
			/// <summary>
			///  полностью ликвидирован фиктивный банк.
			/// </summary>
			fbFishily			= ( 1 << 2 ),	
			/// <summary>
			/// Заблокирован, система обработки сообщений блокирует сообщения SWIFT
			/// </summary>
			fbBlocked			= ( 1 << 3 ),	
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="Bank"/>.
		/// </summary>
		public Bank() : 
			base()
		{
			// Neither constructor calls SetupEvents, and the deserialization constructor is
			// private, so classes derived from Bank cannot chain to it.
			id = new TRowId();
			code = new TCode();
			bankType = new TSmallInt();
			masterCode = new TCode();
			masterType = new TSmallInt();
			eCode = new TCode();
			eMail = new TName();
			flag = new TFlag();
			deletedFlag = new TFlag();
			typeId = new TInt();
			mode = new TInt();
			name = new TName();
			note = new TNote();
			startDate = new TInt();
			endDate = new TInt();
			stamp = new TStamp();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TRowId();
			changerId = new TRowId();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="Bank"/> с данными сериализации.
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
		private Bank(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{}
		#endregion

		#region Properties
		
		/// <summary>
		/// Локальный идентификатор
		/// </summary>
		[BindableField]
		public TRowId Id
		{
			get	{ return id; }
		}

		/// <summary>
		/// Код сокращённый банка
		/// </summary>
		[BindableField]
		public TCode Code
		{
			get	{ return code; }
		}

		/// <summary>
		/// Тип банка - резидент/нерезидент
		/// </summary>
		[BindableField]
		public TSmallInt BankType
		{
			get	{ return bankType; }
		}

		/// <summary>
		/// Код сокращенный вышестоящего банка
		/// </summary>
		[BindableField]
		public TCode MasterCode
		{
			get	{ return masterCode; }
		}

		/// <summary>
		/// Головной офис или филиал.
		/// </summary>
		[BindableField]
		public TSmallInt MasterType
		{
			get	{ return masterType; }
		}

		/// <summary>
		/// Код полный банка
		/// </summary>
		[BindableField]
		public TCode ECode
		{
			get	{ return eCode; }
		}

		/// <summary>
		/// Адрес электронной почты
		/// </summary>
		[BindableField]
		public TName EMail
		{
			get	{ return eMail; }
		}

		/// <summary>
		/// Состояный флаг банка.
		/// </summary>
		[BindableField]
		public TFlag Flag
		{
			get	{ return flag; }
		}

		/// <summary>
		/// Признак удаления банка.
		/// </summary>
		[BindableField]
		public TFlag DeletedFlag
		{
			get	{ return deletedFlag; }
		}

		/// <summary>
		/// Тип корректности набора схем формирования кода страны в международном номере клиентов банка
		/// </summary>
		[BindableField]
		public TInt TypeId
		{
			get	{ return typeId; }
		}

		/// <summary>
		/// Признаки работы банка (собственный или корр)
		/// </summary>
		[BindableField]
		public TInt Mode
		{
			get	{ return mode; }
		}

		/// <summary>
		/// Наименование
		/// </summary>
		[BindableField]
		public TName Name
		{
			get	{ return name; }
		}

		/// <summary>
		/// Примечание
		/// </summary>
		[BindableField]
		public TNote Note
		{
			get	{ return note; }
		}

		/// <summary>
		/// Дата начала действия
		/// </summary>
		[BindableField]
		public TInt StartDate
		{
			get	{ return startDate; }
		}

		/// <summary>
		/// Дата окончания действия
		/// </summary>
		[BindableField]
		public TInt EndDate
		{
			get	{ return endDate; }
		}

		/// <summary>
		/// Метка системного времени
		/// </summary>
		[BindableField]
		public TStamp Stamp
		{
			get	{ return stamp; }
		}

		/// <summary>
		/// Время создания
		/// </summary>
		[BindableField]
		public TDateTime Created
		{
			get	{ return created; }
		}

		/// <summary>
		/// Время изменения
		/// </summary>
		[BindableField]
		public TDateTime Changed
		{
			get	{ return changed; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор создавшего оператора
		/// </summary>
		[BindableField]
		public TInt CreatorId
		{
			get	{ return creatorId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор меняющего оператора
		/// </summary>
		[BindableField]
		public TInt ChangerId
		{
			get	{ return changerId; }
		}
		#endregion
	}
}
