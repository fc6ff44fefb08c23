/*
 * Declares three serialisable types that hold their columns as typed field objects and expose each
 * one through a getter-only property marked [BindableField]. ItemKind and Kind both derive from
 * Entity and carry the same eight columns. ItemKind is sealed and keeps its fields private. Kind
 * keeps them in protected fields so that LinkKind can extend it with two more. Each public
 * constructor allocates its own fields. The deserialisation constructors only pass info and
 * context to the base.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    #region ItemKind

    [Serializable]
    public sealed class ItemKind : Entity {
        private TInt id;
        private TCode code;
        private TName name;
        private TDateTime changed;
        private TInt changerId;
        private TDateTime created;
        private TInt creatorId;
        private TStamp stamp;

        /// <summary>
        /// Allocates all eight field objects before SetupEvents runs, so any handler later wired
        /// there can reach every property.
        /// </summary>
        public ItemKind() {
            this.id = new TInt();
            this.code = new TCode();
            this.name = new TName();
            this.changed = new TDateTime();
            this.changerId = new TInt();
            this.created = new TDateTime();
            this.creatorId = new TInt();
            this.stamp = new TStamp();

            this.SetupEvents();
        }

        /// <summary>
        /// Deserialisation path: it hands info and context to Entity and does not run the field
        /// allocation of the public constructor, then calls SetupEvents so both construction paths
        /// end with the same hook.
        /// </summary>
        private ItemKind(SerializationInfo info, StreamingContext context): base(info, context) { this.SetupEvents(); }

        /// <summary>
        /// Empty hook; both ItemKind constructors call it as their last step.
        /// </summary>
        private void SetupEvents() {
        }

        #region Access methods

        [BindableField]
        public TInt Id { get { return this.id; } }

        [BindableField]
        public TCode Code { get { return this.code; } }

        [BindableField]
        public TName Name { get { return this.name; } }

        [BindableField]
        public TDateTime Changed { get { return this.changed; } }

        [BindableField]
        public TInt ChangerId { get { return this.changerId; } }

        [BindableField]
        public TDateTime Created { get { return this.created; } }

        [BindableField]
        public TInt CreatorId { get { return this.creatorId; } }

        [BindableField]
        public TStamp Stamp { get { return this.stamp; } }
        #endregion
    }

    #endregion

    [Serializable]
    public class Kind : Entity {
        protected TInt id;
        protected TCode code;
        protected TName name;
        protected TStamp stamp;
        protected TDateTime changed;
        protected TInt changerId;
        protected TDateTime created;
        protected TInt creatorId;

        /// <summary>
        /// Unlike ItemKind, this calls no SetupEvents; a subclass constructor runs this body first,
        /// so these eight fields exist before the subclass adds its own.
        /// </summary>
        public Kind() {
            this.id = new TInt();
            this.code = new TCode();
            this.name = new TName();
            this.stamp = new TStamp();
            this.changed = new TDateTime();
            this.changerId = new TInt();
            this.created = new TDateTime();
            this.creatorId = new TInt();
        }

        /// <summary>
        /// Deserialisation path for Kind and its subclasses; it forwards to Entity and leaves the
        /// eight fields unallocated here.
        /// </summary>
        protected Kind(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #region Access methods
        [BindableField]
        public TInt Id { get { return this.id; } }

        [BindableField]
        public TCode Code { get { return this.code; } }

        [BindableField]
        public TName Name { get { return this.name; } }

        [BindableField]
        public TStamp Stamp { get { return this.stamp; } }

        [BindableField]
        public TDateTime Changed { get { return this.changed; } }

        [BindableField]
        public TInt ChangerId { get { return this.changerId; } }

        [BindableField]
        public TDateTime Created { get { return this.created; } }

        [BindableField]
        public TInt CreatorId { get { return this.creatorId; } }
        #endregion
    }

    #region LinkKind

    [Serializable]
    public class LinkKind : Kind {
        protected TInt itemKind;
        protected TCode procName;

        /// <summary>
        /// The Kind() base constructor runs before this body, so a new LinkKind ends up with all
        /// ten field objects allocated.
        /// </summary>
        public LinkKind() {
            this.itemKind = new TInt();
            this.procName = new TCode();
        }

        /// <summary>
        /// Chains to the protected Kind deserialisation constructor; neither level allocates fields
        /// on this path.
        /// </summary>
        protected LinkKind(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected void SetupEvents() {
        }


        #region Access methods

        [BindableField]
        public TInt ItemKind { get { return this.itemKind; } }

        [BindableField]
        public TCode ProcName { get { return this.procName; } }

        #endregion
    }

    #endregion
}
