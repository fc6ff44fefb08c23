/*
 * OutClient is a sealed, serializable Entity describing a client record. Its fields hold a bank
 * code and type; the client's own code, state code and name; info text, a primary code and
 * purpose; division and paragraph numbers; a reserved flag and reserved info; creation and change
 * times with their user ids; and a stamp. The public constructor creates each field empty and then
 * calls SetupEvents, as the deserialization constructor also does. Properties are read-only, so
 * values are set through the returned field objects.
 */
namespace Scrooge.Data
{
	using System;
	using Lime.Data;
	
	#region OutClient

	[Serializable()]
	public sealed class OutClient : Entity
	{
		#region Scheme

		private TRowId id;
		private TCode bankCode;
		private TSmallInt bankType;
		private TCode code;
		private TCode stateCode;
		private TName name;
		private TInfo info;
		private TCode primaryCode;
		private TInfo purpose;
		private TInt division;
		private TInt paragraph;
		private TInt reservedFlag;
		private TInfo reservedInfo;
		private TDateTime created;
		private TDateTime changed;
		private TRowId creatorId;
		private TRowId changerId;
		private TStamp stamp;

		public OutClient()
		{
			id = new TRowId();
			bankCode = new TCode();
			bankType = new TSmallInt();
			code = new TCode();
			stateCode = new TCode();
			name = new TName();
			info = new TInfo();
			primaryCode = new TCode();
			purpose = new TInfo();
			division = new TInt();
			paragraph = new TInt();
			reservedFlag = new TInt();
			reservedInfo = new TInfo();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TRowId();
			changerId = new TRowId();
			stamp = new TStamp();

			// Runs after every field exists, so anything attached in SetupEvents can reach all of
			// them; its body is empty.
			SetupEvents();
		}

		private OutClient(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			:
			base(info, context)
		{
			// Creates no fields itself before running SetupEvents.
			SetupEvents();
		}

		private void SetupEvents()
		{
		}

		[BindableField]
		public TRowId Id
		{
			get { return id; }
		}

		[BindableField]
		public TCode BankCode
		{
			get { return bankCode; }
		}

		[BindableField]
		public TSmallInt BankType
		{
			get { return bankType; }
		}

		[BindableField]
		public TCode Code
		{
			get { return code; }
		}

		[BindableField]
		public TCode StateCode
		{
			get { return stateCode; }
		}

		[BindableField]
		public TName Name
		{
			get { return name; }
		}

		[BindableField]
		public TInfo Info
		{
			get { return info; }
		}

		[BindableField]
		public TCode PrimaryCode
		{
			get { return primaryCode; }
		}

		[BindableField]
		public TInfo Purpose
		{
			get { return purpose; }
		}

		[BindableField]
		public TInt Division
		{
			get { return division; }
		}

		[BindableField]
		public TInt Paragraph
		{
			get { return paragraph; }
		}

		[BindableField]
		public TInt ReservedFlag
		{
			get { return reservedFlag; }
		}

		[BindableField]
		public TInfo ReservedInfo
		{
			get { return reservedInfo; }
		}

		[BindableField]
		public TDateTime Created
		{
			get { return created; }
		}

		[BindableField]
		public TDateTime Changed
		{
			get { return changed; }
		}

		[BindableField]
		public TRowId CreatorId
		{
			get { return creatorId; }
		}

		[BindableField]
		public TRowId ChangerId
		{
			get { return changerId; }
		}

		[BindableField]
		public TStamp Stamp
		{
			get { return stamp; }
		}

		#endregion
	}

	#endregion
}
