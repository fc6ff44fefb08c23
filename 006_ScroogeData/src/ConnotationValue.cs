/*
 * Holds thirteen typed field objects for one value: identity, owner, kind, code, amount, flag and
 * info, plus stamp, audit dates, creator and changer ids and a sign. Each is exposed as a
 * read-only BindableField property that returns the field object itself, so callers change values
 * through the field and not through a setter. The public constructor creates every field and then
 * calls SetupEvents, which is empty. The private deserializing constructor forwards to Entity and
 * creates no fields itself.
 */
using System;
using System.Runtime.Serialization;

using Lime.Data;


namespace Scrooge.Data
{
	[Serializable]
	public sealed class ConnotationValue : Entity
	{
		#region Private fields

		private TInt id;
		private TInt ownerId;
		private TInt kind;
		private TCode code;
		private TMoney amount;
		private TInt flag;
		private TInfo info;
		private TStamp stamp;
		private TDateTime created;
		private TDateTime changed;
		private TInt creatorId;
		private TInt changerId;
		private TSign signNBU;
		#endregion

		#region Constructors
		public ConnotationValue()
		{
			// Every field is created before SetupEvents runs, so handlers added there later would
			// find no null fields.
			id = new TInt();
			ownerId = new TInt();
			kind = new TInt();
			code = new TCode();
			amount = new TMoney();
			flag = new TInt();
			info = new TInfo();
			stamp = new TStamp();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TInt();
			changerId = new TInt();
			signNBU = new TSign();
			SetupEvents();
		}

		/// <summary>
		/// Creates none of the fields; any field values come only from what the Entity base
		/// restores.
		/// </summary>
		private ConnotationValue(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SetupEvents();
		}
		#endregion

	    #region EventSetup and handling
        // ReSharper disable UnusedParameter.Local, EmptyNamespace, EmptyConstructor, EmptyNamespace
        private void SetupEvents()
        {
        }
        // ReSharper restore UnusedParameter.Local, EmptyNamespace, EmptyConstructor, EmptyNamespace
	    #endregion

	    #region Properties
		[BindableField]
		public TInt Id
        {
            // Returns the shared field object, so edits made through it are kept by this entity.
            get { return id; }
        }

		[BindableField]
		public TInt OwnerId
        {
            get { return ownerId; }
        }

		[BindableField]
		public TInt Kind
        {
            get { return kind; }
        }

		[BindableField]
		public TCode Code
        {
            get { return code; }
        }

		[BindableField]
		public TMoney Amount
        {
            get { return amount; }
        }

		[BindableField]
		public TInt Flag
        {
            get { return flag; }
        }

		[BindableField]
		public TInfo Info
        {
            get { return info; }
        }

		[BindableField]
		public TStamp Stamp
        {
            get { return stamp; }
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
		public TInt CreatorId
        {
            get { return creatorId; }
        }

		[BindableField]
		public TInt ChangerId
        {
            get { return changerId; }
        }

	    [BindableField]
	    public TSign SignNBU
	    {
	        get { return signNBU; }
	    }
	    #endregion
	}
}
