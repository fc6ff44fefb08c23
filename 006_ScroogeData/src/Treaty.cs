/*
 * Declares a serializable Entity record of 38 typed field objects, each built in the public
 * constructor and published by a getter-only BindableField property. Three nested enums give names
 * to bit values. SetupKeys overrides an Entity hook to register the record's keys by property
 * name. Both constructors end by calling the SetupEvents hook.
 */
using System;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Main agreement record.
	/// </summary>
	[Serializable]
	public sealed class Treaty : Entity
	{
		/// <summary>
		/// Marked Flags, with General as the zero, no-bit value; Simple | Transh gives 3, which has
		/// no named member.
		/// </summary>
		[Flags]
		public enum NoValues
		{
			General = 0,
			Simple = 1,
			Transh = 2,
		}
		
		/// <summary>
		/// Each member is one distinct bit from 0x01 to 0x80, so all eight fit in a byte and
		/// combine freely, e.g. CreditLine | Capitalization = 0x02 | 0x08 = 0x0A.
		/// </summary>
		[Flags]
		public enum TypeFlags
		{
			BigCredit = 0x01,
			CreditLine = 0x02,
			NonRenewLimit = 0x04,
			Capitalization = 0x08,
			Expired = 0x10,
			MultiCrncy = 0x20,
			RecallCreditLine = 0x40,
			ExcludeFromCalcPercents = 0x80,
		}
		
		/// <summary>
		/// Values count 0 to 4 instead of taking one bit each. Blocked = 3 has the same bits as
		/// Active | Closed (1 | 2), so a bit test (value &amp; Active) != 0 is also true for
		/// Blocked. Registration = 0 passes no bit test at all, and only an equality comparison
		/// tells all five apart.
		/// </summary>
		[Flags]
		public enum ProcessFlags
		{
			Registration = 0,
			Active = 1,
			Closed = 2,
			Blocked = 3,
			Validated = 4,
		}
		
		public Treaty()
		{
			id = new TInt();
			clientId = new TInt();
			systemId = new TInt();
			kind = new TInt();
			orgDate = new TDate();
			code = new TCode();
			userId = new TInt();
			typeFlag = new TFlag();
			processFlag = new TFlag();
			permitFlag = new TFlag();
			treatFlag = new TFlag();
			currencyTag = new TTag();
			templateInfo = new TInfo();
			info = new TInfo();
			stateId = new TInt();
			dateFrom = new TDate();
			dateInto = new TDate();
			crncyAmount = new TMoney();
			share = new TPercent();
			provision = new TFlag();
			risk = new TFlag();
			amountId = new TInt();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			agreeId = new TInt();
			durationKind = new TFlag();
			pawnKind = new TFlag();
			branchId = new TInt();
			creditGrade = new TCode();
			no = new TInt();
			operId = new TInt();
			closed = new TDate();
			dayCount = new TInt();
			ruleNo = new TInt();
			SetupEvents();
		}
		
		/// <summary>
		/// Deserialization path: creates no field objects itself and, like the public constructor,
		/// finishes with SetupEvents.
		/// </summary>
		private Treaty(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context
		) : base(info, context) => SetupEvents();
		
		private TInt id;
		private TInt clientId;
		private TInt kind;
		private TInt systemId;
		private TDate orgDate;
		private TCode code;
		private TInt userId;
		private TFlag typeFlag;
		private TFlag processFlag;
		private TFlag permitFlag;
		private TFlag treatFlag;
		private TTag currencyTag;
		private TInfo templateInfo;
		private TInfo info;
		private TInt stateId;
		private TDate dateFrom;
		private TDate dateInto;
		private TMoney crncyAmount;
		private TPercent share;
		private TFlag provision;
		private TFlag risk;
		private TInt amountId;
		private TTinyInt status;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt agreeId;
		private TFlag durationKind;
		private TFlag pawnKind;
		private TInt branchId;
		private TCode creditGrade;
		private TInt no;
		private TInt operId;
		private TDate closed;
		private TInt dayCount;
		private TInt ruleNo;
		
		/// <summary>
		/// Registers two keys with the Entity base: one on Id alone, and one composite of ClientId,
		/// SystemId, OrgDate and BranchId, in that order. The names are plain strings matching the
		/// properties below, so the compiler does not catch a rename of any of those properties.
		/// </summary>
		protected override void SetupKeys()
		{
			AddKey("Id");
			
			AddKey("ClientId", "SystemId", "OrgDate", "BranchId");
		}

		/// <summary>
		/// Runs at the end of both constructors; on the public path the fields already exist by
		/// then.
		/// </summary>
		private void SetupEvents()
		{
		}
		
		[BindableField]
		public TInt Id { get { return id; } }
		
		[BindableField]
		public TInt ClientId { get { return clientId; } }
		
		[BindableField]
		public TInt Kind { get { return kind; } }
		
		[BindableField]
		public TInt SystemId { get { return systemId; } }
		
		[BindableField]
		public TDate OrgDate { get { return orgDate; } }
		
		[BindableField]
		public TCode Code { get { return code; } }
		
		[BindableField]
		public TInt UserId { get { return userId; } }
		
		[BindableField]
		public TFlag TypeFlag { get { return typeFlag; } }
		
		[BindableField]
		public TFlag ProcessFlag { get { return processFlag; } }
		
		[BindableField]
		public TFlag PermitFlag { get { return permitFlag; } }
		
		[BindableField]
		public TFlag TreatFlag { get { return treatFlag; } }
		
		[BindableField]
		public TTag CurrencyTag { get { return currencyTag; } }
		
		[BindableField]
		public TInfo TemplateInfo { get { return templateInfo; } }
		
		[BindableField]
		public TInfo Info { get { return info; } }
		
		[BindableField]
		public TInt StateId { get { return stateId; } }
		
		[BindableField]
		public TDate DateFrom { get { return dateFrom; } }
		
		[BindableField]
		public TDate DateInto { get { return dateInto; } }
		
		[BindableField]
		public TMoney CrncyAmount { get { return crncyAmount; } }
		
		[BindableField]
		public TPercent Share { get { return share; } }
		
		[BindableField]
		public TFlag Provision { get { return provision; } }
		
		[BindableField]
		public TFlag Risk { get { return risk; } }
		
		[BindableField]
		public TInt AmountId { get { return amountId; } }
		
		[BindableField]
		public TTinyInt Status { get { return status; } }
		
		[BindableField]
		public TStamp Stamp { get { return stamp; } }
		
		[BindableField]
		public TInt CreatorId { get { return creatorId; } }
		
		[BindableField]
		public TDateTime Created { get { return created; } }
		
		[BindableField]
		public TInt ChangerId { get { return changerId; } }
		
		[BindableField]
		public TDateTime Changed { get { return changed; } }
		
		[BindableField]
		public TInt AgreeId { get { return agreeId; } }
		
		[BindableField]
		public TFlag DurationKind { get { return durationKind; } }
		
		[BindableField]
		public TFlag PawnKind { get { return pawnKind; } }
		
		/// <summary>
		/// BranchId is the last member of the composite key registered in SetupKeys.
		/// </summary>
		[BindableField]
		public TInt BranchId { get { return branchId; } }
		
		[BindableField]
		public TCode CreditGrade { get { return creditGrade; } }
		
		[BindableField]
		public TInt No { get { return no; } }
		
		[BindableField]
		public TInt OperId { get { return operId; } }
		
		[BindableField]
		public TDate Closed { get { return closed; } }
		
		[BindableField]
		public TInt DayCount { get { return dayCount; } }
		
		[BindableField]
		public TInt RuleNo { get { return ruleNo; } }
	}
}
