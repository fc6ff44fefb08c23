/*
 * Declares a serializable Entity record of nine typed field objects: an Id, an OwnerId, a No and
 * the creator, changer, status and stamp fields. Each is created in the public constructor and
 * exposed by a getter-only BindableField property. Both constructors end with SetupEvents.
 */
using System;
using Lime.Data;

namespace Scrooge.Data
{
	[Serializable]
	public sealed class TreatyAppHistory : Entity
	{
		public TreatyAppHistory()
		{
			id = new TInt();
			ownerId = new TInt();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			no = new TInt();
			status = new TTinyInt();
			stamp = new TStamp();
			SetupEvents();
		}
		
		/// <summary>
		/// Deserialization constructor; it creates no field objects before the SetupEvents call.
		/// </summary>
		private TreatyAppHistory(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context
		) : base(info, context) => SetupEvents();
		
		private TInt id;
		private TInt ownerId;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		private TInt no;
		private TTinyInt status;
		private TStamp stamp;
		

		/// <summary>
		/// Hook run last by both constructors.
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
		public TInt No { get { return no; } }
		
		[BindableField]
		public TTinyInt Status { get { return status; } }
		
		[BindableField]
		public TStamp Stamp { get { return stamp; } }
	}
}
