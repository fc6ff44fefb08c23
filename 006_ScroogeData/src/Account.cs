/*
 * Represents one account row as a serializable Entity made of thirty-nine typed field objects,
 * each exposed unchanged through a [BindableField] property. The fields are protected, so derived
 * classes can reach them directly. The public constructor allocates every field, while the
 * deserialization constructor allocates none. SetupKeys registers two keys: Id alone, and the pair
 * Code plus CurrencyTag. Nested enums give names to bit values, and their bit ranges are laid out
 * so that they do not overlap.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;
using Lime.Common;

namespace Scrooge.Data {
  [Serializable]
  public class Account : Entity {
    protected TInt id;
    protected TInt branchId;
    protected TInt masterId;
    protected TInt ownerId;
    protected TInt rootId;
    protected TInt depth;
    protected TInt subCount;
    protected TCode clientCode;
    protected TInt topicId;
    protected TInt userId;
    protected TInt kind;
    protected TAccountCode code;
    protected TCode moniker;
    protected TTag currencyTag;
    protected TCode shortName;
    protected TName fullName;
    protected TCode ctrls;
    protected TDate opened;
    protected TDate closed;
    protected TFlag transFlag;
    protected TInt typeFlag;
    protected TMoney expected;
    protected TMoney confirmed;
    protected TMoney reserved;
    protected TMoney minValue;
    protected TMoney maxValue;
    protected TInt calcDate;
    protected TInt calcRule;
    protected TInt debitId;
    protected TInt creditId;
    protected TStamp stamp;
    protected TDateTime created;
    protected TDateTime changed;
    protected TInt creatorId;
    protected TInt changerId;
    protected TInt userFlag;
    protected TInt controlFlag;
    protected TTinyInt status;
    protected TInt clientId;

    /// <summary>
    /// Allocates every field object, so each property returns a ready instance on a new account.
    /// Unlike AccOrder, it calls no SetupEvents hook.
    /// </summary>
    public Account() {
      id = new TInt();
      branchId = new TInt();
      masterId = new TInt();
      ownerId = new TInt();
      rootId = new TInt();
      depth = new TInt();
      subCount = new TInt();
      clientCode = new TCode();
      topicId = new TInt();
      userId = new TInt();
      kind = new TInt();
      code = new TAccountCode();
      moniker = new TCode();
      currencyTag = new TTag();
      shortName = new TCode();
      fullName = new TName();
      ctrls = new TCode();
      opened = new TDate();
      closed = new TDate();
      transFlag = new TFlag();
      typeFlag = new TInt();
      expected = new TMoney();
      confirmed = new TMoney();
      reserved = new TMoney();
      minValue = new TMoney();
      maxValue = new TMoney();
      calcDate = new TInt();
      calcRule = new TInt();
      debitId = new TInt();
      creditId = new TInt();
      stamp = new TStamp();
      created = new TDateTime();
      changed = new TDateTime();
      creatorId = new TInt();
      changerId = new TInt();
      userFlag = new TInt();
      controlFlag = new TInt();
      status = new TTinyInt();
      clientId = new TInt();
    }
    /// <summary>
    /// Allocates no field objects, so whatever the fields hold after deserialization comes from
    /// base(info, context).
    /// </summary>
    protected Account(SerializationInfo info, StreamingContext context) : base(info, context) {
    }
    /// <summary>
    /// Calls the inherited AddKey twice, once for Id and once for the composite of Code and
    /// CurrencyTag. The strings match the property names exactly, so renaming any of those
    /// properties requires changing these strings as well.
    /// </summary>
    protected override void SetupKeys () {
      AddKey("Id");
      AddKey("Code", "CurrencyTag");
    }

    // TransFlags

    [Flags]
    public enum TransFlags {
      afEnableCredit = 1,
      afEnableDebit = 2,
      afEnableDirectEdit = 4,
      afEnableEditCreditId = 8,
      afEnableEditDebitId = 0x10,
      afEnableAction = 0x20,
      afLoadAccount = 0x40,
      afSystemAccount = 0x80,
      afDeliveryMode = 0x100
    }


    // TypeFlagCredit

    [Flags]
    public enum TypeFlagCredit {
      afHolding = 0x100,
      afEnsured = 0x200,
      afAdditional = 0x400,
      afNoMonetary = 0x800
    }

    // TypeFlagNBU

    [Flags]
    public enum TypeFlagNBU {
      afUnknown = 0,
      afAccounting = 1,
      afCheckue = 2,
      afChecking = 3,
      afDeposit = 4,
      afAccreditive = 5,
      afLoan = 6,
      afSpecLoan = 7,
      afInvestment = 8,
      afCheckueBook = 9,
      afCorrAcc = 10,
      afBudget = 11,
      afRunningBudget = 12,
      afGuarantee = 13
    }

    // TypeFlagSystem

    [Flags]
    public enum TypeFlagSystem {
      afCash       = 1 << 24,
      afProcessing = 1 << 25,
      afInternal   = 1 << 26,
      afOverdraft  = 1 << 27
    }

    /*
    Fields
    */

    [BindableField]
    public TInt Id => id;

    [BindableField]
    public TInt BranchId => branchId;

    [BindableField]
    public TInt MasterId => masterId;

    [BindableField]
    public TInt OwnerId => ownerId;

    [BindableField]
    public TInt RootId => rootId;

    [BindableField]
    public TInt Depth => depth;

    [BindableField]
    public TInt SubCount => subCount;

    [BindableField]
    public TCode ClientCode => clientCode;

    [BindableField]
    public TInt TopicId => topicId;

    [BindableField]
    public TInt UserId => userId;

    [BindableField]
    public TInt Kind => kind;

    [BindableField]
    public TAccountCode Code => code;

    [BindableField]
    public TCode Moniker => moniker;

    [BindableField]
    public TTag CurrencyTag => currencyTag;

    [BindableField]
    public TCode ShortName => shortName;

    [BindableField]
    public TName FullName => fullName;

    [BindableField]
    public TCode Ctrls => ctrls;

    [BindableField]
    public TDate Opened => opened;

    [BindableField]
    public TDate Closed => closed;

    [BindableField]
    public TFlag TransFlag => transFlag;

    [BindableField]
    public TInt TypeFlag => typeFlag;

    [BindableField]
    public TMoney Expected => expected;

    [BindableField]
    public TMoney Confirmed => confirmed;

    [BindableField]
    public TMoney Reserved => reserved;

    [BindableField]
    public TMoney MinValue => minValue;

    [BindableField]
    public TMoney MaxValue => maxValue;

    [BindableField]
    public TInt CalcDate => calcDate;

    [BindableField]
    public TInt CalcRule => calcRule;

    [BindableField]
    public TInt DebitId => debitId;

    [BindableField]
    public TInt CreditId => creditId;

    [BindableField]
    public TStamp Stamp => stamp;

    [BindableField]
    public TDateTime Created => created;

    [BindableField]
    public TDateTime Changed => changed;

    [BindableField]
    public TInt CreatorId => creatorId;

    [BindableField]
    public TInt ChangerId => changerId;

    [BindableField]
    public TInt UserFlag => userFlag;

    [BindableField]
    public TInt ControlFlag => controlFlag;

    [BindableField]
    public TTinyInt Status => status;

    [BindableField]
    public TInt ClientId => clientId;
  }
}
