/*
 * Holds fifteen typed currency fields and checks four of them as values change. Both constructors
 * call SetupEvents, which hooks ValueChanging on RateFactor, RatePieces, MinShare and MaxShare.
 * Each check throws ArgumentOutOfRangeException to refuse a present value of zero or less, so the
 * field keeps its old value. SetupKeys names Id and Tag as the entity's keys. CurrencyFlags
 * supplies combinable bit values.
 */
using System;
using System.Runtime.Serialization;

using Lime.Data;


namespace Scrooge.Data
{
	[Serializable]
	public class Currency : Entity
	{
		#region Private fields

		protected TInt currencyId;
		protected TTag currencyTag;
		protected TCode currencyCode;
		protected TName currencyName;
		protected TFlag currencyFlag;
		protected TInt currencyRateFactor;
		protected TInt currencyRatePieces;
		protected TShare currencyMaxShare;
		protected TShare currencyMinShare;
		protected TInt currencyLabel;
		protected TDateTime currencyCreated;
		protected TDateTime currencyChanged;
		protected TStamp currencyStamp;
		protected TInt currencyCreatorId;
		protected TInt currencyChangerId;
		#endregion

		#region Constructors
		public Currency()
		{
			currencyId = new TInt();
			currencyTag = new TTag();
			currencyCode = new TCode();
			currencyName = new TName();
			currencyFlag = new TFlag();
			currencyRateFactor = new TInt();
			currencyRatePieces = new TInt();
			// MinShare is created before MaxShare; the order is not significant, since neither
			// depends on the other.
			currencyMinShare = new TShare();
			currencyMaxShare = new TShare();
			currencyLabel = new TInt();
			currencyCreated = new TDateTime();
			currencyChanged = new TDateTime();
			currencyStamp = new TStamp();
			currencyCreatorId = new TInt();
			currencyChangerId = new TInt();
			SetupEvents();
		}

		protected Currency(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region EventSetup and handling
		protected void SetupEvents()
		{
			// Hooks ValueChanging rather than a changed event, so a bad value is refused before it
			// is stored.
			currencyRateFactor.ValueChanging += checkRateFactor;
			currencyRatePieces.ValueChanging += checkRatePieces;
			currencyMinShare.ValueChanging += checkMinShare;
			currencyMaxShare.ValueChanging += checkMaxShare;
		}
		#endregion

		#region Entity members

		override protected void SetupKeys ()
		{
			// The strings must match the property names Id and Tag, since that is how the keys are
			// named to AddKey.
			AddKey("Id");
			AddKey("Tag");
		}

		#endregion

		#region Properties
		[BindableField]
		public TInt Id
        {
            get { return currencyId; }
        }

		[BindableField]
		public TTag Tag
        {
            get { return currencyTag; }
        }

		[BindableField]
		public TCode Code
        {
            get { return currencyCode; }
        }

		[BindableField]
		public TName Name
        {
            get { return currencyName; }
        }

		[BindableField]
		public TFlag Flag
        {
            get { return currencyFlag; }
        }

		[BindableField]
		public TInt RateFactor
        {
            get { return currencyRateFactor; }
        }

		[BindableField]
		public TInt RatePieces
        {
            get { return currencyRatePieces; }
        }

		[BindableField]
		public TShare MinShare
        {
            get { return currencyMinShare; }
        }

		[BindableField]
		public TShare MaxShare
        {
            get { return currencyMaxShare; }
        }

		[BindableField]
		public TInt Label
        {
            get { return currencyLabel; }
        }

		[BindableField]
		public TDateTime Created
        {
            get { return currencyCreated; }
        }

		[BindableField]
		public TDateTime Changed
        {
            get { return currencyChanged; }
        }

		[BindableField]
		public TStamp Stamp
        {
            get { return currencyStamp; }
        }

		[BindableField]
		public TInt CreatorId
        {
            get { return currencyCreatorId; }
        }

		[BindableField]
		public TInt ChangerId
        {
            get { return currencyChangerId; }
        }
		#endregion

		#region Checking methods

		protected void checkRateFactor(TFieldBase sender, ValueChangingEventArgs e)
		{
			// Rejects only a present value that converts to an int of zero or less: 0 or -5
			// throws, 1 passes.
			if (Convert.ToInt32(e.Value) <= 0 && e.IsPresent) 
				throw new ArgumentOutOfRangeException("RateFactor", e.Value, "Значение RateFactor должно быть больше нуля");
		}

		protected void checkRatePieces(TFieldBase sender, ValueChangingEventArgs e)
		{
			if (Convert.ToInt32(e.Value) <= 0 && e.IsPresent) 
				throw new ArgumentOutOfRangeException("RatePieces", e.Value, "Значение RatePieces должно быть больше нуля");
		}

		protected void checkMinShare(TFieldBase sender, ValueChangingEventArgs e)
		{
			// Same rule for decimals: 0.00 and -0.5 throw, 0.01 passes.
			if (Convert.ToDecimal(e.Value) <= 0 && e.IsPresent) 
				throw new ArgumentOutOfRangeException("MinShare", e.Value, "Значение MinShare должно быть больше нуля");
		}

		protected void checkMaxShare(TFieldBase sender, ValueChangingEventArgs e)
		{
			if (Convert.ToDecimal(e.Value) <= 0 && e.IsPresent) 
				throw new ArgumentOutOfRangeException("MaxShare", e.Value, "Значение MaxShare должно быть больше нуля");
		}
		#endregion

		#region Nested types

		/// <summary>
		/// Bit values: cfEMPUse 1, cfHard 2, cfBankUse 2&lt;&lt;1 = 4, cfBRCUse 4&lt;&lt;1 = 8, so
		/// they combine without overlap; for example, cfHard | cfBankUse = 6.
		/// </summary>
		[Flags]
		public enum CurrencyFlags:int
		{
            cfEMPUse = 1,
            cfHard= 2,
            cfBankUse = cfHard<<1,
            cfBRCUse = cfBankUse<<1,
		}
		#endregion
	}
}
