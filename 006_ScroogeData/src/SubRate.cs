/*
 * Holds one sealed serialisable Entity of eleven typed columns: Id, RateId, a Time integer, an
 * IniNum/IniDen pair, audit columns, a TTinyInt DeleteFlag and a stamp. Every field is allocated
 * by the public constructor. Each property is typed exactly as its field, so TRowId columns stay
 * TRowId, unlike in Rate. Nothing in the class reads DeleteFlag or filters on it.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    #region SubRate

    [Serializable]
    public sealed class SubRate : Entity {
        private TRowId id;
        private TRowId rateId;
        private TInt time;
        private TInt iniNum;
        private TInt iniDen;
        private TDateTime created;
        private TRowId creatorId;
        private TDateTime changed;
        private TRowId changerId;
        private TTinyInt deleteFlag;
        private TStamp stamp;

        /// <summary>
        /// Allocates all eleven field objects before SetupEvents runs, so every property returns an
        /// allocated field on a new instance.
        /// </summary>
        public SubRate() {
            this.id = new TRowId();
            this.rateId = new TRowId();
            this.time = new TInt();
            this.iniNum = new TInt();
            this.iniDen = new TInt();
            this.created = new TDateTime();
            this.creatorId = new TRowId();
            this.changed = new TDateTime();
            this.changerId = new TRowId();
            this.deleteFlag = new TTinyInt();
            this.stamp = new TStamp();

            this.SetupEvents();
        }

        /// <summary>
        /// Deserialisation path: it forwards to Entity, skips the allocations above, and calls the
        /// empty hook.
        /// </summary>
        private SubRate(SerializationInfo info, StreamingContext context): base(info, context) { this.SetupEvents(); }

        private void SetupEvents() {
        }

        #region Access methods

        [BindableField]
        public TRowId Id { get { return this.id; } }

        [BindableField]
        public TRowId RateId { get { return this.rateId; } }

        [BindableField]
        public TInt Time { get { return this.time; } }

        /// <summary>
        /// IniNum and IniDen are separate TInt objects; nothing here links the two values.
        /// </summary>
        [BindableField]
        public TInt IniNum { get { return this.iniNum; } }

        [BindableField]
        public TInt IniDen { get { return this.iniDen; } }

        [BindableField]
        public TDateTime Created { get { return this.created; } }

        [BindableField]
        public TRowId CreatorId { get { return this.creatorId; } }

        [BindableField]
        public TDateTime Changed { get { return this.changed; } }

        [BindableField]
        public TRowId ChangerId { get { return this.changerId; } }

        /// <summary>
        /// Exposed like any other column; nothing in the class treats it specially.
        /// </summary>
        [BindableField]
        public TTinyInt DeleteFlag { get { return this.deleteFlag; } }

        [BindableField]
        public TStamp Stamp { get { return this.stamp; } }
        #endregion
    }

    #endregion
}
