using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Lime.Data;

namespace Scrooge.Data
{
    /// <summary>
    /// Transfer
    /// </summary>
    [Serializable]
    public class Transfer : Entity
    {
        /// <summary>
        /// Every field is created in the constructor and exposed through a read-only property, so
        /// callers change values through the field objects and never replace the fields themselves.
        /// </summary>
        protected TRowId id;
        protected TRowId originId;
        protected TDate dayDate;
        protected TRowId billId;
        /// <summary>
        /// Holds a combination of ProcessFlags bits stored as a signed int; bits above 30 would
        /// turn the stored value negative.
        /// </summary>
        protected TInt processFlag;
        protected TInt patternFlag;
        protected TRowId debitId;
        protected TRowId creditId;
        protected TRowId calcId;
        protected TMoney crncyAmount;
        protected TTag currencyTag;
        protected TMoney mainAmount;
        /// <summary>
        /// Holds a combination of AccessFlags bits; the department groups occupy bits 8 to 15.
        /// </summary>
        protected TInt accessFlag;
        protected TInt kind;
        protected TCode code;
        protected TCode ctrls;
        protected TInfo info;
        protected TInt queId;
        protected TStamp stamp;
        protected TBinary255 sign;
        protected TDateTime created;
        protected TDateTime changed;
        protected TRowId creatorId;
        protected TRowId changerId;

        /// <summary>
        /// Each field starts as an empty (null-valued) field object, so a new Transfer has no
        /// values until they are assigned or loaded.
        /// </summary>
        public Transfer()
        {
            id = new TRowId();
            originId = new TRowId();
            dayDate = new TDate();
            billId = new TRowId();
            processFlag = new TInt();
            patternFlag = new TInt();
            debitId = new TRowId();
            creditId = new TRowId();
            calcId = new TRowId();
            crncyAmount = new TMoney();
            currencyTag = new TTag();
            mainAmount = new TMoney();
            accessFlag = new TInt();
            kind = new TInt();
            code = new TCode();
            ctrls = new TCode();
            info = new TInfo();
            queId = new TInt();
            stamp = new TStamp();
            sign = new TBinary255();
            created = new TDateTime();
            changed = new TDateTime();
            creatorId = new TRowId();
            changerId = new TRowId();
            // Runs last, after every field exists, so any handlers it wires up can reach all
            // fields.
            SetupEvents();
        }

        /// <summary>
        /// Fields are restored by the base deserialization, so only the event wiring is repeated
        /// here.
        /// </summary>
        protected Transfer(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SetupEvents();
        }

        /// <summary>
        /// Called from both constructors; handlers added here are attached for new and deserialized
        /// instances alike.
        /// </summary>
        protected void SetupEvents()
        {
        }
        [BindableField]
        public TInt Id{ get { return id; } }
        [BindableField]
        public TInt OriginId{ get { return originId; } }
        [BindableField]
        public TDate DayDate{ get { return dayDate; } }
        /// <summary>
        /// The TRowId fields are exposed as TInt; TRowId derives from TInt, so callers still get
        /// the same object.
        /// </summary>
        [BindableField]
        public TInt BillId{ get { return billId; } }
        [BindableField]
        public TInt ProcessFlag{ get { return processFlag; } }
        [BindableField]
        public TInt PatternFlag{ get { return patternFlag; } }
        [BindableField]
        public TInt DebitId{ get { return debitId; } }
        [BindableField]
        public TInt CreditId{ get { return creditId; } }
        [BindableField]
        public TInt CalcId{ get { return calcId; } }
        [BindableField]
        public TMoney CrncyAmount{ get { return crncyAmount; } }
        [BindableField]
        public TTag CurrencyTag{ get { return currencyTag; } }
        [BindableField]
        public TMoney MainAmount{ get { return mainAmount; } }
        [BindableField]
        public TInt AccessFlag{ get { return accessFlag; } }
        /// <summary>
        /// Доступные флаги выполнения перемещения
        /// </summary>
        [Flags]
        public enum AccessFlags : uint
        {
            /// <summary>
            /// Перемещение не доступно для прямого использования в отчетах
            /// </summary>
            dfSysDebit = 1 << 0,
            /// <summary>
            /// Перемещение не доступно для обратного использования в отчетах
            /// </summary>
            dfSysCredit = 1 << 1,
            /// <summary>
            /// Перемещение учавствует в потоке перемещений
            /// </summary>
            dfQueue = 1 << 2,
            /// <summary>
            /// Перемещение не учавствует в контроле кредита
            /// </summary>
            dfLimitCredit = 1 << 3,
            /// <summary>
            /// Перемещение не учавствует в контроле дебита
            /// </summary>
            dfLimitDebit = 1 << 4,
            /// <summary>
            /// Перемещение не учавствует в контроле объема зачисленных средств
            /// </summary>
            dfLimitLoadCredit = 1 << 5,
            /// <summary>
            /// Перемещение не учавствует в контроле объема списанных средств
            /// </summary>
            dfLimitLoadDebit = 1 << 6,
            /// <summary>
            /// Резерв
            /// </summary>
            dfReserv= 1 << 7,
            /// <summary>
            /// Подразделение
            /// </summary>
            dfDepartment = (1 << 8)|(1 << 9)|(1 << 10)|(1 << 11),
            /// <summary>
            /// Подразделению изменили баланс по списанию
            /// </summary>
            dfDepChangeDebit = 1 << 8,
            /// <summary>
            /// Подразделению изменили баланс по зачислению
            /// </summary>
            dfDepChangeCredit = 1 << 9,
            /// <summary>
            /// Подразделению БС списан счет
            /// </summary>
            dfDepCorAccountDebit = 1 << 10,
            /// <summary>
            /// Подразделению БС зачислен счет
            /// </summary>
            dfDepCorAccountCredit = 1 << 11,
            /// <summary>
            /// Подразделению изменен банковский параметром
            /// </summary>
            dfDepSetBank = (1 << 12)|(1 << 13)|(1 << 14)|(1 << 15),
            /// <summary>
            /// Списание относиться к подразделению 
            /// </summary>
            dfDebitFromDep = 1 << 12,
            /// <summary>
            /// Зачисление относиться к подразделению 
            /// </summary>
            dfCreditFromDep = 1 << 13,
            /// <summary>
            /// Резерв
            /// </summary>
            dfDepReserv = 1 << 14,
            /// <summary>
            /// Резерв
            /// </summary>
            dfDepReserv1 = 1 << 15
        }
        [BindableField]
        public TInt Kind{ get { return kind; } }
        [BindableField]
        public TCode Code{ get { return code; } }
        [BindableField]
        public TCode Ctrls{ get { return ctrls; } }
        [BindableField]
        public TInfo Info{ get { return info; } }
        [BindableField]
        public TInt QueId{ get { return queId; } }
        /// <summary>
        /// Доступные флаги выполнения перемещения
        /// </summary>
        [Flags]
        public enum ProcessFlags : uint
        {
            /// <summary>
            /// Перемещение создано в ожидаемом потоке платежей
            /// </summary>
            dfExpected = 1 << 0,
            /// <summary>
            /// Платеж подтвержден
            /// </summary>
            dfConfirmed = 1 << 1,
            /// <summary>
            /// Резерв
            /// </summary>
            dfReserve = 1 << 2,
            /// <summary>
            /// Запрет обновления перемещения
            /// </summary>
            dfDisableUpdate = 1 << 3,
            /// <summary>
            /// Очередь в поступивших платежах
            /// </summary>
            dfCreditQueue = 1 << 4,
            /// <summary>
            /// Очередь в списываемых платежах
            /// </summary>
            dfDebitQueue = 1 << 5,
            /// <summary>
            /// Перемещение используется только для синхронизации
            /// </summary>
            dfUseForSyncOnly = 1 << 6,
            /// <summary>
            /// Перемещение создается со счета с признаком 'прямого' доступа
            /// </summary>
            dfUseRootAccount = 1 << 7,
            /// <summary>
            /// Перемещение является сторно
            /// </summary>
            dfStorno = 1 << 8,
            /// <summary>
            /// Перемещение является информационным документом
            /// </summary>
            dfInfoDoc = 1 << 9,
            /// <summary>
            /// Перемещение создаётся в режиме создания операции-машины
            /// </summary>
            dfTurnOnTransferMachine = 1 << 10,
            /// <summary>
            /// Резерв
            /// </summary>
            dfCorrect = 1 << 11,
            /// <summary>
            /// Резерв
            /// </summary>
            dfBudget = 1 << 12,
            /// <summary>
            /// Резерв
            /// </summary>
            dfLimit = 1 << 13,
            /// <summary>
            /// Резерв
            /// </summary>
            dfYearCorrect = 1 << 14,
            /// <summary>
            /// Платеж является срочным
            /// </summary>
            dfTimePayment = 1 << 15,
            /// <summary>
            /// Не обрабатывать данное перемещение при синхронизации по
            /// схеме "хозяин-гость", поскольку данное для этого перемещение создано
            /// системой для выполнения обменных опреаций по основному потоку через 
            /// экстерриториальные счета путем обработки перемещения по вспомогатель
            /// ному потоку
            /// </summary>
            dfNotProcessMasterSlave = 1 << 16,
            /// <summary>
            /// Сиcтемное перемещение для сдвижки денег между счетами
            /// </summary>
            dfAccountTransfer = 1 << 17,
            /// <summary>
            /// Перемещение выполняется без запуска транзакции
            /// </summary>
            dfNotExecuteTransfers = 1 << 18,
            /// <summary>
            /// Перемещение подлежит синхронизации в филиалы
            /// </summary>
            dfForBranch = 1 << 19
		}
        [BindableField]
        public TStamp Stamp{ get { return stamp; } }
        [BindableField]
        public TBinary255 Sign{ get { return sign; } }
        [BindableField]
        public TDateTime Created{ get { return created; } }
        [BindableField]
        public TDateTime Changed{ get { return changed; } }
        [BindableField]
        public TInt CreatorId{ get { return creatorId; } }
        [BindableField]
        public TInt ChangerId{ get { return changerId; } }
    }
}
