/*
 * Declares a serializable Entity record with the same treaty, amount, link, code and name fields
 * as TreatyAmount plus an OwnerId, 18 typed field objects in all. Every field is created in the
 * public constructor and exposed through a getter-only BindableField property. Both constructors
 * end with the SetupEvents hook. Nothing in this class copies data in from a TreatyAmount.
 */
using System;
using Lime.Data;

namespace Scrooge.Data
{
	[Serializable]
	public sealed class TreatyAmountHistory : Entity
	{
		public TreatyAmountHistory()
		{
			id = new TInt();
			ownerId = new TInt();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			treatyId = new TInt();
			amountId = new TInt();
			kind = new TInt();
			agreeLinkId = new TInt();
			// Flag is created as TFlag and Purpose as TInfo, whereas TreatyAmount uses TInt and
			// TName for the same names, so values moved between the two records cross different
			// wrapper types.
			flag = new TFlag();
			bankCode = new TCode();
			code = new TCode();
			stateCode = new TCode();
			name = new TName();
			purpose = new TInfo();
			status = new TTinyInt();
			stamp = new TStamp();
			SetupEvents();
		}
		
		/// <summary>
		/// Deserialization constructor; it builds no field objects before calling SetupEvents.
		/// </summary>
		private TreatyAmountHistory(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context
		) : base(info, context) => SetupEvents();
		
		private TInt id;
		private TInt ownerId;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt treatyId;
		private TInt amountId;
		private TInt kind;
		private TInt agreeLinkId;
		private TFlag flag;
		private TCode bankCode;
		private TCode code;
		private TCode stateCode;
		private TName name;
		private TInfo purpose;
		private TTinyInt status;
		private TStamp stamp;
		

		/// <summary>
		/// Hook run last in both constructors.
		/// </summary>
		private void SetupEvents()
		{
		}
		
		[BindableField]
		public TInt Id { get { return id; } }
		
		[BindableField]
		public TInt OwnerId { get { return ownerId; } }
		
		[BindableField]
		public TInt CreatorId { get { return creatorId; } }
		
		[BindableField]
		public TDateTime Created { get { return created; } }
		
		[BindableField]
		public TInt ChangerId { get { return changerId; } }
		
		[BindableField]
		public TDateTime Changed { get { return changed; } }
		
		[BindableField]
		public TInt TreatyId { get { return treatyId; } }
		
		[BindableField]
		public TInt AmountId { get { return amountId; } }
		
		[BindableField]
		public TInt Kind { get { return kind; } }
		
		[BindableField]
		public TInt AgreeLinkId { get { return agreeLinkId; } }
		
		[BindableField]
		public TFlag Flag { get { return flag; } }
		
		[BindableField]
		public TCode BankCode { get { return bankCode; } }
		
		[BindableField]
		public TCode Code { get { return code; } }
		
		[BindableField]
		public TCode StateCode { get { return stateCode; } }
		
		[BindableField]
		public TName Name { get { return name; } }
		
		[BindableField]
		public TInfo Purpose { get { return purpose; } }
		
		[BindableField]
		public TTinyInt Status { get { return status; } }
		
		[BindableField]
		public TStamp Stamp { get { return stamp; } }
	}
}
