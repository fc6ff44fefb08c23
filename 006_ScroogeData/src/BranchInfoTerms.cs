/*
 * Holds ten typed fields describing a branch and derives from TermsBase rather than Entity. Each
 * field is exposed through a [BindableField] property. Both constructors end by calling
 * SetupEvents, whose body is empty; only the public constructor allocates the fields.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;
using Lime.Common;

namespace Scrooge.Data {
  [Serializable]
  public sealed class BranchInfoTerms : TermsBase {
    TRowId branchId;
    TCode bankCode;
    TFlag kind;
    TFlag branchMode;
    TCode clientCode;
    TName branchName;
    TInfo server;
    /// <summary>
    /// The @ prefix is needed because base is a C# keyword. Server and Base are TInfo here, whereas
    /// Branch declares its server and basename fields as TCode.
    /// </summary>
    TInfo @base;
    TRowId branchReq;
    TRowId masterBranchId;
    public BranchInfoTerms() {
      branchId = new TRowId();
      bankCode = new TCode();
      kind = new TFlag();
      branchMode = new TFlag();
      clientCode = new TCode();
      branchName = new TName();
      server = new TInfo();
      @base = new TInfo();
      branchReq = new TRowId();
      masterBranchId = new TRowId();
      SetupEvents();
    }

    BranchInfoTerms(SerializationInfo info, StreamingContext context) : base(info, context) {
      SetupEvents();
    }

    void SetupEvents() {
    }

    [BindableField]
    public TRowId BranchId => branchId;

    [BindableField]
    public TCode BankCode => bankCode;

    [BindableField]
    public TFlag Kind => kind;

    [BindableField]
    public TFlag BranchMode => branchMode;

    [BindableField]
    public TCode ClientCode => clientCode;

    [BindableField]
    public TName BranchName => branchName;

    [BindableField]
    public TInfo Server => server;

    [BindableField]
    public TInfo Base => @base;

    [BindableField]
    public TRowId BranchReq => branchReq;

    [BindableField]
    public TRowId MasterBranchId => masterBranchId;
  }
}
