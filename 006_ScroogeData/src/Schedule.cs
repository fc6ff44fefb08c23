/*
 * Holds a schedule header: an item kind and id, an event kind, a name, start and end dates, status
 * and stamp. That is nine holders, with no creator or changer fields. The public constructor
 * creates the holders and calls SetupEvents, and deserialization goes through the base Entity.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class Schedule: Entity
	{
	#region Fields

		private TInt id;
		private TInt itemKind;
		private TInt itemId;
		private TInt eventKind;
		private TName name;
		private TDate dayDate;
		private TDate endDate;
		private TTinyInt status;
		private TStamp stamp;

	#endregion Fields

		/// <summary>
		/// Creates the nine holders, then calls SetupEvents.
		/// </summary>
		public Schedule()
		{
			id = new TInt();
			itemKind = new TInt();
			itemId = new TInt();
			eventKind = new TInt();
			name = new TName();
			dayDate = new TDate();
			endDate = new TDate();
			status = new TTinyInt();
			stamp = new TStamp();

			SetupEvents();
		}

		private Schedule(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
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
		/// Inside this class the simple name EventKind refers to this TInt property. Code here that
		/// needs the Scrooge.Data.EventKind class must therefore use the qualified name.
		/// </summary>
		[BindableField()]
		public TInt EventKind
		{
			[DebuggerHidden()]
			get { return eventKind; }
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

	#endregion BindableProperties

	} // End of Schedule

} // End of Scrooge.Data
