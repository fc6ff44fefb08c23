/*
 * Holds a user's, branch's and client's values as typed field objects. Each value is a private
 * field created in the public constructor and exposed through a read-only BindableField property.
 * Since no property has a setter, callers change values through the returned field objects rather
 * than by replacing them.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	[Serializable]
	public sealed class UserInfoTerms : TermsBase
	{
		private TRowId userId;
		private TCode userCode;
		private TName userName;
		/// <summary>
		/// TFlag fields take an unsigned mask through their indexer: reading is true only when
		/// every bit of the mask is set, and writing sets or clears those bits.
		/// </summary>
		private TFlag actionFlag;
		private TFlag accessFlag;
		private TRowId branchId;
		private TRowId masterId;
        private TRowId clientId;
        private TCode clientCode;
		private TFlag branchKind;
		private TFlag branchMode;
		private TCode code;
		private TFlag viewFlag;
		
		public UserInfoTerms()
		{
			userId = new TRowId();
			userCode = new TCode();
			userName = new TName();
			actionFlag = new TFlag();
			accessFlag = new TFlag();
			branchId = new TRowId();
			masterId = new TRowId();
            clientId = new TRowId();
            clientCode = new TCode();
			branchKind = new TFlag();
			branchMode = new TFlag();
			code = new TCode();
			viewFlag = new TFlag();
			SetupEvents();
		}

		/// <summary>
		/// The serialization constructor hands the stream to the base and creates none of the
		/// fields itself.
		/// </summary>
		private UserInfoTerms(SerializationInfo info, StreamingContext context) : base (info, context)
		{
			SetupEvents();
		}

		private void SetupEvents()
		{
		}
		
		[BindableField]
		public TRowId UserId{ get { return userId; } }
		[BindableField]
		public TCode UserCode{ get { return userCode; } }
		[BindableField]
		public TName UserName{ get { return userName; } }
		[BindableField]
		public TFlag ActionFlag{ get { return actionFlag; } }
		[BindableField]
		public TFlag AccessFlag{ get { return accessFlag; } }
		[BindableField]
		public TRowId BranchId{ get { return branchId; } }
		[BindableField]
		public TRowId MasterId{ get { return masterId; } }
        [BindableField]
        public TRowId ClientId { get { return clientId; } } 
        [BindableField]
        public TCode ClientCode { get { return clientCode; } }
		[BindableField]
		public TFlag BranchKind{ get { return branchKind; } }
		[BindableField]
		public TFlag BranchMode{ get { return branchMode; } }
		[BindableField]
		public TCode Code{ get { return code; } }
		[BindableField]
		public TFlag ViewFlag{ get { return viewFlag; } }
    }
}
