/*
 * Represents one branch row as a serializable Entity with thirty typed field objects, each exposed
 * through a [BindableField] property. Its own id and the related ids use TRowId rather than TInt.
 * The public constructor allocates every field, and the deserialization constructor allocates
 * none. SetupKeys registers Id as the only key. Nested enums name the branch kinds and the bits of
 * two separate mode sets.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;
using Lime.Common;

namespace Scrooge.Data {
  [Serializable]
  public class Branch : Entity {
    protected TRowId id;
    protected TRowId masterId;
    protected TCode bankCode;
    protected TSmallInt bankType;
    protected TCode code;
    protected TName name;
    protected TName eMail;
    protected TName address;
    protected TFlag kind;
    protected TFlag mode;
    protected TInt handleLimit;
    protected TDate notifyDate;
    protected TDate overDate;
    protected TBinary255 sign;
    protected TCode domain;
    protected TCode server;
    protected TCode phone;
    protected TCode login;
    protected TCode password;
    protected TInfo mailIn;
    protected TInfo mailOut;
    protected TStamp stamp;
    protected TDateTime created;
    protected TDateTime changed;
    protected TRowId creatorId;
    protected TRowId changerId;
    protected TBinary255 appAccess;
    protected TBinary255 appSign;
    protected TCode clientCode;
    protected TCode basename;

    public Branch() {
      id = new TRowId();
      masterId = new TRowId();
      bankCode = new TCode();
      bankType = new TSmallInt();
      code = new TCode();
      name = new TName();
      eMail = new TName();
      address = new TName();
      kind = new TFlag();
      mode = new TFlag();
      handleLimit = new TInt();
      notifyDate = new TDate();
      overDate = new TDate();
      sign = new TBinary255();
      domain = new TCode();
      server = new TCode();
      phone = new TCode();
      login = new TCode();
      password = new TCode();
      mailIn = new TInfo();
      mailOut = new TInfo();
      stamp = new TStamp();
      created = new TDateTime();
      changed = new TDateTime();
      creatorId = new TRowId();
      changerId = new TRowId();
      appAccess = new TBinary255();
      appSign = new TBinary255();
      clientCode = new TCode();
      basename = new TCode();
    }
    /// <summary>
    /// Allocates no field objects, so any values the fields hold after deserialization come from
    /// base(info, context).
    /// </summary>
    protected Branch(SerializationInfo info, StreamingContext context) : base(info, context) {
    }
    /// <summary>
    /// Only Id is registered here, whereas Account adds a second, composite key. The string must
    /// match the Id property name.
    /// </summary>
    protected override void SetupKeys () {
      AddKey("Id");
    }

    /// <summary>
    /// This is not a flags enum: bfHead is explicitly 0 and each following member takes the next
    /// integer, so bfDirection is 1, bfBRC is 3 and bfCB is 6. Inserting or reordering a member
    /// shifts the value of every member after it.
    /// </summary>
    public enum Kinds {
      bfHead = 0,
      bfDirection,
      bfBranch,
      bfBRC,
      bfDepartment,
      bfExchange,
      bfCB
    }

    // ModeBanks

    [Flags]
    public enum ModeBanks {
      bfSetLimit = 1,
      bfGetLimit = 2,
      bfEnableSEP = 4,
      bfAutovisa = 8,
      bfUseInternalSign = 16,
      bfUseRates = 32,
      bfDisableCertificateRSA = 64,
      bfClosed = 128,
      bfUseExternalSign = 256,
      bfIndependentRest = 512,
      bfSeparateVisa = 1024,
      bfeEmergencyBranchMode = 2048
    }

    // ModeCBs

    [Flags]
    public enum ModeCBs {
      bfDepartment = 1,
      bfUnknown_1 = 2,
      bfCreditConfirmed = 4,
      bfReviseLogs = 8,
      bfUnknown_2 = 16,
      bfCB3Client = 32,
      bfDisableAutoCertificate = 64,
      bfClosed = 128,
      bfDisableGetExtract = 65536
    }

    /*
    Fields
    */

    [BindableField]
    public TRowId Id => id;

    [BindableField]
    public TRowId MasterId => masterId;

    [BindableField]
    public TCode BankCode => bankCode;

    [BindableField]
    public TSmallInt BankType => bankType;

    [BindableField]
    public TCode Code => code;

    [BindableField]
    public TName Name => name;

    [BindableField]
    public TName EMail => eMail;

    [BindableField]
    public TName Address => address;

    [BindableField]
    public TFlag Kind => kind;

    [BindableField]
    public TFlag Mode => mode;

    [BindableField]
    public TInt HandleLimit => handleLimit;

    [BindableField]
    public TDate NotifyDate => notifyDate;

    [BindableField]
    public TDate OverDate => overDate;

    [BindableField]
    public TBinary255 Sign => sign;

    [BindableField]
    public TCode Domain => domain;

    [BindableField]
    public TCode Server => server;

    [BindableField]
    public TCode Phone => phone;

    [BindableField]
    public TCode Login => login;

    [BindableField]
    public TCode Password => password;

    [BindableField]
    public TInfo MailIn => mailIn;

    [BindableField]
    public TInfo MailOut => mailOut;

    [BindableField]
    public TStamp Stamp => stamp;

    [BindableField]
    public TDateTime Created => created;

    [BindableField]
    public TDateTime Changed => changed;

    [BindableField]
    public TRowId CreatorId => creatorId;

    [BindableField]
    public TRowId ChangerId => changerId;

    [BindableField]
    public TBinary255 AppAccess => appAccess;

    [BindableField]
    public TBinary255 AppSign => appSign;

    [BindableField]
    public TCode ClientCode => clientCode;

    /// <summary>
    /// The property is named Base while its backing field is basename, so anything that refers to
    /// the property by name must use Base.
    /// </summary>
    [BindableField]
    public TCode Base => basename;
  }
}
