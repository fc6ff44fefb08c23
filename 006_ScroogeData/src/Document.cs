namespace Scrooge.Data
{
	using System;
	using Lime.Data;
	
	#region Document

	/// <summary>
	/// Payment document entity. Its fields follow the same pattern as Client: created once in the
	/// constructor and exposed through get-only properties.
	/// </summary>
	[Serializable()]
	public class Document : Entity
	{
		#region Scheme

		protected TInt id;
		protected TInt masterId;
		protected TInt branchId;
		protected TSmallInt sourceType;
		protected TSmallInt targetType;
		protected TCode sourceCode;
		protected TCode targetCode;
		protected TAccountCode debitCode;
		protected TAccountCode creditCode;
		protected TAccountCode debitInit;
		protected TAccountCode creditInit;
		protected TInt debitId;
		protected TInt creditId;
		protected TCode debitState;
		protected TCode creditState;
		protected TTag currencyTag;
		protected TMoney mainAmount;
		protected TMoney crncyAmount;
		protected TInt actionId;
		protected TTinyInt invert;
		protected TFlag processFlag;
		protected TFlag patternFlag;
		protected TFlag treatFlag;
		protected TFlag permitFlag;
		protected TInt kind;
		protected TInt fileNo;
		protected TInt receiverId;
		protected TCode code;
		protected TDate orgDate;
		protected TDate dayDate;
		protected TDate endDate;
		protected TDate extDate;
		protected TNote note;
		protected TInfo info;
		protected TName debitName;
		protected TName creditName;
		protected TInfo purpose;
		protected TCode ctrls;
		protected TSign sign;
		protected TInt otherType;
		protected TInt otherId;
		protected TInt senderId;
		protected TStamp stamp;
		protected TInt accessFlag;
		protected TDateTime created;
		protected TDateTime changed;
		protected TInt creatorId;
		protected TInt changerId;
		protected TSign signNBU;
		protected TSmallInt systemId;
		protected TDate payDate;

		public Document()
		{
			id = new TInt();
			masterId = new TInt();
			branchId = new TInt();
			sourceType = new TSmallInt();
			targetType = new TSmallInt();
			sourceCode = new TCode();
			targetCode = new TCode();
			debitCode = new TAccountCode();
			creditCode = new TAccountCode();
			debitInit = new TAccountCode();
			creditInit = new TAccountCode();
			debitId = new TInt();
			creditId = new TInt();
			debitState = new TCode();
			creditState = new TCode();
			currencyTag = new TTag();
			mainAmount = new TMoney();
			crncyAmount = new TMoney();
			actionId = new TInt();
			invert = new TTinyInt();
			processFlag = new TFlag();
			patternFlag = new TFlag();
			treatFlag = new TFlag();
			permitFlag = new TFlag();
			kind = new TInt();
			fileNo = new TInt();
			receiverId = new TInt();
			code = new TCode();
			orgDate = new TDate();
			dayDate = new TDate();
			endDate = new TDate();
			extDate = new TDate();
			note = new TNote();
			info = new TInfo();
			debitName = new TName();
			creditName = new TName();
			purpose = new TInfo();
			ctrls = new TCode();
			sign = new TSign();
			otherType = new TInt();
			otherId = new TInt();
			senderId = new TInt();
			stamp = new TStamp();
			accessFlag = new TInt();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TInt();
			changerId = new TInt();
			signNBU = new TSign();
			systemId = new TSmallInt();
			payDate = new TDate();
		}

		protected Document(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			:
			base(info, context)
		{
		}

		[BindableField]
		public TInt Id
		{
			get { return id; }
		}

		[BindableField]
		public TInt MasterId
		{
			get { return masterId; }
		}

		[BindableField]
		public TInt BranchId
		{
			get { return branchId; }
		}

		[BindableField]
		public TSmallInt SourceType
		{
			get { return sourceType; }
		}

		[BindableField]
		public TSmallInt TargetType
		{
			get { return targetType; }
		}

		[BindableField]
		public TCode SourceCode
		{
			get { return sourceCode; }
		}

		[BindableField]
		public TCode TargetCode
		{
			get { return targetCode; }
		}

		[BindableField]
		public TAccountCode DebitCode
		{
			get { return debitCode; }
		}

		[BindableField]
		public TAccountCode CreditCode
		{
			get { return creditCode; }
		}

		[BindableField]
		public TAccountCode DebitInit
		{
			get { return debitInit; }
		}

		[BindableField]
		public TAccountCode CreditInit
		{
			get { return creditInit; }
		}

		[BindableField]
		public TInt DebitId
		{
			get { return debitId; }
		}

		[BindableField]
		public TInt CreditId
		{
			get { return creditId; }
		}

		[BindableField]
		public TCode DebitState
		{
			get { return debitState; }
		}

		[BindableField]
		public TCode CreditState
		{
			get { return creditState; }
		}

		[BindableField]
		public TTag CurrencyTag
		{
			get { return currencyTag; }
		}

		[BindableField]
		public TMoney MainAmount
		{
			get { return mainAmount; }
		}

		[BindableField]
		public TMoney CrncyAmount
		{
			get { return crncyAmount; }
		}

		[BindableField]
		public TInt ActionId
		{
			get { return actionId; }
		}

		[BindableField]
		public TTinyInt Invert
		{
			get { return invert; }
		}

		[BindableField]
		public TFlag ProcessFlag
		{
			get { return processFlag; }
		}

		[BindableField]
		public TFlag PatternFlag
		{
			get { return patternFlag; }
		}

		[BindableField]
		public TFlag TreatFlag
		{
			get { return treatFlag; }
		}

		[BindableField]
		public TFlag PermitFlag
		{
			get { return permitFlag; }
		}

		[BindableField]
		public TInt Kind
		{
			get { return kind; }
		}

		[BindableField]
		public TInt FileNo
		{
			get { return fileNo; }
		}

		[BindableField]
		public TInt ReceiverId
		{
			get { return receiverId; }
		}

		[BindableField]
		public TCode Code
		{
			get { return code; }
		}

		[BindableField]
		public TDate OrgDate
		{
			get { return orgDate; }
		}

		[BindableField]
		public TDate DayDate
		{
			get { return dayDate; }
		}

		[BindableField]
		public TDate EndDate
		{
			get { return endDate; }
		}

		[BindableField]
		public TDate ExtDate
		{
			get { return extDate; }
		}

		[BindableField]
		public TNote Note
		{
			get { return note; }
		}

		[BindableField]
		public TInfo Info
		{
			get { return info; }
		}

		[BindableField]
		public TName DebitName
		{
			get { return debitName; }
		}

		[BindableField]
		public TName CreditName
		{
			get { return creditName; }
		}

		[BindableField]
		public TInfo Purpose
		{
			get { return purpose; }
		}

		[BindableField]
		public TCode Ctrls
		{
			get { return ctrls; }
		}

		[BindableField]
		public TSign Sign
		{
			get { return sign; }
		}

		[BindableField]
		public TInt OtherType
		{
			get { return otherType; }
		}

		[BindableField]
		public TInt OtherId
		{
			get { return otherId; }
		}

		[BindableField]
		public TInt SenderId
		{
			get { return senderId; }
		}

		[BindableField]
		public TStamp Stamp
		{
			get { return stamp; }
		}

		[BindableField]
		public TInt AccessFlag
		{
			get { return accessFlag; }
		}

		[BindableField]
		public TDateTime Created
		{
			get { return created; }
		}

		[BindableField]
		public TDateTime Changed
		{
			get { return changed; }
		}

		[BindableField]
		public TInt CreatorId
		{
			get { return creatorId; }
		}

		[BindableField]
		public TInt ChangerId
		{
			get { return changerId; }
		}

		[BindableField]
		public TSign SignNBU
		{
			get { return signNBU; }
		}

		[BindableField]
		public TSmallInt SystemId
		{
			get { return systemId; }
		}

		[BindableField]
		public TDate PayDate
		{
			get { return payDate; }
		}

		#endregion

		#region static methods

		#region Document settings

		/// <summary>
		/// Cuts the code at the first backslash or forward slash. For example, "2600\1" gives
		/// "2600", a string without a slash is returned unchanged, and null gives null.
		/// </summary>
		public static string Code2ViewCode(string code)
		{
			//передается из view счета дебета и кредита.
			//Если входит в состав составных документов то отрезается окончание.
			//Определение и изменение состава составных документов происходит в
			//debitCode_beforeUpdateViewCode и creditCode_beforeUpdateViewCode

			//пока существуют только документы в составе которых есть документы
			//расчетов с кассой
			//множественность составных документов и документов в их составе
			//требуют усложнения текущей процедуры
			if (code == null) return code;

			int n = code.IndexOfAny(@"\/".ToCharArray());
			if (n >= 0) return code.Substring(0, n);
			return code;
		}

        /// <summary>
        /// Отъединения счета от субсчета
        /// </summary>
        public static string Account2InitialAccount(String value)
        {
            if (value == null) return null;
            Int32 pos = value.IndexOf('.');
            if (pos >= 0)
                value = value.Substring(0, pos);
            //Вдруг есть символ пробела
            value = value.Trim();
            pos = 0;
            while (pos < value.Length && Char.IsDigit(value[pos]))
                pos++;
            if (pos == value.Length)
                return value;
            else
                return null;
        }

		#endregion

		#region Enums

		/// <summary>
		/// dfPostponed is 0, so it can only be tested by checking that the confirmation bits are
		/// clear, never with bitwise AND.
		/// </summary>
		[Flags]
		public enum ProcessFlags : uint
		{
			dfPostponed				= 0x000000,	//операция не проведена
			dfExpected				= 0x000001,	//получена документом
			dfConfirmed				= 0x000002,	//проведена

			dfReserve				= 0x000004,	//объект резервирован
			dfDisableUpdate			= 0x000008,	//запрещается обновление баланса при проводке
			dfCreditQueue			= 0x000010,	//дебитование счета расхода
			dfDebitQueue			= 0x000020,	//кредитование счета доходов
			dfUseForSyncOnly		= 0x000040,	//предназначен для синхронного проведения
			dfUseRootAccount		= 0x000080,	//счет R? (предостовляемый системой) используется в операции, если есть субсчет с нулевым кодом
			dfStorno				= 0x000100,	//сторно проводки + операция
			dfInfoDoc				= 0x000200,	//информационная операция без проводки
			dfTurnOnTransferMachine	= 0x000400,	//управление переводами счетов, в случае невозможности проведения документа
			dfCorrect				= 0x000800,	//корректировка валютного документа по дополнительному списку пар-счетов

            dfBudget                = 0x001000,	//отложенный документ - для бюджетных ср-в
            dfLimit                 = 0x002000, //проведение по лимиту
            dfYearCorrect           = 0x004000, //годовые корректировки, проходят через Осн. платежное

            dfTimePayment	        = 0x8000,	//операция с таймаутом (для RevenueTimepayOrder)
			dfNotProcessMasterSlave = 0x10000,	//операция не обрабатывается MasterSlave синхронизацией
			dfAccountTransfer		= 0x20000,	//операция таймаутов счетов (отключить перевод при проведении)

	        dfNotExecuteTransfers	= 0x40000,  //управление переводами счетов, не осуществлять
			dfForBranch				= 0x80000,	//локальная операция, для запуска в филиале
		};

		[Flags]
		public enum PermitFlags : uint
		{
			/// <summary>
			/// dfDeleted covers the whole low byte, including the dfEnabled bit, and dfDisabled is
			/// 0. Compare these values for equality; do not test them with bitwise AND.
			/// </summary>
			dfDeleted				= 0x0000FF,	//документ удален репликацией и не включается ни в какие репликации
			dfEnabled				= 0x000001,	//документ включен в репликацции
			dfDisabled				= 0x000000,	//документ отключен от репликаций
		};

		/// <summary>
		/// Bit groups belong to different stages of routing between head office and branches.
		/// dfNoTreat is 0, and the gaps between groups are left unassigned here.
		/// </summary>
		[Flags]
		public enum TreatFlags : uint
		{
			// Общая для всех компонентов логистика.
			// -----------------------------------------
			dfNoTreat				= 0x000000,	//внутренний документ
			dfShipped				= 0x000001,	//экспедированный
			dfQuota					= 0x000002,	//квоцируемый (в блоке резервирования)

			// Логистика Центрального клиринга.
			// -----------------------------------------
			dfProcessing			= 0x000100,	//обрабатывается в ИП
			dfTransmitToHead		= 0x000200,	//передан в ЦО из филиала
			dfProcessedInBRC		= 0x004000,	//обработан в ИП
			dfChangeForBRC			= 0x008000,	//корректировка документа из филиала  (штамп проставлен в удаленном клиринге)
			dfErrorProcessing		= 0x010000,	//ошибка обработки документа (возврат филиалу)
			dfTransmitToBranch      = 0x01000000,	//передан в филиал из ЦО
        
			// Логистика Филиала
			// -----------------------------------------
			dfQuoteWithBranch       = 0x02000000,	//присланный из филиала документ не проведен в ЦО (при одной проводке в базе документов уже не может быть)
			dfQuoteInBranch         = 0x04000000,	//документ не проведен в ЦО (при сквозной проводке документа штамп проставляется на схему сквозных проводок, и становится не актуальным после проведения в соотв. филиале)
			dfProcessedInBranch     = 0x40000000,	//проведен в филиале
			/// <summary>
			/// This value needs the uint base type, because 0x80000000 does not fit in a signed
			/// int.
			/// </summary>
			dfChangeForBranch		= 0x80000000,	//корректировка документа филиалом (ставится только в нотификации)
		};

		#endregion

		#endregion
	}

	#endregion
}
