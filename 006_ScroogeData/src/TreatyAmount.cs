/*
 * Declares a serializable Entity record of 17 typed field objects. It refers by integer ids to a
 * treaty, an amount and an agreement link, and carries three codes, a name and a purpose alongside
 * the creator, changer, status and stamp fields. The public constructor builds every field and
 * then calls SetupEvents. The deserialization constructor delegates to the Entity base and calls
 * the same hook.
 */
using System;
using Lime.Data;

namespace Scrooge.Data
{
	[Serializable]
	public sealed class TreatyAmount : Entity
	{
		public TreatyAmount()
		{
			id = new TInt();
			treatyId = new TInt();
			amountId = new TInt();
			kind = new TInt();
			agreeLinkId = new TInt();
			flag = new TInt();
			bankCode = new TCode();
			code = new TCode();
			stateCode = new TCode();
			name = new TName();
			purpose = new TName();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			SetupEvents();
		}
		
		/// <summary>
		/// Builds no field objects itself before calling SetupEvents.
		/// </summary>
		private TreatyAmount(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context
		) : base(info, context) => SetupEvents();
		
		private TInt id;
		private TInt treatyId;
		private TInt amountId;
		private TInt kind;
		private TInt agreeLinkId;
		private TTinyInt status;
		private TInt flag;
		private TCode bankCode;
		private TCode code;
		private TCode stateCode;
		private TName name;
		private TName purpose;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		

		/// <summary>
		/// Hook run last by both constructors.
		/// </summary>
		private void SetupEvents()
		{
		}
		
		[BindableField]
		public TInt Id { get { return id; } }
		
		[BindableField]
		public TInt TreatyId { get { return treatyId; } }
		
		[BindableField]
		public TInt AmountId { get { return amountId; } }
		
		[BindableField]
		public TInt Kind { get { return kind; } }
		
		[BindableField]
		public TInt AgreeLinkId { get { return agreeLinkId; } }
		
		/// <summary>
		/// Flag is a TInt in this record, while TreatyAmountHistory keeps the same-named field as
		/// TFlag and its Purpose as TInfo rather than TName.
		/// </summary>
		[BindableField]
		public TInt Flag { get { return flag; } }
		
		[BindableField]
		public TCode BankCode { get { return bankCode; } }
		
		[BindableField]
		public TCode Code { get { return code; } }
		
		[BindableField]
		public TCode StateCode { get { return stateCode; } }
		
		[BindableField]
		public TName Name { get { return name; } }
		
		[BindableField]
		public TName Purpose { get { return purpose; } }
		
		[BindableField]
		public TTinyInt Status { get { return status; } }
		
		[BindableField]
		public TStamp Stamp { get { return stamp; } }
		
		[BindableField]
		public TInt CreatorId { get { return creatorId; } }
		
		[BindableField]
		public TDateTime Created { get { return created; } }
		
		[BindableField]
		public TInt ChangerId { get { return changerId; } }
		
		[BindableField]
		public TDateTime Changed { get { return changed; } }
	}
}
