/*
 * Declares a serializable Entity record of 25 typed field objects, all created in the public
 * constructor and exposed through getter-only BindableField properties. Besides the creator,
 * changer, status and stamp fields it carries a client group, separate Day, Week and Month
 * integers, a date range and several code and name values. The deserialization constructor hands
 * the stream to the Entity base. Both constructors finish by calling SetupEvents, and no keys are
 * declared here.
 */
using System;
using Lime.Data;

namespace Scrooge.Data
{
	[Serializable]
	public sealed class TreatyAgreement : Entity
	{
		public TreatyAgreement()
		{
			id = new TInt();
			clientGroup = new TInt();
			systemId = new TInt();
			kind = new TInt();
			code = new TCode();
			status = new TTinyInt();
			stamp = new TStamp();
			topicId = new TInt();
			flag = new TFlag();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			day = new TInt();
			week = new TInt();
			month = new TInt();
			branchId = new TInt();
			info = new TInfo();
			procName = new TCode();
			amountName = new TName();
			codeProcName = new TCode();
			durationFlag = new TInt();
			typeFlag = new TInt();
			dateFrom = new TDate();
			dateInto = new TDate();
			SetupEvents();
		}
		
		/// <summary>
		/// Creates none of the 25 field objects, unlike the public constructor; only SetupEvents
		/// runs after the base call.
		/// </summary>
		private TreatyAgreement(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context
		) : base(info, context) => SetupEvents();
		
		private TInt id;
		private TInt clientGroup;
		private TInt systemId;
		private TInt kind;
		private TCode code;
		private TTinyInt status;
		private TStamp stamp;
		private TInt topicId;
		private TFlag flag;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt day;
		private TInt week;
		private TInt month;
		private TInt branchId;
		private TInfo info;
		private TCode procName;
		private TName amountName;
		private TCode codeProcName;
		private TInt durationFlag;
		private TInt typeFlag;
		private TDate dateFrom;
		private TDate dateInto;
		

		/// <summary>
		/// Hook called last by both constructors; code placed here must cope with field objects
		/// coming from either path.
		/// </summary>
		private void SetupEvents()
		{
		}
		
		[BindableField]
		public TInt Id { get { return id; } }
		
		[BindableField]
		public TInt ClientGroup { get { return clientGroup; } }
		
		[BindableField]
		public TInt SystemId { get { return systemId; } }
		
		[BindableField]
		public TInt Kind { get { return kind; } }
		
		[BindableField]
		public TCode Code { get { return code; } }
		
		[BindableField]
		public TTinyInt Status { get { return status; } }
		
		[BindableField]
		public TStamp Stamp { get { return stamp; } }
		
		[BindableField]
		public TInt TopicId { get { return topicId; } }
		
		[BindableField]
		public TFlag Flag { get { return flag; } }
		
		[BindableField]
		public TInt CreatorId { get { return creatorId; } }
		
		[BindableField]
		public TDateTime Created { get { return created; } }
		
		[BindableField]
		public TInt ChangerId { get { return changerId; } }
		
		[BindableField]
		public TDateTime Changed { get { return changed; } }
		
		/// <summary>
		/// Day, Week and Month are three separate TInt fields; nothing in this class relates them
		/// to DateFrom or DateInto.
		/// </summary>
		[BindableField]
		public TInt Day { get { return day; } }
		
		[BindableField]
		public TInt Week { get { return week; } }
		
		[BindableField]
		public TInt Month { get { return month; } }
		
		[BindableField]
		public TInt BranchId { get { return branchId; } }
		
		[BindableField]
		public TInfo Info { get { return info; } }
		
		[BindableField]
		public TCode ProcName { get { return procName; } }
		
		[BindableField]
		public TName AmountName { get { return amountName; } }
		
		[BindableField]
		public TCode CodeProcName { get { return codeProcName; } }
		
		/// <summary>
		/// DurationFlag and TypeFlag are declared as TInt, not TFlag like the Flag property above.
		/// </summary>
		[BindableField]
		public TInt DurationFlag { get { return durationFlag; } }
		
		[BindableField]
		public TInt TypeFlag { get { return typeFlag; } }
		
		[BindableField]
		public TDate DateFrom { get { return dateFrom; } }
		
		[BindableField]
		public TDate DateInto { get { return dateInto; } }
	}
}
