/*
 * Describes one line of a schedule, which it references through scheduleId and numbers with no.
 * Each line has its own dates, a frequency type, interval and order, a week-day set, a day type,
 * item and event references, and audit fields. The twenty-two holders are created in the public
 * constructor before SetupEvents, and the private constructor leaves deserialized state to the
 * base Entity. Three nested enums name frequency orders, frequency types and week days. The fields
 * themselves are TFlag and TInt holders, not these enum types.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class ScheduleItem: Entity
	{
	#region Fields

		private TInt id;
		private TInt scheduleId;
		private TInt no;
		private TName name;
		private TDate dayDate;
		private TDate endDate;
		/// <summary>
		/// freqType and weekDays are TFlag holders, while freqInterval and freqOrder are TInt. No
		/// cast to the enums below happens in this class.
		/// </summary>
		private TFlag freqType;
		private TInt freqInterval;
		private TFlag weekDays;
		private TInt freqOrder;
		private TTinyInt status;
		private TStamp stamp;
		private TInt dayType;
		private TInt itemKind;
		private TInt itemId;
		private TInt eventKind;
		private TCode eventCode;
		private TName eventName;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;

	#endregion Fields

		/// <summary>
		/// Creates all twenty-two holders, then calls SetupEvents.
		/// </summary>
		public ScheduleItem()
		{
			id = new TInt();
			scheduleId = new TInt();
			no = new TInt();
			name = new TName();
			dayDate = new TDate();
			endDate = new TDate();
			freqType = new TFlag();
			freqInterval = new TInt();
			weekDays = new TFlag();
			freqOrder = new TInt();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			dayType = new TInt();
			itemKind = new TInt();
			itemId = new TInt();
			eventKind = new TInt();
			eventCode = new TCode();
			eventName = new TName();

			SetupEvents();
		}

		private ScheduleItem(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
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
		public TInt ScheduleId
		{
			[DebuggerHidden()]
			get { return scheduleId; }
		}

		[BindableField()]
		public TInt No
		{
			[DebuggerHidden()]
			get { return no; }
		}

		[BindableField()]
		public TName Name
		{
			[DebuggerHidden()]
			get { return name; }
		}

		[BindableField()]
		public TDate DayDate
		{
			[DebuggerHidden()]
			get { return dayDate; }
		}

		[BindableField()]
		public TDate EndDate
		{
			[DebuggerHidden()]
			get { return endDate; }
		}

		[BindableField()]
		public TFlag FreqType
		{
			[DebuggerHidden()]
			get { return freqType; }
		}

		[BindableField()]
		public TInt FreqInterval
		{
			[DebuggerHidden()]
			get { return freqInterval; }
		}

		[BindableField()]
		public TFlag WeekDays
		{
			[DebuggerHidden()]
			get { return weekDays; }
		}

		[BindableField()]
		public TInt FreqOrder
		{
			[DebuggerHidden()]
			get { return freqOrder; }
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
		public TInt ItemKind
		{
			[DebuggerHidden()]
			get { return itemKind; }
		}

		[BindableField()]
		public TInt ItemId
		{
			[DebuggerHidden()]
			get { return itemId; }
		}

		/// <summary>
		/// As in Schedule, inside this class the simple name EventKind means this TInt property.
		/// Reaching the EventKind class from here needs the qualified name.
		/// </summary>
		[BindableField()]
		public TInt EventKind
		{
			[DebuggerHidden()]
			get { return eventKind; }
		}

		[BindableField()]
		public TCode EventCode
		{
			[DebuggerHidden()]
			get { return eventCode; }
		}

		[BindableField()]
		public TName EventName
		{
			[DebuggerHidden()]
			get { return eventName; }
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
		public TInt DayType
		{
			[DebuggerHidden()]
			get { return dayType; }
		}

	#endregion BindableProperties

	#region Enums

		/// <summary>
		/// Values run 0 to 5. Everyone is 0 and therefore the default, First to Fourth are 1 to 4,
		/// and Last is 5.
		/// </summary>
		public enum FreqOrders
		{
			Everyone						= 0,
			First							= 1,
			Second							= 2,
			Third							= 3,
			Fourth							= 4,
			Last							= 5
		}

		/// <summary>
		/// Sequential values 0 to 4, so each member is a whole choice, not a bit. Once (0) is the
		/// default.
		/// </summary>
		public enum FreqTypes
		{
			Once							= 0,
			Daily							= 1,
			Weekly							= 2,
			MonthlyOnDays					= 3,
			MonthlyOnWeeks					= 4
		}

		/// <summary>
		/// Each day is its own power of two, so days combine with |. For example, Monday|Friday = 1
		/// + 16 = 17, Monday through Friday = 31, and the whole week = 127. A value contains a day
		/// when (value &amp; day) != 0.
		/// </summary>
		[Flags()]
		public enum WeekDaysEnum
		{
			///<summary>
			/// Понедельник
			///</summary>
			Monday							= 1,
			///<summary>
			/// Вторник
			///</summary>
			Tuesday							= 2,
			///<summary>
			/// Среда
			///</summary>
			Wednesday						= 4,
			///<summary>
			/// Четверг
			///</summary>
			Thursday						= 8,
			///<summary>
			/// Пятница
			///</summary>
			Friday							= 16,
			///<summary>
			/// Суббота
			///</summary>
			Saturday						= 32,
			///<summary>
			/// Воскресенье
			///</summary>
			Sunday							= 64
		}

	#endregion Enums

	} // End of ScheduleItem

} // End of Scrooge.Data
