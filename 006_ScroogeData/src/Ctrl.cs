/*
 * Holds eleven typed fields for a control record: ids for the record, its master, changer and
 * creator, plus flag, tag, name, stamp, change and creation dates, and a code list. The fields are
 * protected so subtypes such as CtlDoc share them. Each field is exposed as a read-only
 * BindableField property returning the field object. Unlike sibling entities, this one has no
 * SetupEvents and declares no keys.
 */
using System;
using System.Runtime.Serialization;

using Lime.Data;
using Lime.Diagnostics;


namespace Scrooge.Data
{
	[Serializable]
	public class Ctrl : Entity
	{
		#region Private fields
		protected TRowId id;
		protected TRowId masterId;
		protected TInt flag;
		protected TTag tag;
		protected TName name;
		protected TStamp stamp;
		protected TDateTime changed;
		protected TRowId changerId;
		protected TDateTime created;
		protected TRowId creatorId;
		protected TCode ctrls;
		#endregion


		#region Constructors

		public Ctrl()
		{
			// The public constructor is the only place the fields are created; subtypes get them
			// by chaining to it.
			id = new TRowId();
			masterId = new TRowId();
			flag = new TInt();
			tag = new TTag();
			name = new TName();
			stamp = new TStamp();
			changed = new TDateTime();
			changerId = new TRowId();
			created = new TDateTime();
			creatorId = new TRowId();
			ctrls = new TCode();
		}

		/// <summary>
		/// No event setup runs after deserialization.
		/// </summary>
		protected Ctrl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion


		#region Properties
		[BindableField]
		public TRowId Id
        {
            get { return id; }
        }

		[BindableField]
		public TRowId MasterId
        {
            get { return masterId; }
        }

		[BindableField]
		public TInt Flag
        {
            get { return flag; }
        }

		[BindableField]
		public TTag Tag
        {
            get { return tag; }
        }

		[BindableField]
		public TName Name
        {
            get { return name; }
        }

		[BindableField]
		public TStamp Stamp
        {
            get { return stamp; }
        }

		[BindableField]
		public TDateTime Changed
        {
            get { return changed; }
        }

		[BindableField]
		public TRowId ChangerId
        {
            get { return changerId; }
        }
		[BindableField]
		public TDateTime Created
        {
            get { return created; }
        }

		[BindableField]
		public TRowId CreatorId
        {
            get { return creatorId; }
        }

		[BindableField]
		public TCode Ctrls
        {
            get { return ctrls; }
        }
		#endregion
	}
}
