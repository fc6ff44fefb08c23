/*
 * Declares a serializable Entity record of 24 typed field objects that points to a treaty through
 * TreatyId. It repeats many Treaty fields under the same names and wrapper types, such as StateId,
 * OrgDate, the DateFrom/DateInto range, CrncyAmount, Share, Provision, Risk, AmountId,
 * DurationKind, PawnKind and CreditGrade, and adds DayDate. All fields are built in the public
 * constructor and published through getter-only BindableField properties. Both constructors end
 * with SetupEvents.
 */
using System;
using Lime.Data;

namespace Scrooge.Data
{
	[Serializable]
	public sealed class TreatyApp : Entity
	{
		public TreatyApp()
		{
			id = new TInt();
			treatyId = new TInt();
			stateId = new TInt();
			dayDate = new TDate();
			no = new TInt();
			code = new TCode();
			orgDate = new TDate();
			dateFrom = new TDate();
			dateInto = new TDate();
			crncyAmount = new TMoney();
			share = new TPercent();
			provision = new TFlag();
			risk = new TFlag();
			amountId = new TInt();
			info = new TInfo();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			durationKind = new TFlag();
			pawnKind = new TFlag();
			creditGrade = new TCode();
			SetupEvents();
		}
		
		/// <summary>
		/// Deserialization constructor: it creates none of the 24 field objects itself and only
		/// adds the SetupEvents call after the Entity base.
		/// </summary>
		private TreatyApp(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context
		) : base(info, context) => SetupEvents();
		
		private TInt id;
		private TInt treatyId;
		private TInt stateId;
		private TDate dayDate;
		private TInt no;
		private TCode code;
		private TDate orgDate;
		private TDate dateFrom;
		private TDate dateInto;
		private TMoney crncyAmount;
		private TPercent share;
		private TFlag provision;
		private TFlag risk;
		private TInt amountId;
		private TInfo info;
		private TTinyInt status;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TFlag durationKind;
		private TFlag pawnKind;
		private TCode creditGrade;
		

		/// <summary>
		/// Hook run last in both constructors.
		/// </summary>
		private void SetupEvents()
		{
		}
		
		[BindableField]
		public TInt Id { get { return id; } }
		
		/// <summary>
		/// TreatyId is a plain TInt; this class holds no reference to a Treaty object and does
		/// nothing to keep the repeated fields in step with one.
		/// </summary>
		[BindableField]
		public TInt TreatyId { get { return treatyId; } }
		
		[BindableField]
		public TInt StateId { get { return stateId; } }
		
		/// <summary>
		/// DayDate is separate from OrgDate and the DateFrom/DateInto range; all three are TDate.
		/// </summary>
		[BindableField]
		public TDate DayDate { get { return dayDate; } }
		
		[BindableField]
		public TInt No { get { return no; } }
		
		[BindableField]
		public TCode Code { get { return code; } }
		
		[BindableField]
		public TDate OrgDate { get { return orgDate; } }
		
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
		public TInfo Info { get { return info; } }
		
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
		public TFlag DurationKind { get { return durationKind; } }
		
		[BindableField]
		public TFlag PawnKind { get { return pawnKind; } }
		
		[BindableField]
		public TCode CreditGrade { get { return creditGrade; } }
	}
}
