/*
 * Holds agreement link data in seventeen holder fields: ids for the agreement, topic, amount and
 * branch, a kind, a procedure code, an amount name, a type flag, a currency tag, status and audit
 * values. The public constructor fills each field with a fresh holder and then calls SetupEvents.
 * The private serialization constructor defers to the base Entity before making the same call.
 * Every holder is reachable through one getter-only BindableField property, and the class adds no
 * behaviour beyond that.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class AgreeLink: Entity
	{
	#region Fields

		private TInt id;
		private TInt agreeId;
		private TInt kind;
		private TInt topicId;
		private TTinyInt status;
		private TStamp stamp;
		private TFlag flag;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt amountId;
		/// <summary>
		/// procName is a TCode holder in this class, while AgreeActionType uses TName and EventKind
		/// uses TSysName for a field of the same name. Values moved between these classes therefore
		/// pass through different holder types.
		/// </summary>
		private TCode procName;
		private TName amountName;
		/// <summary>
		/// typeFlag is a plain TInt, not a TFlag like flag above.
		/// </summary>
		private TInt typeFlag;
		private TTag currencyTag;
		private TInt branchId;

	#endregion Fields

		/// <summary>
		/// Seventeen holders are created in declaration order, then SetupEvents runs. On this path
		/// every property yields a non-null object.
		/// </summary>
		public AgreeLink()
		{
			id = new TInt();
			agreeId = new TInt();
			kind = new TInt();
			topicId = new TInt();
			status = new TTinyInt();
			stamp = new TStamp();
			flag = new TFlag();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			amountId = new TInt();
			procName = new TCode();
			amountName = new TName();
			typeFlag = new TInt();
			currencyTag = new TTag();
			branchId = new TInt();

			SetupEvents();
		}

		/// <summary>
		/// Deserialization path. No holder is created here; state comes from base(info, context).
		/// </summary>
		private AgreeLink(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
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
		public TInt Kind
		{
			[DebuggerHidden()]
			get { return kind; }
		}

		[BindableField()]
		public TInt TopicId
		{
			[DebuggerHidden()]
			get { return topicId; }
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
		public TFlag Flag
		{
			[DebuggerHidden()]
			get { return flag; }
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
		public TInt AmountId
		{
			[DebuggerHidden()]
			get { return amountId; }
		}

		[BindableField()]
		public TCode ProcName
		{
			[DebuggerHidden()]
			get { return procName; }
		}

		[BindableField()]
		public TName AmountName
		{
			[DebuggerHidden()]
			get { return amountName; }
		}

		[BindableField()]
		public TInt TypeFlag
		{
			[DebuggerHidden()]
			get { return typeFlag; }
		}

		[BindableField()]
		public TTag CurrencyTag
		{
			[DebuggerHidden()]
			get { return currencyTag; }
		}

		[BindableField()]
		public TInt BranchId
		{
			[DebuggerHidden()]
			get { return branchId; }
		}

	#endregion BindableProperties

	} // End of AgreeLink

} // End of Scrooge.Data
