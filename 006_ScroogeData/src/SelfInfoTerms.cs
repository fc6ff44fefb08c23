/*
 * SelfInfoTerms is a sealed, serializable TermsBase carrying branch id, mode and kind, a bank code
 * and name, and a client's id, code, state code and name as bindable, read-only fields. The public
 * constructor creates every field empty, and both constructors end with SetupEvents, whose body is
 * empty.
 */
namespace Scrooge.Data
{
	using System;
	using Lime.Data;
	
	#region SelfInfoTerms

	[Serializable()]
	public sealed class SelfInfoTerms : TermsBase
	{
		#region Scheme

		private TRowId branchId;
		private TFlag branchMode;
		private TFlag branchKind;
		private TCode bankCode;
		private TName bankName;
		private TRowId clientId;
		private TCode clientCode;
		private TCode stateCode;
		private TName clientName;

		public SelfInfoTerms()
		{
			branchId = new TRowId();
			branchMode = new TFlag();
			branchKind = new TFlag();
			bankCode = new TCode();
			bankName = new TName();
			clientId = new TRowId();
			clientCode = new TCode();
			stateCode = new TCode();
			clientName = new TName();

			// Called only after all nine fields have been created, so nothing set up there sees a
			// null field.
			SetupEvents();
		}

		private SelfInfoTerms(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			:
			base(info, context)
		{
			// Creates no fields itself before running SetupEvents.
			SetupEvents();
		}

		private void SetupEvents()
		{
		}

		[BindableField]
		public TRowId BranchId
		{
			get { return branchId; }
		}

		[BindableField]
		public TFlag BranchMode
		{
			get { return branchMode; }
		}

		[BindableField]
		public TFlag BranchKind
		{
			get { return branchKind; }
		}

		[BindableField]
		public TCode BankCode
		{
			get { return bankCode; }
		}

		[BindableField]
		public TName BankName
		{
			get { return bankName; }
		}

		[BindableField]
		public TRowId ClientId
		{
			get { return clientId; }
		}

		[BindableField]
		public TCode ClientCode
		{
			get { return clientCode; }
		}

		[BindableField]
		public TCode StateCode
		{
			get { return stateCode; }
		}

		[BindableField]
		public TName ClientName
		{
			get { return clientName; }
		}

		#endregion
	}

	#endregion
}
