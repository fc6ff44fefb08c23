/*
 * Holds one agreement action record as a serializable Lime.Data Entity whose fourteen values each
 * sit in a typed holder object such as TInt, TCode or TDateTime. The public constructor builds
 * every holder and then calls SetupEvents. The private constructor is the deserialization path and
 * hands the SerializationInfo to the base class instead. Each holder is published through a
 * getter-only property tagged BindableField, so callers get the same object on every read and
 * cannot swap it for another.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class AgreeAction: Entity
	{
	#region Fields

		private TInt id;
		private TCode code;
		private TInt agreeId;
		private TName name;
		private TTinyInt status;
		private TInt flag;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt actionId;
		private TInt typeId;
		private TInt systemId;

	#endregion Fields

		/// <summary>
		/// Every holder is created here before SetupEvents runs, so on this path no property
		/// returns null. A new field needs its own line here as well as a property.
		/// </summary>
		public AgreeAction()
		{
			id = new TInt();
			code = new TCode();
			agreeId = new TInt();
			name = new TName();
			status = new TTinyInt();
			flag = new TInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			actionId = new TInt();
			typeId = new TInt();
			systemId = new TInt();

			SetupEvents();
		}

		/// <summary>
		/// Runs during deserialization. It creates no holders itself and leaves the fields to
		/// whatever base(info, context) restores.
		/// </summary>
		private AgreeAction(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			SetupEvents();
		}

		/// <summary>
		/// Both constructors call this last. Its body is empty, so it has no effect, but code added
		/// here would run for new and deserialized objects alike.
		/// </summary>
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
		public TInt AgreeId
		{
			[DebuggerHidden()]
			get { return agreeId; }
		}

		[BindableField()]
		public TName Name
		{
			[DebuggerHidden()]
			get { return name; }
		}

		[BindableField()]
		public TTinyInt Status
		{
			[DebuggerHidden()]
			get { return status; }
		}

		[BindableField()]
		public TInt Flag
		{
			[DebuggerHidden()]
			get { return flag; }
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
		public TInt ActionId
		{
			[DebuggerHidden()]
			get { return actionId; }
		}

		[BindableField()]
		public TInt TypeId
		{
			[DebuggerHidden()]
			get { return typeId; }
		}

		[BindableField()]
		public TInt SystemId
		{
			[DebuggerHidden()]
			get { return systemId; }
		}

	#endregion BindableProperties

	} // End of AgreeAction

} // End of Scrooge.Data
