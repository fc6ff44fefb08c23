using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	#region Table XDC_CONNOTATION_LIST
	/// <summary>
	/// A row of XDC_CONNOTATION_LIST, defining one extra attribute: the type of its value, its
	/// mask, and its flags.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDC_CONNOTATION_LIST", "[000_SCROOGE_DATA]")]
	[Serializable]
	public sealed class ConnotationList : Entity
	{
		#region Definition
		private TInt		id;			// Идентификатор записи
		private TCode		taskCode;	// Код задачи	XDT_TASK.Code
		private TInt		owner;		// Вид объекта	
		private TCode		paramCode;	// Код параметра for XXX_XX
		private TCode		refferCode;	// Код сопроводительного реквизита
		private TInt		kind;		// Тип значения
		private TName		name;		// Наименование параметра
		private TInt		mask;		// Маска для типов индекс, код, наименование
		private TInt		enable;		// Признак разрешения ввода информации по параметру 
		private TInt		flag;		// Состояние присутствия/отсутствия элементов в связи с типами архивирования
		private TInt		branchId;	// Идентификатор филиала - XDC_BRANCH.Id
		private TStamp		stamp;		// Метка времени
		private TDateTime	created;
		private TDateTime	changed;
		private TInt		creatorId;
		private TInt		changerId;

		/// <summary>
		/// [Kind] // Тип значения
		/// </summary>
		[Flags]
		public enum KindValues : uint
		{
			/// <summary>
			/// Although marked [Flags], KindValues is a plain sequence from 0 to 10. Compare it for
			/// equality, because for example cfDate (3) is cfIndex | cfMoney.
			/// </summary>
			cfNone		= 0,
			cfIndex		= 1,
			cfMoney		= 2,
			cfDate		= 3,
			cfTime		= 4,
			cfCode		= 5,
			cfName		= 6,
			cfInfo		= 7,
			cfAccount	= 8,
			cfTag		= 9,
			cfPercent	= 10,
		}

		/// <summary>
		/// [Flag] // Состояние присутствия/отсутствия элементов в связи с типами архивирования
		/// </summary>
		[Flags]
		public enum FlagMasks : uint
		{
			/// <summary>
			/// The FlagMasks values are single bits and may be combined. For example, cfRequired |
			/// cfEdit = 3.
			/// </summary>
			cfRequired		= 1,
			cfEdit			= 2,
			cfReffer		= 4,
			cfSeverity		= 8,
			cfSynchronization = 0x010,
			cfWizard = 0x020,
			cfLog = 0x040,
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="ConnotationList"/>.
		/// </summary>
		public ConnotationList() : 
			base()
		{
			id = new TInt();
			taskCode = new TCode();
			owner = new TInt();
			paramCode = new TCode();
			refferCode = new TCode();
			// Kind, Mask, Enable and Flag are plain TInt fields, while the enums are uint, so
			// casting is needed to compare them.
			kind = new TInt();
			name = new TName();
			mask = new TInt();
			enable = new TInt();
			flag = new TInt();
			branchId = new TInt();
			stamp = new TStamp();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TInt();
			changerId = new TInt();

			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="ConnotationList"/> с данными сериализации.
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
		private ConnotationList(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="ConnotationList"/> класса.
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
			get { return id; }
		}

		/// <summary>
		/// Код задачи	XDT_TASK.Code
		/// </summary>
		[BindableField]
		public TCode TaskCode
		{
			get { return taskCode; }
		}

		/// <summary>
		/// Вид объекта	
		/// </summary>
		[BindableField]
		public TInt Owner
		{
			get { return owner; }
		}

		/// <summary>
		/// Код параметра for XXX_XX
		/// </summary>
		[BindableField]
		public TCode ParamCode
		{
			get { return paramCode; }
		}

		/// <summary>
		/// Код сопроводительного реквизита
		/// </summary>
		[BindableField]
		public TCode RefferCode
		{
			get { return refferCode; }
		}

		/// <summary>
		/// Тип значения
		/// </summary>
		[BindableField]
		public TInt Kind
		{
			get { return kind; }
		}

		/// <summary>
		/// Наименование параметра
		/// </summary>
		[BindableField]
		public TName Name
		{
			get { return name; }
		}

		/// <summary>
		/// Маска для типов индекс, код, наименование
		/// </summary>
		[BindableField]
		public TInt Mask
		{
			get { return mask; }
		}

		/// <summary>
		/// Признак разрешения ввода информации по параметру 
		/// </summary>
		[BindableField]
		public TInt Enable
		{
			get { return enable; }
		}

		/// <summary>
		/// Состояние присутствия/отсутствия элементов в связи с типами архивирования
		/// </summary>
		[BindableField]
		public TInt Flag
		{
			get { return flag; }
		}

		/// <summary>
		/// Идентификатор филиала - XDC_BRANCH.Id
		/// </summary>
		[BindableField]
		public TInt BranchId
		{
			get { return branchId; }
		}

		/// <summary>
		/// Метка времени
		/// </summary>
		[BindableField]
		public TStamp Stamp
		{
			get { return stamp; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Время создания
		/// </summary>
		[BindableField]
		public TDateTime Created
		{
			get	{ return created; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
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
	#endregion
}
