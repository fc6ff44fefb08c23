/*
 * Defines a serializable Entity record that holds a fixed set of typed value objects and exposes
 * each one through a getter-only property marked BindableField. The fields range from money,
 * percent and flag values to the creator, changer, status and stamp fields. The public constructor
 * creates every field object and then calls the SetupEvents hook. The deserialization constructor
 * passes the stream to the Entity base and then calls the same hook. The class has no logic of its
 * own and declares no key setup.
 */
using System;
using Lime.Data;

namespace Scrooge.Data
{
	[Serializable]
	public sealed class AgreeRule : Entity
	{
		public AgreeRule()
		{
			id = new TInt();
			agreeId = new TInt();
			currencyTag = new TTag();
			no = new TInt();
			share = new TPercent();
			amount = new TMoney();
			minValue = new TMoney();
			maxValue = new TMoney();
			type = new TFlag();
			kind = new TFlag();
			flag = new TFlag();
			startTime = new TInt();
			endTime = new TInt();
			minAmount = new TMoney();
			maxAmount = new TMoney();
			info = new TInfo();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			SetupEvents();
		}
		
		/// <summary>
		/// Has the signature .NET serialization uses to rebuild an ISerializable object. Unlike the
		/// public constructor, it creates none of the field objects itself and leaves them to
		/// whatever base(info, context) restores.
		/// </summary>
		private AgreeRule(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context
		) : base(info, context) => SetupEvents();
		
		private TInt id;
		private TInt agreeId;
		private TTag currencyTag;
		private TInt no;
		private TPercent share;
		private TMoney amount;
		private TMoney minValue;
		private TMoney maxValue;
		private TFlag type;
		private TFlag kind;
		private TFlag flag;
		private TInt startTime;
		private TInt endTime;
		private TMoney minAmount;
		private TMoney maxAmount;
		private TInfo info;
		private TTinyInt status;
		private TStamp stamp;
		private TInt creatorId;
		private TDateTime created;
		private TInt changerId;
		private TDateTime changed;
		

		/// <summary>
		/// Runs last in both constructors, so anything added here runs for newly built and
		/// deserialized objects alike.
		/// </summary>
		private void SetupEvents()
		{
		}
		
		/// <summary>
		/// No property has a setter, so the field objects created in the constructor cannot be
		/// swapped from outside the class.
		/// </summary>
		[BindableField]
		public TInt Id { get { return id; } }
		
		[BindableField]
		public TInt AgreeId { get { return agreeId; } }
		
		[BindableField]
		public TTag CurrencyTag { get { return currencyTag; } }
		
		[BindableField]
		public TInt No { get { return no; } }
		
		[BindableField]
		public TPercent Share { get { return share; } }
		
		[BindableField]
		public TMoney Amount { get { return amount; } }
		
		[BindableField]
		public TMoney MinValue { get { return minValue; } }
		
		[BindableField]
		public TMoney MaxValue { get { return maxValue; } }
		
		[BindableField]
		public TFlag Type { get { return type; } }
		
		[BindableField]
		public TFlag Kind { get { return kind; } }
		
		[BindableField]
		public TFlag Flag { get { return flag; } }
		
		[BindableField]
		public TInt StartTime { get { return startTime; } }
		
		[BindableField]
		public TInt EndTime { get { return endTime; } }
		
		[BindableField]
		public TMoney MinAmount { get { return minAmount; } }
		
		[BindableField]
		public TMoney MaxAmount { get { return maxAmount; } }
		
		[BindableField]
		public TInfo Info { get { return info; } }
		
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
