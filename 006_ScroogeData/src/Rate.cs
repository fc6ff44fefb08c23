/*
 * Holds one sealed serialisable Entity with sixteen typed columns. These are branch, day,
 * currency-tag and action columns, three Num/Den TInt pairs named Min, Max and Ini, and stamp and
 * audit columns. Nothing here ties the two halves of a pair together or relates the three pairs;
 * each field is read and written independently through its own object. Every field is allocated by
 * the public constructor and exposed through a getter-only [BindableField] property.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    #region Rate

    [Serializable]
    public sealed class Rate : Entity {
        private TRowId id;
        private TRowId branchId;
        /// <summary>
        /// Stored as TInt, unlike Created and Changed, which are TDateTime; callers receive the raw
        /// integer.
        /// </summary>
        private TInt dayDate;
        private TTag currencyTag;
        private TRowId actionId;
        private TInt minNum;
        private TInt minDen;
        private TInt maxNum;
        private TInt maxDen;
        private TInt iniNum;
        private TInt iniDen;
        private TStamp stamp;
        private TDateTime created;
        private TDateTime changed;
        private TRowId creatorId;
        private TRowId changerId;

        /// <summary>
        /// Allocates all sixteen field objects, then calls SetupEvents, so a new instance never has
        /// an unallocated column.
        /// </summary>
        public Rate() {
            this.id = new TRowId();
            this.branchId = new TRowId();
            this.dayDate = new TInt();
            this.currencyTag = new TTag();
            this.actionId = new TRowId();
            this.minNum = new TInt();
            this.minDen = new TInt();
            this.maxNum = new TInt();
            this.maxDen = new TInt();
            this.iniNum = new TInt();
            this.iniDen = new TInt();
            this.stamp = new TStamp();
            this.created = new TDateTime();
            this.changed = new TDateTime();
            this.creatorId = new TRowId();
            this.changerId = new TRowId();

            this.SetupEvents();
        }

        /// <summary>
        /// Deserialisation path: it forwards to Entity without the allocations above and then calls
        /// the same empty hook.
        /// </summary>
        private Rate(SerializationInfo info, StreamingContext context): base(info, context) { this.SetupEvents(); }

        private void SetupEvents() {
        }
        #region Access methods

        /// <summary>
        /// Id, BranchId, ActionId, CreatorId and ChangerId return TRowId fields through TInt-typed
        /// properties, which relies on TRowId being usable as a TInt.
        /// </summary>
        [BindableField]
        public TInt Id { get { return this.id; } }

        [BindableField]
        public TInt BranchId { get { return this.branchId; } }

        [BindableField]
        public TInt DayDate { get { return this.dayDate; } }

        [BindableField]
        public TTag CurrencyTag { get { return this.currencyTag; } }

        [BindableField]
        public TInt ActionId { get { return this.actionId; } }

        /// <summary>
        /// The six Num/Den properties each return a separate TInt, so updating one half of a pair
        /// leaves the other unchanged.
        /// </summary>
        [BindableField]
        public TInt MinNum { get { return this.minNum; } }

        [BindableField]
        public TInt MinDen { get { return this.minDen; } }

        [BindableField]
        public TInt MaxNum { get { return this.maxNum; } }

        [BindableField]
        public TInt MaxDen { get { return this.maxDen; } }

        [BindableField]
        public TInt IniNum { get { return this.iniNum; } }

        [BindableField]
        public TInt IniDen { get { return this.iniDen; } }

        [BindableField]
        public TStamp Stamp { get { return this.stamp; } }

        [BindableField]
        public TDateTime Created { get { return this.created; } }

        [BindableField]
        public TDateTime Changed { get { return this.changed; } }

        [BindableField]
        public TInt CreatorId { get { return this.creatorId; } }

        [BindableField]
        public TInt ChangerId { get { return this.changerId; } }
        #endregion
    }

    #endregion
}
