/*
 * Represents an event kind record: an id, a code, a procedure name held as TSysName, a display
 * name, a flag, status, audit fields and an item kind. The public constructor makes twelve holders
 * and calls SetupEvents after them. The private deserialization constructor passes its arguments
 * to the base Entity instead of creating holders. Each holder is exposed once, read-only, through
 * a BindableField property.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class EventKind: Entity
	{
	#region Fields

		private TInt id;
		private TCode code;
		/// <summary>
		/// procName uses TSysName here, not the TName or TCode of the same-named fields in
		/// AgreeActionType and AgreeLink.
		/// </summary>
		private TSysName procName;
		private TName name;
		private TFlag flag;
		private TTinyInt status;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt itemKind;

	#endregion Fields

		/// <summary>
		/// Builds the holders in declaration order and calls SetupEvents last, leaving no property
		/// null.
		/// </summary>
		public EventKind()
		{
			id = new TInt();
			code = new TCode();
			procName = new TSysName();
			name = new TName();
			flag = new TFlag();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			itemKind = new TInt();

			SetupEvents();
		}

		/// <summary>
		/// On deserialization no holder is created here; base(info, context) supplies the state.
		/// </summary>
		private EventKind(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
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
		public TCode Code
		{
			[DebuggerHidden()]
			get { return code; }
		}

		[BindableField()]
		public TSysName ProcName
		{
			[DebuggerHidden()]
			get { return procName; }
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
		public TInt ItemKind
		{
			[DebuggerHidden()]
			get { return itemKind; }
		}

	#endregion BindableProperties

	} // End of EventKind

} // End of Scrooge.Data
