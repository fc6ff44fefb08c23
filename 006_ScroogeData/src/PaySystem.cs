/*
 * Holds one serialisable Entity with thirteen typed columns, each allocated by the public
 * constructor and exposed through a getter-only [BindableField] property. One column, Symbols, is
 * a fixed-width TBinary64. The class is not sealed, yet its deserialisation constructor and
 * SetupEvents are private. A subclass therefore can neither chain to that constructor nor reach
 * the hook.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    #region PaySystem

    [Serializable]
    public class PaySystem : Entity {
        protected TInt id;
        protected TSmallInt bankType;
        protected TCode code;
        protected TInt flag;
        protected TBinary64 symbols;
        protected TCode defFormat;
        protected TName name;
        protected TInfo info;
        protected TStamp stamp;
        protected TDateTime created;
        protected TDateTime changed;
        protected TInt creatorId;
        protected TInt changerId;

        /// <summary>
        /// Allocates all thirteen field objects before SetupEvents runs, so every property returns
        /// an allocated field on a freshly built instance.
        /// </summary>
        public PaySystem() {
            this.id = new TInt();
            this.bankType = new TSmallInt();
            this.code = new TCode();
            this.flag = new TInt();
            this.symbols = new TBinary64();
            this.defFormat = new TCode();
            this.name = new TName();
            this.info = new TInfo();
            this.stamp = new TStamp();
            this.created = new TDateTime();
            this.changed = new TDateTime();
            this.creatorId = new TInt();
            this.changerId = new TInt();

            this.SetupEvents();
        }

        /// <summary>
        /// Deserialisation path: it passes info and context to Entity, skips the allocations above,
        /// and still calls SetupEvents so both paths end with the hook.
        /// </summary>
        private PaySystem(SerializationInfo info, StreamingContext context): base(info, context) { this.SetupEvents(); }

        /// <summary>
        /// Empty; both constructors call it last.
        /// </summary>
        private void SetupEvents() {
        }

        #region Access methods

        [BindableField]
        public TInt Id { get { return this.id; } }

        [BindableField]
        public TSmallInt BankType { get { return this.bankType; } }

        [BindableField]
        public TCode Code { get { return this.code; } }

        [BindableField]
        public TInt Flag { get { return this.flag; } }

        [BindableField]
        public TBinary64 Symbols { get { return this.symbols; } }

        [BindableField]
        public TCode DefFormat { get { return this.defFormat; } }

        [BindableField]
        public TName Name { get { return this.name; } }

        [BindableField]
        public TInfo Info { get { return this.info; } }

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
