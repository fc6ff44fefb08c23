/*
 * Holds a user record: row ids for the user, a master and a branch, a code and name, access and
 * view flags, a date range, a day count, a stamp and audit fields. It follows the same pattern of
 * creating holders in the public constructor and calling SetupEvents. It also overrides SetupKeys
 * to register Id and Code as keys with the base Entity. Two nested enums name access values and
 * view values.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class User: Entity
	{
	#region Fields

		private TRowId id;
		private TRowId masterId;
		private TRowId branchId;
		private TCode code;
		private TName name;
		private TFlag accessFlag;
		private TDate dayDate;
		private TDate endDate;
		private TStamp stamp;
		private TDateTime created;
		private TDateTime changed;
		private TRowId creatorId;
		private TRowId changerId;
		private TFlag viewFlag;
		private TInt dayCount;

	#endregion Fields

		/// <summary>
		/// Creates all fifteen holders before SetupEvents.
		/// </summary>
		public User()
		{
			id = new TRowId();
			masterId = new TRowId();
			branchId = new TRowId();
			code = new TCode();
			name = new TName();
			accessFlag = new TFlag();
			dayDate = new TDate();
			endDate = new TDate();
			stamp = new TStamp();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TRowId();
			changerId = new TRowId();
			viewFlag = new TFlag();
			dayCount = new TInt();

			SetupEvents();
		}

		private User(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			SetupEvents();
		}

		private void SetupEvents()
		{
		}

		/// <summary>
		/// Registers keys by name, adding Id before Code. The strings match the Id and Code
		/// properties, so renaming either property needs the same change here. Nothing in this
		/// class calls this method; the base Entity does.
		/// </summary>
		protected override void SetupKeys()
		{
			AddKey("Id");
			AddKey("Code");
		}

	#region BindableProperties

		[BindableField()]
		public TRowId Id
		{
			[DebuggerHidden()]
			get { return id; }
		}

		[BindableField()]
		public TRowId MasterId
		{
			[DebuggerHidden()]
			get { return masterId; }
		}

		[BindableField()]
		public TRowId BranchId
		{
			[DebuggerHidden()]
			get { return branchId; }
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
		public TFlag AccessFlag
		{
			[DebuggerHidden()]
			get { return accessFlag; }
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
		public TStamp Stamp
		{
			[DebuggerHidden()]
			get { return stamp; }
		}

		[BindableField()]
		public TDateTime Created
		{
			[DebuggerHidden()]
			get { return created; }
		}

		[BindableField()]
		public TDateTime Changed
		{
			[DebuggerHidden()]
			get { return changed; }
		}

		[BindableField()]
		public TRowId CreatorId
		{
			[DebuggerHidden()]
			get { return creatorId; }
		}

		[BindableField()]
		public TRowId ChangerId
		{
			[DebuggerHidden()]
			get { return changerId; }
		}

		[BindableField()]
		public TFlag ViewFlag
		{
			[DebuggerHidden()]
			get { return viewFlag; }
		}

		[BindableField()]
		public TInt DayCount
		{
			[DebuggerHidden()]
			get { return dayCount; }
		}

	#endregion BindableProperties

	#region Enums

		/// <summary>
		/// Values run 1 to 4 rather than being distinct bits, so 3 reads as Confirm even though it
		/// is the same number as Debit | Credit.
		/// </summary>
		public enum AccessFlagVslues
		{
			Debit							= 1,
			Credit							= 2,
			Confirm							= 3,
			Work							= 4
		}

		/// <summary>
		/// Sequential 1 to 3 with no member for 0, so a zero value matches none of them.
		/// </summary>
		public enum ViewFlagValues
		{
			Clients							= 1,
			Amounts							= 2,
			Bills							= 3
		}

	#endregion Enums

	} // End of User

} // End of Scrooge.Data
