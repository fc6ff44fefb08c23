/*
 * Represents one action row as a serializable Entity with twenty-three typed field objects, each
 * returned as is by a [BindableField] property. The public constructor allocates them all, and the
 * deserialization constructor allocates none. Unlike Account and Branch, this class overrides no
 * SetupKeys. Five nested enums name bit values, and two of them are declared uint.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;
using Lime.Common;

namespace Scrooge.Data {
  [Serializable]
  public class Action : Entity {
    protected TInt id;
    protected TInt masterId;
    protected TInt outId;
    protected TName name;
    protected TCode procName;
    protected TFlag debitFlag;
    protected TFlag creditFlag;
    protected TFlag debitType;
    protected TFlag creditType;
    protected TSmallInt sourceType;
    protected TSmallInt targetType;
    protected TFlag actionFlag;
    protected TFlag processFlag;
    protected TFlag permitFlag;
    protected TFlag patternFlag;
    protected TStamp stamp;
    protected TFlag accessFlag;
    protected TInt kind;
    protected TDateTime created;
    protected TDateTime changed;
    protected TInt creatorId;
    protected TInt changerId;
    protected TFlag treatFlag;

    public Action() {
      id = new TInt();
      masterId = new TInt();
      outId = new TInt();
      name = new TName();
      procName = new TCode();
      debitFlag = new TFlag();
      creditFlag = new TFlag();
      debitType = new TFlag();
      creditType = new TFlag();
      sourceType = new TSmallInt();
      targetType = new TSmallInt();
      actionFlag = new TFlag();
      processFlag = new TFlag();
      permitFlag = new TFlag();
      patternFlag = new TFlag();
      stamp = new TStamp();
      accessFlag = new TFlag();
      kind = new TInt();
      created = new TDateTime();
      changed = new TDateTime();
      creatorId = new TInt();
      changerId = new TInt();
      treatFlag = new TFlag();
    }

    /// <summary>
    /// Allocates no field objects; any values the fields hold after deserialization come from
    /// base(info, context).
    /// </summary>
    protected Action(SerializationInfo info, StreamingContext context) : base(info, context) {
    }

    // AccountTypeFlags
    [Flags]
    public enum AccountTypeFlags : uint {
      afCassa   = (1 << 24),
      afAll     = (1 << 24)
    }

    // ActionFlags
    [Flags]
    public enum ActionFlags {
      afLocal = 1,
      afNeedCtrl = 2,
      afWithoutPurpose = 4,
      afWithoutNote = 8,
      afInternal = 16,
      afSync = 32,
      afAnyBankCode = 64,
      afSeparateVisa = 128
    }

    // PermitFlags
    [Flags]
    public enum PermitFlags : uint {
      afPayments = 0x000000FF,
      afInspection = 0x0000FF00,
      afOrderInBrc = 0x00FF0000,
      afOfficial = 0xFF000000,
      afManualInput = 0x01000000
    }
    // ProcessFlags
    [Flags]
    public enum ProcessFlags {
      afExpected = 1,
      afConfirmed = 2,
      afReserve = 4,
      afDisableUpdate = 8,
      afCreditQueue = 16,
      afDebitQueue = 32,
      afUseForSyncOnly = 64,
      afUseRootAccount = 128
    }

    // DebitCreditFlags
    [Flags]
    public enum DebitCreditFlags {
      afInternal = 1,
      afBalance = 2,
      afAllSystems = 4
    }

    /*
    Fields
    */

    [BindableField]
    public TInt Id => id;

    [BindableField]
    public TInt MasterId => masterId;

    [BindableField]
    public TInt OutId => outId;

    [BindableField]
    public TName Name => name;

    [BindableField]
    public TCode ProcName => procName;

    [BindableField]
    public TFlag DebitFlag => debitFlag;

    [BindableField]
    public TFlag CreditFlag => creditFlag;

    [BindableField]
    public TFlag DebitType => debitType;

    [BindableField]
    public TFlag CreditType => creditType;

    [BindableField]
    public TSmallInt SourceType => sourceType;

    [BindableField]
    public TSmallInt TargetType => targetType;

    [BindableField]
    public TFlag ActionFlag => actionFlag;

    [BindableField]
    public TFlag ProcessFlag => processFlag;

    [BindableField]
    public TFlag PermitFlag => permitFlag;

    [BindableField]
    public TFlag PatternFlag => patternFlag;

    [BindableField]
    public TStamp Stamp => stamp;

    [BindableField]
    public TFlag AccessFlag => accessFlag;

    [BindableField]
    public TInt Kind => kind;

    [BindableField]
    public TDateTime Created => created;

    [BindableField]
    public TDateTime Changed => changed;

    [BindableField]
    public TInt CreatorId => creatorId;

    [BindableField]
    public TInt ChangerId => changerId;

    [BindableField]
    public TFlag TreatFlag => treatFlag;
  }
}
