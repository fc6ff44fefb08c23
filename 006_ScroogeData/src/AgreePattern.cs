/*
 * Stores one pattern row tied to an action: debit and credit kinds and flags, a currency tag and
 * flag, a money amount, a percentage share, a purpose text, a bill kind, a treaty currency, a
 * control code and audit fields, twenty-one holders in all. Like the entities beside it, it builds
 * every holder in the public constructor and calls SetupEvents last. When deserialized, it leaves
 * field state to the base Entity. Properties are read-only BindableField getters. The nested
 * DebitCreditFlags enum supplies two named values, 0 and 1.
 */
using System;
using System.Diagnostics;
using Lime.Data;

namespace Scrooge.Data
{
	[global::System.Serializable()]
	public sealed class AgreePattern: Entity
	{
	#region Fields

		private TInt id;
		private TInt actionId;
		private TInt no;
		private TInt debitKind;
		private TInt creditKind;
		/// <summary>
		/// DebitFlag and CreditFlag are separate TFlag holders. Nothing in this class derives one
		/// from the other or from the kinds above.
		/// </summary>
		private TFlag debitFlag;
		private TFlag creditFlag;
		private TTag currencyTag;
		private TFlag currencyFlag;
		/// <summary>
		/// amount (TMoney) and share (TPercent) are kept side by side. The class computes neither
		/// one from the other.
		/// </summary>
		private TMoney amount;
		private TPercent share;
		private TInfo purpose;
		private TTinyInt status;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt billKind;
		/// <summary>
		/// treatyCurrency is a second TTag next to currencyTag, and the two are independent
		/// holders.
		/// </summary>
		private TTag treatyCurrency;
		private TCode ctrls;

	#endregion Fields

		/// <summary>
		/// All twenty-one holders are created before SetupEvents, so every property returns a
		/// non-null object after this constructor.
		/// </summary>
		public AgreePattern()
		{
			id = new TInt();
			actionId = new TInt();
			no = new TInt();
			debitKind = new TInt();
			creditKind = new TInt();
			debitFlag = new TFlag();
			creditFlag = new TFlag();
			currencyTag = new TTag();
			currencyFlag = new TFlag();
			amount = new TMoney();
			share = new TPercent();
			purpose = new TInfo();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			billKind = new TInt();
			treatyCurrency = new TTag();
			ctrls = new TCode();

			SetupEvents();
		}

		/// <summary>
		/// Deserialization path. It creates no holders and relies on base(info, context) for them.
		/// </summary>
		private AgreePattern(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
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
		public TInt ActionId
		{
			[DebuggerHidden()]
			get { return actionId; }
		}

		[BindableField()]
		public TInt No
		{
			[DebuggerHidden()]
			get { return no; }
		}

		[BindableField()]
		public TInt DebitKind
		{
			[DebuggerHidden()]
			get { return debitKind; }
		}

		[BindableField()]
		public TInt CreditKind
		{
			[DebuggerHidden()]
			get { return creditKind; }
		}

		[BindableField()]
		public TFlag DebitFlag
		{
			[DebuggerHidden()]
			get { return debitFlag; }
		}

		[BindableField()]
		public TFlag CreditFlag
		{
			[DebuggerHidden()]
			get { return creditFlag; }
		}

		[BindableField()]
		public TTag CurrencyTag
		{
			[DebuggerHidden()]
			get { return currencyTag; }
		}

		[BindableField()]
		public TFlag CurrencyFlag
		{
			[DebuggerHidden()]
			get { return currencyFlag; }
		}

		[BindableField()]
		public TMoney Amount
		{
			[DebuggerHidden()]
			get { return amount; }
		}

		[BindableField()]
		public TPercent Share
		{
			[DebuggerHidden()]
			get { return share; }
		}

		[BindableField()]
		public TInt BillKind
		{
			[DebuggerHidden()]
			get { return billKind; }
		}

		[BindableField()]
		public TInfo Purpose
		{
			[DebuggerHidden()]
			get { return purpose; }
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
		public TTag TreatyCurrency
		{
			[DebuggerHidden()]
			get { return treatyCurrency; }
		}

		[BindableField()]
		public TCode Ctrls
		{
			[DebuggerHidden()]
			get { return ctrls; }
		}

	#endregion BindableProperties

	#region Enums

		/// <summary>
		/// This is a plain enum, not a Flags enum, so 0 and 1 are whole values.
		/// default(DebitCreditFlags) is MainAmount because MainAmount is 0.
		/// </summary>
		public enum DebitCreditFlags
		{
			MainAmount						= 0,
			LinkAmount						= 1
		}

	#endregion Enums

	} // End of AgreePattern

} // End of Scrooge.Data
