/*
 * Holds one account order record as a serializable Entity whose eighteen columns are typed field
 * objects from Lime.Data. Each field is returned unchanged by a [BindableField] property of
 * matching name. The public constructor allocates every field object and then calls SetupEvents;
 * the deserialization constructor allocates none. Three nested [Flags] enums define named bits
 * whose names match the transMode, accessFlag and treatFlag fields.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;
using Lime.Common;

namespace Scrooge.Data {
  [Serializable]
  public sealed class AccOrder : Entity {
    TInt id;
    TInt branchId;
    TDate orgDate;
    TCode code;
    TInt amountId;
    TDate dayDate;
    TFlag transMode;
    TFlag transFlag;
    TInfo info;
    TFlag permitFlag;
    TFlag treatFlag;
    TFlag accessFlag;
    TTinyInt status;
    TStamp stamp;

    TInt creatorId;
    TDateTime created;
    TInt changerId;
    TDateTime changed;

    [Flags]
    public enum TransModes : uint {
      Unknown = 0x0,
      Free = 0x1,
      Lock = 0x2
    }

    [Flags]
    public enum AccessFlags : uint {
      Delivered = 0x1
    }

    [Flags]
    public enum TreatFlags : uint {
      Delivered = 0x1,
      Received = 0x2,
      Quota = 0x4
    }

    public AccOrder() {
      id = new TInt();
      branchId = new TInt();
      orgDate = new TDate();
      code = new TCode();
      amountId = new TInt();
      dayDate = new TDate();
      transMode = new TFlag();
      transFlag = new TFlag();
      info = new TInfo();
      permitFlag = new TFlag();
      treatFlag = new TFlag();
      accessFlag = new TFlag();
      status = new TTinyInt();
      stamp = new TStamp();
      creatorId = new TInt();
      created = new TDateTime();
      changerId = new TInt();
      changed = new TDateTime();
      // SetupEvents has an empty body, so this call has no effect. Both constructors end with it,
      // so anything placed there runs for new and deserialized instances alike.
      SetupEvents();
    }

    /// <summary>
    /// This is the ISerializable-style constructor. It allocates no field objects, so any values
    /// the fields hold afterwards come from base(info, context).
    /// </summary>
    AccOrder(SerializationInfo info, StreamingContext context) : base(info, context) {
      SetupEvents();
    }

    void SetupEvents() {
    }

    [BindableField]
    public TInt Id => id;

    [BindableField]
    public TInt BranchId => branchId;

    [BindableField]
    public TDate OrgDate => orgDate;

    [BindableField]
    public TCode Code => code;

    [BindableField]
    public TInt AmountId => amountId;

    [BindableField]
    public TDate DayDate => dayDate;

    [BindableField]
    public TFlag TransMode => transMode;

    [BindableField]
    public TFlag TransFlag => transFlag;

    [BindableField]
    public TInfo Info => info;

    [BindableField]
    public TFlag PermitFlag => permitFlag;

    [BindableField]
    public TFlag TreatFlag => treatFlag;

    [BindableField]
    public TFlag AccessFlag => accessFlag;

    [BindableField]
    public TTinyInt Status => status;

    [BindableField]
    public TStamp Stamp => stamp;

    [BindableField]
    public TInt CreatorId => creatorId;

    [BindableField]
    public TDateTime Created => created;

    [BindableField]
    public TInt ChangerId => changerId;

    [BindableField]
    public TDateTime Changed => changed;
  }
}
