using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// A row of XDF_ACC_PATTERN. Every property is get-only, so callers change values through the
	/// returned field objects and never replace them.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDF_ACC_PATTERN", "[000_SCROOGE_DATA]")]
	[Serializable]
	public class AccPattern : Entity
	{
		#region Definition
		
		/// <summary>
		/// The fields are protected so derived classes can reach the same field objects the
		/// properties hand out.
		/// </summary>
		protected TRowId id;
		protected TFlag cliDeleteFlag;
		protected TFlag cliStateFlag;
		protected TRowId accTopicId;
		protected TRowId accBranchId;
		protected TFlag accKind;
		protected TTag accCurrencyTag;
		protected TFlag accTypeFlag;
		protected TFlag flag;
		protected TFlag enable;
		protected TRowId creatorId;
		protected TRowId changerId;
		protected TDateTime created;
		protected TDateTime changed;
		protected TStamp stamp;

		/// <summary>
		/// [MaskAccPatternCliDeleteFlag] - Признак состояния для удаления системной информации.
		/// </summary>
		[Flags]
		public enum MaskAccPatternCliDeleteFlag
		{
			apfActive		= ( 0 << 0 ),
			apfClosed		= ( 1 << 0 ),
			apfTemporary	= ( 1 << 1 ),				// временный клиент до его закытия
			/// <summary>
			/// apfDontMake is apfClosed | apfTemporary (1 | 2 = 3), so testing for one of those two
			/// bits also matches this value.
			/// </summary>
			apfDontMake		= ( 1 << 1 ) | ( 1 << 0 ),	// по введенным сведениям закрытый клиент не ведется
			apfInternal		= ( 1 << 2 ),				// внутренние клиенты удаляются формально
		}

		/// <summary>
		/// [MaskAccPatternCliStateFlag] - Состояние счета (статус счета).
		/// </summary>
		[Flags]
		public enum MaskAccPatternCliStateFlag
		{
			apfJurResident		   = ( 1 << 0 ),	// Юридическое лицо резидент
			apfJurNonResident	   = ( 1 << 1 ),	// Юридическое лицо нерезидент
			apfPesonResident	   = ( 1 << 2 ),	// Физическ.лицо резидент
			apfPesonNonResident    = ( 1 << 3 ),	// Физическ.лицо не резидент
			apfBankResident		   = ( 1 << 4 ),	// Банки резидент
			apfBankNonResident	   = ( 1 << 5 ),	// Банки не резидент
			apfPrivateResident     = ( 1 << 6 ),	// Предприниматель резидент
			apfPrivateNonResident  = ( 1 << 7 ),	// Предприниматель не резидент
		}

		/// <summary>
		/// [MaskAccPatternAccTypeFlag] - Битовая маска типа счетов клиентов.
		/// </summary>
		[Flags]
		public enum MaskAccPatternAccTypeFlag
		{
			apfNon					= ( 0 << 0 ),
			apfClearing				= ( 1 << 0 ),
			apfCheque				= ( 1 << 1 ),	// с использованием чековой книжки
			/// <summary>
			/// Codes from apfCurrent through apfPledge are combinations of bits 0 to 3 (for example
			/// apfCurrent = 1 | 2 = 3). Compare them as whole values of the low four bits, not with
			/// single-bit tests.
			/// </summary>
			apfCurrent				= ( 1 << 1 ) | ( 1 << 0 ),
			apfDeposit				= ( 1 << 2 ),
			apfAccreditive			= ( 1 << 2 ) | ( 1 << 0 ),
			apfGrant				= ( 1 << 2 ) | ( 1 << 1 ),
			apfSpecialGrant			= ( 1 << 2 ) | ( 1 << 1 ) | ( 1 << 0 ),
			apfInvestment			= ( 1 << 3 ),
			apfChequeBook			= ( 1 << 3 ) | ( 1 << 0 ),
			apfCorAmount			= ( 1 << 3 ) | ( 1 << 1 ),
			apfBudget				= ( 1 << 3 ) | ( 1 << 1 ) | ( 1 << 0 ),
			apfCurrentBudget		= ( 1 << 3 ) | ( 1 << 2 ),
			apfPledge				= ( 1 << 3 ) | ( 1 << 2 ) | ( 1 << 0 ),
			/// <summary>
			/// From apfHolding upward each value is a single bit (256 and above), so these can be
			/// combined with one low code.
			/// </summary>
			apfHolding				= ( 1 << 8 ),
			apfGuarant				= ( 1 << 9 ),
			apfAdditional			= ( 1 << 10),
			apfNonMonetary			= ( 1 << 11),	// счет  в драгоценных металлах и т.д.
			apfCash					= ( 1 << 24),	// фиктивный счет для входки в кассу учетная политика: m_IsCashOperation
			apfProccesing			= ( 1 << 25),	// фиктивный счет Взаиморасчеты по процессингу
			apfInternal				= ( 1 << 26),	// счет на фиксацию внутренних операций учетная политика: m_IsRevolvingOperation
			apfOverDraft			= ( 1 << 27),	// овердрафт
		}

		/// <summary>
		/// [MaskAccPatternFlag] - Параметры соответствий полному номеру счета.
		/// </summary>
		[Flags]
		public enum MaskAccPatternFlag
		{
			/// <summary>
			/// Each bit in Flag chooses which of AccTopicId, AccBranchId, AccCurrencyTag and
			/// AccTypeFlag takes part in matching the full account number.
			/// </summary>
			apfUseTopicId			= ( 1 << 0 ),
			apfUseBranchId			= ( 1 << 1 ),
			apfUseCurrencyTag		= ( 1 << 2 ),
			apfUseTypeFlag			= ( 1 << 3 ),
		}

		/// <summary>
		/// [MaskAccPatternEnable] - Признак разрешения формирования шаблона.
		/// </summary>
		[Flags]
		public enum MaskAccPatternEnable
		{
			/// <summary>
			/// Enabled is 0 and disabled is bit 0, so a pattern counts as enabled unless that bit
			/// is set.
			/// </summary>
			apfEnable				= ( 0 << 0 ),
			apfDisable				= ( 1 << 0 ),
		}

		/// <summary>
		/// [MaskAccPatternAccKind] - Параметры видов счетов по ведению
		/// </summary>
		[Flags]
		public enum MaskAccPatternAccKind
		{
			/// <summary>
			/// Despite [Flags], apfActive is -1, which sets every bit. A bitwise test against it
			/// matches any non-zero value, so compare AccKind for equality.
			/// </summary>
			apfActive				= -1,
			/// <summary>
			/// apfActivePassive is 0, which is also the value a new, unset AccKind would hold if
			/// TFlag starts at zero.
			/// </summary>
			apfActivePassive		= ( 0 << 0 ),
			apfPassive				= ( 1 << 0 ),
		}

		#endregion

		#region Constructors
		
		/// <summary>
		/// Создает новый экземпляр класса <see cref="AccPattern"/>.
		/// </summary>
		public AccPattern() : 
			base()
		{
			id = new TRowId();
			cliDeleteFlag = new TFlag();
			cliStateFlag = new TFlag();
			accTopicId = new TRowId();
			accBranchId = new TRowId();
			accKind = new TFlag();
			accCurrencyTag = new TTag();
			accTypeFlag = new TFlag();
			flag = new TFlag();
			enable = new TFlag();
			creatorId = new TRowId();
			changerId = new TRowId();
			created = new TDateTime();
			changed = new TDateTime();
			stamp = new TStamp();

			// SetupEvents is called last, after every field object exists.
			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="AccPattern"/> с данными сериализации.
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
		protected AccPattern(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="AccPattern"/> класса.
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
			// The TRowId field is exposed as TInt here and on the other TRowId members, so callers
			// only see it through the TInt type.
			get	{ return id; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Признак состояния для удаления системной информации
		/// </summary>
		[BindableField]
		public TInt CliDeleteFlag
		{
			get	{ return cliDeleteFlag; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Состояние счета, если он ссылается на клиента (статус счета)
		/// </summary>
		[BindableField]
		public TInt CliStateFlag
		{
			get	{ return cliStateFlag; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор темы учета
		/// </summary>
		[BindableField]
		public TInt AccTopicId
		{
			get	{ return accTopicId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор филиала, обслуживающего владельца счета
		/// </summary>
		[BindableField]
		public TInt AccBranchId
		{
			get	{ return accBranchId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Вид счета
		/// </summary>
		[BindableField]
		public TInt AccKind
		{
			get	{ return accKind; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Признак валюты ведения счета в виде тэга
		/// </summary>
		[BindableField]
		public TTag AccCurrencyTag
		{
			get	{ return accCurrencyTag; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Битовая маска типа счетов клиентов
		/// </summary>
		[BindableField]
		public TInt AccTypeFlag
		{
			get	{ return accTypeFlag; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Параметры шаблона (маски) нумерации счетов ( что используется в полном номере счета)
		/// </summary>
		[BindableField]
		public TInt Flag
		{
			get	{ return flag; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Признак разрешения формирования шаблона
		/// </summary>
		[BindableField]
		public TInt Enable
		{
			get	{ return enable; }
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
		/// Системное время ведения
		/// </summary>
		[BindableField]
		public TStamp Stamp
		{
			get	{ return stamp; }
		}
		#endregion
	}
}
