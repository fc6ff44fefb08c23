using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// A row of XDC_BILL_PATTERN: a billing mask limited by dates, branches, debit and credit
	/// masks, currency and an amount range.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDC_BILL_PATTERN", "[000_SCROOGE_DATA]")]
	[Serializable]
	public class BillPattern : Entity
	{
		#region Definition
		
		protected TRowId id;
		protected TInt no;
		protected TFlag state;
		protected TDate dayDate;
		protected TDate endDate;
		protected TRowId actionId;
		protected TRowId branchId;
		protected TInt debitBranch;
		protected TInt sourceType;
		protected TFlag sourceKind;
		protected TCode sourceCode;
		protected TFlag debitKind;
		protected TCode debitCode;
		protected TInt creditBranch;
		protected TInt targetType;
		protected TFlag targetKind;
		protected TCode targetCode;
		protected TFlag creditKind;
		protected TCode creditCode;
		protected TTag currencyTag;
		/// <summary>
		/// MinValue and MaxValue bound the amount. Nothing here checks that MinValue is not greater
		/// than MaxValue.
		/// </summary>
		protected TMoney minValue;
		protected TMoney maxValue;
		protected TInt userId;
		protected TInt info;
		protected TTinyInt status;

		/// <summary>
		/// [MaskBillPatternDebitKind] - Битовая маска состояния маски ведения для дебитового счета
		/// </summary>
		[Flags]
		public enum MaskBillPatternDebitKind
		{
			/// <summary>
			/// The debit kind uses bit 0 for mask versus account and bit 1 for "except". So
			/// fbpDebitKindExceptMask = 1 | 2 = 3, meaning any mask except the given one.
			/// </summary>
			fbpDebitKindAccount = 0,					// Ведение дебетового счета
			fbpDebitKindMask = 1,						// Ведение маски дебетового счета
			fbpDebitKindExceptAccount = (1<<1),			// Любой счет кроме
			fbpDebitKindExceptMask = (1<<0 | 1<<1),		// Любая маска кроме
		}

		/// <summary>
		/// [MaskBillPatternState] //	- Состояние применения счетной маски
		/// </summary>
		[Flags]
		public enum MaskBillPatternState
		{
			/// <summary>
			/// State 0 permits billing operations and 1 forbids them, so a new row that is never
			/// filled in counts as permitted.
			/// </summary>
			fbpStatePermit = 0,		// Разрешить операции по биллингу
			fbpStateRestrics = 1,	// Запретить операции по биллингу
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Создает новый экземпляр класса <see cref="BillPattern"/>.
		/// </summary>
		public BillPattern() : 
			base()
		{
			id = new TRowId();
			no = new TInt();
			state = new TFlag();
			dayDate = new TDate();
			endDate = new TDate();
			actionId = new TRowId();
			branchId = new TRowId();
			debitBranch = new TInt();
			sourceType = new TInt();
			sourceKind = new TFlag();
			sourceCode = new TCode();
			debitKind = new TFlag();
			debitCode = new TCode();
			creditBranch = new TInt();
			targetType = new TInt();
			targetKind = new TFlag();
			targetCode = new TCode();
			creditKind = new TFlag();
			creditCode = new TCode();
			currencyTag = new TTag();
			minValue = new TMoney();
			maxValue = new TMoney();
			userId = new TInt();
			info = new TInt();
			status = new TTinyInt();

			// The fields are created before SetupEvents so that any setup code can rely on them.
			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="BillPattern"/> с данными сериализации.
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
		protected BillPattern(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="BillPattern"/> класса.
		/// </summary>
		protected void SetupEvents()
		{}

		#endregion
		#region Property

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Локальный идентификатор
		/// <para>
		/// Primary Key
		/// </para>
		/// </summary>
		[BindableField]
		public TInt Id
		{
			get	{ return id; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Номер по порядку
		/// </summary>
		[BindableField]
		public TInt No
		{
			get	{ return no; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Состояние маски(разрешить-запретить)
		/// </summary>
		[BindableField]
		public TFlag State
		{
			get	{ return state; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Дата входа маски в действие
		/// </summary>
		[BindableField]
		public TDate DayDate
		{
			get	{ return dayDate; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Дата окончания действия маски
		/// </summary>
		[BindableField]
		public TDate EndDate
		{
			get	{ return endDate; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Код основания для проведения платежа (XDT_ACTION.Code)
		/// </summary>
		[BindableField]
		public TInt ActionId
		{
			// ActionId is stored as TRowId but returned as TInt, and BranchId is treated the same
			// way.
			get	{ return actionId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Филиал плательщика (Субъект проведения платежа)
		/// </summary>
		[BindableField]
		public TInt BranchId
		{
			get	{ return branchId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Филиал дебета
		/// </summary>
		[BindableField]
		public TInt DebitBranch
		{
			get	{ return debitBranch; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Вид источника
		/// </summary>
		[BindableField]
		public TInt SourceType
		{
			get	{ return sourceType; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Вид маски отправителя платежа ( Счет или материальный объект)
		/// </summary>
		[BindableField]
		public TFlag SourceKind
		{
			get	{ return sourceKind; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Код (маска) источника платежка
		/// </summary>
		[BindableField]
		public TCode SourceCode
		{
			get	{ return sourceCode; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Вид маски для дебетового счета. Отражает, Счет или Насчетная маска 
		/// </summary>
		[BindableField]
		public TFlag DebitKind
		{
			get	{ return debitKind; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Маска дебетового счета платежа
		/// </summary>
		[BindableField]
		public TCode DebitCode
		{
			get	{ return debitCode; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Филиал кредита
		/// </summary>
		[BindableField]
		public TInt CreditBranch
		{
			get	{ return creditBranch; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Вид получателя платежа
		/// </summary>
		[BindableField]
		public TInt TargetType
		{
			get	{ return targetType; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Вид маски получателя платежа ( Счет или материальный объект)
		/// </summary>
		[BindableField]
		public TFlag TargetKind
		{
			get	{ return targetKind; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Маска получателя платежа
		/// </summary>
		[BindableField]
		public TCode TargetCode
		{
			get	{ return targetCode; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Вид маски кредитового счета. Отражает, Счет или Насчетная маска 
		/// </summary>
		[BindableField]
		public TFlag CreditKind
		{
			get	{ return creditKind; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Маска кредитового счета платежа
		/// </summary>
		[BindableField]
		public TCode CreditCode
		{
			get	{ return creditCode; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Код валюты
		/// </summary>
		[BindableField]
		public TTag CurrencyTag
		{
			get	{ return currencyTag; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Минимальная сумма
		/// </summary>
		[BindableField]
		public TMoney MinValue
		{
			get	{ return minValue; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Максимальная сумма 
		/// </summary>
		[BindableField]
		public TMoney MaxValue
		{
			get	{ return maxValue; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Ид пользователя для которого создана маска
		/// </summary>
		[BindableField]
		public TInt UserId
		{
			get	{ return userId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Битовая маска дополнительной информации по маске 
		/// </summary>
		[BindableField]
		public TInt Info
		{
			get	{ return info; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Состояние строки
		/// </summary>
		[BindableField]
		public TTinyInt Status
		{
			get	{ return status; }
		}
		#endregion
	}
}
