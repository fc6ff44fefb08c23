/*
 * Holds a day record: a row id, an integer dayDate, a branch, a flag word, a number, name and info
 * text, a stamp, audit fields, a report flag, a sync flag and sync stamp, and a kind. Like User,
 * it keeps its ids in TRowId holders. The public constructor builds all sixteen holders before
 * SetupEvents, and deserialization defers to the base Entity. The nested FlagValues and
 * ReportFlagValues enums name single bits as well as masks covering ranges of bits.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class Today: Entity
	{
	#region Fields

		private TRowId id;
		/// <summary>
		/// dayDate is a TInt holder, not the TDate used for dayDate in Schedule and User.
		/// </summary>
		private TInt dayDate;
		private TRowId branchId;
		private TFlag flag;
		private TInt no;
		private TName name;
		private TInfo info;
		private TStamp stamp;
		private TDateTime created;
		private TDateTime changed;
		private TRowId creatorId;
		private TRowId changerId;
		private TFlag reportFlag;
		private TFlag syncFlag;
		private TStamp syncStamp;
		private TFlag kind;

	#endregion Fields

		public Today()
		{
			id = new TRowId();
			dayDate = new TInt();
			branchId = new TRowId();
			flag = new TFlag();
			no = new TInt();
			name = new TName();
			info = new TInfo();
			stamp = new TStamp();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TRowId();
			changerId = new TRowId();
			reportFlag = new TFlag();
			syncFlag = new TFlag();
			syncStamp = new TStamp();
			kind = new TFlag();

			SetupEvents();
		}

		private Today(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			SetupEvents();
		}

		private void SetupEvents()
		{
		}

	#region BindableProperties

		[BindableField()]
		public TRowId Id
		{
			[DebuggerHidden()]
			get { return id; }
		}

		[BindableField()]
		public TInt DayDate
		{
			[DebuggerHidden()]
			get { return dayDate; }
		}

		[BindableField()]
		public TRowId BranchId
		{
			[DebuggerHidden()]
			get { return branchId; }
		}

		[BindableField()]
		public TFlag Flag
		{
			[DebuggerHidden()]
			get { return flag; }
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
		public TInfo Info
		{
			[DebuggerHidden()]
			get { return info; }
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
		public TFlag ReportFlag
		{
			[DebuggerHidden()]
			get { return reportFlag; }
		}

		[BindableField()]
		public TFlag SyncFlag
		{
			[DebuggerHidden()]
			get { return syncFlag; }
		}

		[BindableField()]
		public TStamp SyncStamp
		{
			[DebuggerHidden()]
			get { return syncStamp; }
		}

		[BindableField()]
		public TFlag Kind
		{
			[DebuggerHidden()]
			get { return kind; }
		}

	#endregion BindableProperties

	#region Enums

		/// <summary>
		/// Based on uint because MFR (0xFF000000) exceeds int.MaxValue and would not compile in an
		/// int-based enum. The members mix single bits with masks that cover several of them.
		/// </summary>
		public enum FlagValues : uint
		{
			/// <summary>
			/// BRC = 0xFF spans bits 0x1 to 0x80, so it contains InquiryClosed through
			/// CompulsoryClosing. For example, 0x203 &amp; 0xFF = 0x03, which is InquiryClosed and
			/// DayClosed.
			/// </summary>
			BRC								= 0xFF,
			InquiryClosed					= 0x1,
			DayClosed						= 0x2,
			ExtractIsProcessed				= 0x4,
			ExtractAtPartner				= 0x8,
			CompulsoryClosing				= 0x10,
			/// <summary>
			/// 0xFFFF00 spans bits 0x100 to 0x800000 and so covers External through EighthClass.
			/// For example, 0x203 &amp; 0xFFFF00 = 0x200, which is Movement.
			/// </summary>
			InterdictionsOnMovementOfMoney  = 0xFFFF00,
			External						= 0x100,
			Movement						= 0x200,
			Charge							= 0x400,
			Cardfile						= 0x800,
			Accounts						= 0x1000,
			Clients							= 0x2000,
			CashDepartment					= 0x4000,
			Reassessment					= 0x8000,
			EighthClass						= 0x10000,
			/// <summary>
			/// 0xFF000000 is the top byte, and no single-bit member here falls inside it.
			/// </summary>
			MFR								= 0xFF000000
		}

		/// <summary>
		/// Four distinct bits, so members combine. For example, Balance | Extract = 0x2 | 0x4 = 6.
		/// </summary>
		public enum ReportFlagValues
		{
			RemaindersAreAuthentic			= 0x1,
			Balance							= 0x2,
			Extract							= 0x4,
			Saldovka						= 0x8
		}

	#endregion Enums

	} // End of Today

} // End of Scrooge.Data
