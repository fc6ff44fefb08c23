/*
 * Declares an Entity record of 20 typed field objects. They cover a treaty id, a kind, a day and a
 * date range, a currency tag with several money amounts and a share, plus an OwnerId and the
 * creator, changer, status and stamp fields. The public constructor creates all of them, and the
 * serialization constructor passes straight to the Entity base. Subclasses build on the protected
 * fields and the protected serialization constructor.
 */
using System;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Planned or actual treaty event. It is not sealed, and its fields
	/// are protected, so subclasses can reach them directly. Its constructors call no SetupEvents
	/// hook.
	/// </summary>
	[Serializable]
	public class TreatyEvent : Entity
	{
		/// <summary>
		/// Plan is 1 and Fact takes the next value, 2; no member is 0, so default(TypeEnum) matches
		/// neither. The Type field is a TTinyInt, not this enum.
		/// </summary>
		public enum TypeEnum
		{
			Plan = 1,
			Fact
		}

		public TreatyEvent()
		{
			id = new TInt();
			treatyId = new TInt();
			kind = new TInt();
			dayDate = new TDate();
			type = new TTinyInt();
			dateFrom = new TDate();
			dateInto = new TDate();
			currencyTag = new TTag();
			crncyAmount = new TMoney();
			mainAmount = new TMoney();
			pc = new TMoney();
			share = new TPercent();
			amount = new TMoney();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			ownerId = new TInt();
		}
		
		/// <summary>
		/// Protected so that a subclass's own deserialization constructor can chain to it; it
		/// creates none of the field objects.
		/// </summary>
		protected TreatyEvent(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context
		) : base(info, context) { }
			
		/// <summary>
		/// A subclass that replaces one of these protected fields changes what the matching public
		/// property returns, since each getter reads the field directly.
		/// </summary>
		protected TInt id;
		protected TInt treatyId;
		protected TInt kind;
		protected TDate dayDate;
		protected TTinyInt type;
		protected TDate dateFrom;
		protected TDate dateInto;
		protected TTag currencyTag;
		protected TMoney crncyAmount;
		protected TMoney mainAmount;
		protected TMoney pc;
		protected TPercent share;
		protected TMoney amount;
		protected TTinyInt status;
		protected TStamp stamp;
		protected TInt creatorId;
		protected TDateTime created;
		protected TInt changerId;
		protected TDateTime changed;
		protected TInt ownerId;
		
		[BindableField]
		public TInt Id { get { return id; } }
		
		[BindableField]
		public TInt TreatyId { get { return treatyId; } }
		
		[BindableField]
		public TInt Kind { get { return kind; } }
		
		[BindableField]
		public TDate DayDate { get { return dayDate; } }
		
		[BindableField]
		public TTinyInt Type { get { return type; } }
		
		[BindableField]
		public TDate DateFrom { get { return dateFrom; } }
		
		[BindableField]
		public TDate DateInto { get { return dateInto; } }
		
		[BindableField]
		public TTag CurrencyTag { get { return currencyTag; } }
		
		[BindableField]
		public TMoney CrncyAmount { get { return crncyAmount; } }
		
		[BindableField]
		public TMoney MainAmount { get { return mainAmount; } }
		
		[BindableField]
		public TMoney PC { get { return pc; } }
		
		[BindableField]
		public TPercent Share { get { return share; } }
		
		[BindableField]
		public TMoney Amount { get { return amount; } }
		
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
		public TInt OwnerId { get { return ownerId; } }
	}
}
