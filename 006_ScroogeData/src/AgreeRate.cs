/*
 * Stores one rate row of an agreement: a number, a currency tag, a date range, minimum and maximum
 * amounts, a percentage share, month, week and day integers, plus status and audit fields. Each of
 * its eighteen values sits in a Lime.Data holder that the public constructor creates before
 * calling SetupEvents. Deserialization leaves the holders to the base Entity. The class only holds
 * values; no range check or rate calculation happens in this code.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class AgreeRate: Entity
	{
	#region Fields

		private TInt id;
		private TInt agreeId;
		private TInt no;
		private TTag currencyTag;
		/// <summary>
		/// DateFrom and DateInto are separate TDate holders. The class relates them in no way, so
		/// their order is up to whoever fills them.
		/// </summary>
		private TDate dateFrom;
		private TDate dateInto;
		/// <summary>
		/// MinAmount and MaxAmount are likewise independent TMoney holders, and this class never
		/// compares them.
		/// </summary>
		private TMoney minAmount;
		private TMoney maxAmount;
		private TPercent share;
		private TTinyInt status;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		/// <summary>
		/// month, week and day are three plain TInt holders, created last in the constructor.
		/// </summary>
		private TInt month;
		private TInt week;
		private TInt day;

	#endregion Fields

		/// <summary>
		/// Creates every holder and then calls SetupEvents, so no property is null after this
		/// constructor.
		/// </summary>
		public AgreeRate()
		{
			id = new TInt();
			agreeId = new TInt();
			no = new TInt();
			currencyTag = new TTag();
			dateFrom = new TDate();
			dateInto = new TDate();
			minAmount = new TMoney();
			maxAmount = new TMoney();
			share = new TPercent();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			month = new TInt();
			week = new TInt();
			day = new TInt();

			SetupEvents();
		}

		/// <summary>
		/// Deserialization path with no holder creation. Field state comes from base(info,
		/// context).
		/// </summary>
		private AgreeRate(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			SetupEvents();
		}

		private void SetupEvents()
		{
		}

	#region BindableProperties

		[BindableField()]
		public TInt Id
		{
			[DebuggerHidden()]
			get { return id; }
		}

		[BindableField()]
		public TInt AgreeId
		{
			[DebuggerHidden()]
			get { return agreeId; }
		}

		[BindableField()]
		public TInt No
		{
			[DebuggerHidden()]
			get { return no; }
		}

		[BindableField()]
		public TTag CurrencyTag
		{
			[DebuggerHidden()]
			get { return currencyTag; }
		}

		[BindableField()]
		public TDate DateFrom
		{
			[DebuggerHidden()]
			get { return dateFrom; }
		}

		[BindableField()]
		public TDate DateInto
		{
			[DebuggerHidden()]
			get { return dateInto; }
		}

		[BindableField()]
		public TMoney MinAmount
		{
			[DebuggerHidden()]
			get { return minAmount; }
		}

		[BindableField()]
		public TMoney MaxAmount
		{
			[DebuggerHidden()]
			get { return maxAmount; }
		}

		[BindableField()]
		public TPercent Share
		{
			[DebuggerHidden()]
			get { return share; }
		}

		[BindableField()]
		public TTinyInt Status
		{
			[DebuggerHidden()]
			get { return status; }
		}

		[BindableField()]
		public TStamp Stamp
		{
			[DebuggerHidden()]
			get { return stamp; }
		}

		[BindableField()]
		public TInt CreatorId
		{
			[DebuggerHidden()]
			get { return creatorId; }
		}

		[BindableField()]
		public TDateTime Created
		{
			[DebuggerHidden()]
			get { return created; }
		}

		[BindableField()]
		public TInt ChangerId
		{
			[DebuggerHidden()]
			get { return changerId; }
		}

		[BindableField()]
		public TDateTime Changed
		{
			[DebuggerHidden()]
			get { return changed; }
		}

		[BindableField()]
		public TInt Month
		{
			[DebuggerHidden()]
			get { return month; }
		}

		[BindableField()]
		public TInt Week
		{
			[DebuggerHidden()]
			get { return week; }
		}

		[BindableField()]
		public TInt Day
		{
			[DebuggerHidden()]
			get { return day; }
		}

	#endregion BindableProperties

	} // End of AgreeRate

} // End of Scrooge.Data
