/*
 * Holds fifteen typed fields for a global parameter: ids for the record, owner, kind, creator and
 * changer, code, type flag and flag, amount, name, two info texts, stamp and audit dates. Each
 * field is exposed as a read-only BindableField property returning the field object.
 * TypeFlagValues lists the same ten names as the value kinds ConnotationSetItem maps to typed
 * fields. SetupEvents is empty and is called from both constructors.
 */
using System;
using System.Runtime.Serialization;

using Lime.Data;


namespace Scrooge.Data
{
	[Serializable]
	public sealed class GlobalParam : Entity
	{
		#region Nested types

		public enum TypeFlagValues
		{
			/// <summary>
			/// Numbering starts at 1 and the rest follow on: Money is 2 and Percent is 10, so 0,
			/// the enum's default, matches no name.
			/// </summary>
			Index = 1,
			Money,
			Date,
			Time,
			Code,
			Name,
			Info,
			Account,
			Tag,
			Percent,
		}
		#endregion


		#region Private fields
		private TRowId id;
		private TRowId ownerId;
		private TCode code;
		private TRowId kind;
		/// <summary>
		/// TypeFlag is a TFlag field; nothing in this class converts it to or from TypeFlagValues.
		/// </summary>
		private TFlag typeFlag;
		private TFlag flag;
		private TMoney amount;
		private TName name;
		private TInfo info;
		private TInfo addInfo;
		private TStamp stamp;
		private TDateTime created;
		private TDateTime changed;
		private TRowId creatorId;
		private TRowId changerId;
		#endregion

		#region Constructors
		public GlobalParam()
		{
			id = new TRowId();
			ownerId = new TRowId();
			code = new TCode();
			kind = new TRowId();
			typeFlag = new TFlag();
			flag = new TFlag();
			amount = new TMoney();
			name = new TName();
			info = new TInfo();
            // AddInfo is a second TInfo field, kept apart from Info.
            addInfo = new TInfo();
			stamp = new TStamp();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TRowId();
			changerId = new TRowId();
			SetupEvents();
		}

		private GlobalParam(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		    // SetupEvents runs after deserialization too, so any handlers later added there cover
		    // deserialized objects.
		    SetupEvents();
		}
		#endregion


		#region EventSetup and handling
		private void SetupEvents()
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
		public TRowId OwnerId
        {
            get { return ownerId; }
        }

        [BindableField]
        public TCode Code
        {
            get { return code; }
        }

		[BindableField]
		public TRowId Kind
        {
            get { return kind; }
        }

		[BindableField]
		public TFlag TypeFlag
        {
            get { return typeFlag; }
        }

		[BindableField]
		public TFlag Flag
        {
            get { return flag; }
        }

		[BindableField]
		public TMoney Amount
        {
            get { return amount; }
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
		public TInfo AddInfo
        {
            get { return addInfo; }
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
		public TRowId CreatorId
        {
            get { return creatorId; }
        }

		[BindableField]
		public TRowId ChangerId
        {
            get { return changerId; }
        }
		#endregion
	}
}
