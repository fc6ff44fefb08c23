/*
 * Holds one serialisable Entity with thirty-five typed field objects, each exposed through a
 * getter-only [BindableField] property. The columns include paired debit-side and credit-side
 * columns (branch, kind, choice, id, mask), source and target code/type columns, and amount, flag
 * and audit columns. Four nested [Flags] enums over UInt32 give names to bit values. The class
 * itself never reads them, and the columns whose names echo them are plain TInt fields, so callers
 * convert when combining or testing bits. The public constructor allocates every field, and both
 * constructors call SetupEvents last.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    #region Pattern

    [Serializable]
    public class Pattern : Entity {
        /// <summary>
        /// Each member is a single bit, so values combine by OR: dfDebitNoCheckAccess |
        /// dfCreditCorAccount = 0x1 | 0x8 = 0x9. Masking 0x9 with dfCreditCorAccount gives 0x8,
        /// which is non-zero, so that bit is set.
        /// </summary>
        [FlagsAttribute]
        public enum AccessFlags : UInt32 {
            dfDebitNoCheckAccess = 0x00000001,
            dfCreditNoCheckAccess = 0x00000002,
            dfDebitCorAccount = 0x00000004,
            dfCreditCorAccount = 0x00000008
        }

        /// <summary>
        /// dfFullAccount is zero, so it means "no bits set" rather than a bit of its own. Testing
        /// for it takes an equality comparison with 0, because masking any value with 0 gives 0.
        /// </summary>
        [FlagsAttribute]
        public enum DebitKinds : UInt32 {
            dfFullAccount = 0x00000000,
            dfBalanceAccount = 0x00000001,
            dfAnyAccount = 0x00000002
        };

        /// <summary>
        /// dfChoiceMask = 0x3 covers the two low bits. Masking with it gives 0, 1 or 2 for
        /// dfFullAccount, dfBalanceAccount or dfChoiceAccount. dfWithOutAccount is the 0x4 bit
        /// outside that mask. Example: 0x6 &amp; 0x3 = 0x2, so the choice is dfChoiceAccount, and
        /// 0x6 &amp; 0x4 = 0x4, so dfWithOutAccount is also set.
        /// </summary>
        [FlagsAttribute]
        public enum DebitChoices : UInt32 {
            dfFullAccount = 0x00000000,
            dfBalanceAccount = 0x00000001,
            dfChoiceAccount = 0x00000002,
            dfChoiceMask = 0x00000003,
            dfWithOutAccount = 0x00000004,
            dfWithOutMask = 0x00000005,
        };

        /// <summary>
        /// Seven single-bit values from 0x1 to 0x40; for example dfAnyCurrency | dfSumRange = 0x01
        /// | 0x40 = 0x41, and each can be tested independently by masking.
        /// </summary>
        [FlagsAttribute]
        public enum Flags : UInt32 {
            dfAnyCurrency = 0x0000001,
            dfBillCurrency = 0x0000002,
            dfExlude = 0x0000004,
            dfDebitInterest = 0x0000008,
            dfCreditInterest = 0x0000010,
            dfNeedTransfer = 0x0000020,
            dfSumRange = 0x0000040
        };

        protected TRowId id;
        protected TRowId actionId;
        protected TName name;
        protected TRowId branchId;
        protected TRowId debitBranch;
        protected TRowId creditBranch;
        protected TCode sourceCode;
        protected TSmallInt sourceType;
        protected TInt debitKind;
        protected TInt debitChoice;
        protected TCode targetCode;
        protected TSmallInt targetType;
        protected TInt creditKind;
        protected TInt creditChoice;
        protected TRowId debitId;
        protected TRowId creditId;
        protected TTag currencyTag;
        protected TMoney mainAmount;
        protected TInt share;
        protected TInt accessFlag;
        protected TInt flag;
        protected TInt suit;
        protected TInt kind;
        protected TCode ctrls;
        protected TInfo info;
        protected TStamp stamp;
        protected TDateTime created;
        protected TDateTime changed;
        protected TRowId creatorId;
        protected TRowId changerId;
        protected TInt billKind;
        protected TCode debitMask;
        protected TCode creditMask;
        protected TMoney minValue;
        protected TMoney maxValue;

        /// <summary>
        /// Allocates all thirty-five fields in declaration order. A column added as a field and
        /// property but without a line here would stay at its default value when its property is
        /// read.
        /// </summary>
        public Pattern() {
            this.id = new TRowId();
            this.actionId = new TRowId();
            this.name = new TName();
            this.branchId = new TRowId();
            this.debitBranch = new TRowId();
            this.creditBranch = new TRowId();
            this.sourceCode = new TCode();
            this.sourceType = new TSmallInt();
            this.debitKind = new TInt();
            this.debitChoice = new TInt();
            this.targetCode = new TCode();
            this.targetType = new TSmallInt();
            this.creditKind = new TInt();
            this.creditChoice = new TInt();
            this.debitId = new TRowId();
            this.creditId = new TRowId();
            this.currencyTag = new TTag();
            this.mainAmount = new TMoney();
            this.share = new TInt();
            this.accessFlag = new TInt();
            this.flag = new TInt();
            this.suit = new TInt();
            this.kind = new TInt();
            this.ctrls = new TCode();
            this.info = new TInfo();
            this.stamp = new TStamp();
            this.created = new TDateTime();
            this.changed = new TDateTime();
            this.creatorId = new TRowId();
            this.changerId = new TRowId();
            this.billKind = new TInt();
            this.debitMask = new TCode();
            this.creditMask = new TCode();
            this.minValue = new TMoney();
            this.maxValue = new TMoney();

            this.SetupEvents();
        }

        /// <summary>
        /// Deserialisation path: it forwards to Entity and skips the allocations above, but still
        /// calls SetupEvents, so the hook runs on both construction paths.
        /// </summary>
        protected Pattern(SerializationInfo info, StreamingContext context)
            : base(info, context) { this.SetupEvents(); }

        /// <summary>
        /// Empty and not virtual: a subclass method with the same name hides it rather than
        /// overriding it, and these constructors keep calling this one.
        /// </summary>
        protected void SetupEvents() {
        }


        /// <summary>
        /// Returns the TRowId field through a TInt-typed property, as ActionId, BranchId,
        /// DebitBranch, CreditBranch, DebitId, CreditId, CreatorId and ChangerId also do. This
        /// compiles only while TRowId remains usable as a TInt.
        /// </summary>
        [BindableField]
        public TInt Id { get { return this.id; } }

        [BindableField]
        public TInt ActionId { get { return this.actionId; } }

        [BindableField]
        public TName Name { get { return this.name; } }

        [BindableField]
        public TInt BranchId { get { return this.branchId; } }

        [BindableField]
        public TInt DebitBranch { get { return this.debitBranch; } }

        [BindableField]
        public TInt CreditBranch { get { return this.creditBranch; } }

        [BindableField]
        public TCode SourceCode { get { return this.sourceCode; } }

        [BindableField]
        public TSmallInt SourceType { get { return this.sourceType; } }

        [BindableField]
        public TInt DebitKind { get { return this.debitKind; } }

        [BindableField]
        public TInt DebitChoice { get { return this.debitChoice; } }

        [BindableField]
        public TCode TargetCode { get { return this.targetCode; } }

        [BindableField]
        public TSmallInt TargetType { get { return this.targetType; } }

        [BindableField]
        public TInt CreditKind { get { return this.creditKind; } }

        [BindableField]
        public TInt CreditChoice { get { return this.creditChoice; } }

        [BindableField]
        public TInt DebitId { get { return this.debitId; } }

        [BindableField]
        public TInt CreditId { get { return this.creditId; } }

        [BindableField]
        public TTag CurrencyTag { get { return this.currencyTag; } }

        [BindableField]
        public TMoney MainAmount { get { return this.mainAmount; } }

        [BindableField]
        public TInt Share { get { return this.share; } }

        [BindableField]
        public TInt AccessFlag { get { return this.accessFlag; } }

        [BindableField]
        public TInt Flag { get { return this.flag; } }

        [BindableField]
        public TInt Suit { get { return this.suit; } }

        [BindableField]
        public TInt Kind { get { return this.kind; } }

        [BindableField]
        public TCode Ctrls { get { return this.ctrls; } }

        [BindableField]
        public TInfo Info { get { return this.info; } }

        [BindableField]
        public TStamp Stamp { get { return this.stamp; } }

        [BindableField]
        public TDateTime Created { get { return this.created; } }

        [BindableField]
        public TDateTime Changed { get { return this.changed; } }

        [BindableField]
        public TInt CreatorId { get { return this.creatorId; } }

        [BindableField]
        public TInt ChangerId { get { return this.changerId; } }

        [BindableField]
        public TInt BillKind { get { return this.billKind; } }

        [BindableField]
        public TCode DebitMask { get { return this.debitMask; } }

        [BindableField]
        public TCode CreditMask { get { return this.creditMask; } }

        /// <summary>
        /// MinValue and MaxValue are independent TMoney objects; nothing here compares them or
        /// enforces an order between them.
        /// </summary>
        [BindableField]
        public TMoney MinValue { get { return this.minValue; } }

        [BindableField]
        public TMoney MaxValue { get { return this.maxValue; } }
    }

    #endregion
}
