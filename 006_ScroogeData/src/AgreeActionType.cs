/*
 * Carries an agreement action type record: twelve Lime.Data holder fields, among them an event id
 * and a procedure name, wrapped in a serializable Entity. Construction creates all holders first
 * and calls SetupEvents last. The deserialization constructor relies on the base class for field
 * state. Properties expose the holders read-only and marked BindableField; their order differs
 * from the field order, with EventId placed second.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class AgreeActionType: Entity
	{
	#region Fields

		private TInt id;
		private TCode code;
		private TName name;
		/// <summary>
		/// This flag is a TFlag holder here, whereas AgreeAction keeps its flag in a TInt.
		/// </summary>
		private TFlag flag;
		private TTinyInt status;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt eventId;
		private TName procName;

	#endregion Fields

		/// <summary>
		/// Creates all twelve holders, with eventId and procName last, before SetupEvents. A
		/// property returning null after this constructor would mean a field was left out here.
		/// </summary>
		public AgreeActionType()
		{
			id = new TInt();
			code = new TCode();
			name = new TName();
			flag = new TFlag();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			eventId = new TInt();
			procName = new TName();

			SetupEvents();
		}

		/// <summary>
		/// Deserialization entry. No holder is created here, so field state is whatever base(info,
		/// context) provides.
		/// </summary>
		private AgreeActionType(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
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
		public TInt EventId
		{
			[DebuggerHidden()]
			get { return eventId; }
		}

		[BindableField()]
		public TCode Code
		{
			[DebuggerHidden()]
			get { return code; }
		}

		[BindableField()]
		public TName Name
		{
			[DebuggerHidden()]
			get { return name; }
		}

		[BindableField()]
		public TFlag Flag
		{
			[DebuggerHidden()]
			get { return flag; }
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
		public TName ProcName
		{
			[DebuggerHidden()]
			get { return procName; }
		}

	#endregion BindableProperties

	} // End of AgreeActionType

} // End of Scrooge.Data
