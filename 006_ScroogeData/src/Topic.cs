/*
 * Holds one serialisable Entity of seventeen typed columns, and its SetupKeys override registers
 * Id as the key. The backing fields carry a topic prefix, while the [BindableField] properties do
 * not. Three nested enums give names to values: AccLevelValues and KindValues are plain sequences
 * starting at 0, and OpenFlags is a set of single bits. Kind, TypeFlag, OpenFlag and MasterKind
 * are TFlag fields, so callers convert between them and the enums themselves.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    [Serializable]
    public class Topic : Entity {

        /// <summary>
        /// Five consecutive values from 0 to 4, not flags, so compare by equality rather than by
        /// masking.
        /// </summary>
        public enum AccLevelValues {
            tfDefault           = 0,
            tfClass             = 1,
            tfGroup             = 2,
            tfDivision          = 3,
            tfTopic             = 4
        };

        /// <summary>
        /// Eight values from 0 to 7, not flags; the last four carry the Counter prefix. Compare by
        /// equality rather than by masking.
        /// </summary>
        public enum KindValues {
            tfNobalance         = 0,
            tfPassive           = 1,
            tfActive            = 2,
            tfActivePassive     = 3,
            tfСounterNobalance  = 4,
            tfCounterActive     = 5,
            tfCounterPassive    = 6,
            tfCounterActivePassive = 7
        };

        /// <summary>
        /// Four single-bit values with no zero member, so a value with no flags set is plain 0.
        /// Example: tfExternalUse | tfInternalUse = 0x2 | 0x4 = 0x6.
        /// </summary>
        [FlagsAttribute]
        public enum OpenFlags {
            tfOutOfDate         = 0x0001,
            tfExternalUse       = 0x0002,
            tfInternalUse       = 0x0004,
            tfOpenDisabled      = 0x0008
        };

        protected TInt topicId;
        protected TInt topicMasterId;
        protected TCode topicCode;
        protected TInt topicAccLevel;
        protected TFlag topicKind;
        protected TFlag topicTypeFlag;
        protected TName topicName;
        protected TInfo topicInfo;
        protected TStamp topicStamp;
        protected TFlag topicOpenFlag;
        protected TDateTime topicCreated;
        protected TDateTime topicChanged;
        protected TInt topicCreatorId;
        protected TInt topicChangerId;
        protected TDate topicOpened;
        protected TDate topicClosed;
        protected TFlag topicMasterKind;

        /// <summary>
        /// This type defines no SetupEvents. All fields are still created here.
        /// </summary>
        public Topic() {
            // Key registration is left to SetupKeys; this body only allocates the seventeen field
            // objects.
            this.topicId = new TInt();
            this.topicMasterId = new TInt();
            this.topicCode = new TCode();
            this.topicAccLevel = new TInt();
            this.topicKind = new TFlag();
            this.topicTypeFlag = new TFlag();
            this.topicName = new TName();
            this.topicInfo = new TInfo();
            this.topicStamp = new TStamp();
            this.topicOpenFlag = new TFlag();
            this.topicCreated = new TDateTime();
            this.topicChanged = new TDateTime();
            this.topicCreatorId = new TInt();
            this.topicChangerId = new TInt();
            this.topicOpened = new TDate();
            this.topicClosed = new TDate();
            this.topicMasterKind = new TFlag();
        }

        /// <summary>
        /// Deserialisation path: it forwards to Entity and allocates nothing here.
        /// </summary>
        protected Topic(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// The string "Id" matches the public property name, not the field name topicId, so
        /// renaming the property needs this literal changed too.
        /// </summary>
        protected override void SetupKeys() {
            this.AddKey("Id");
        }

        #region Access Methods

        /// <summary>
        /// The property names drop the topic prefix of their fields: Id reads topicId, MasterId
        /// reads topicMasterId, and so on down to MasterKind.
        /// </summary>
        [BindableField]
        public TInt Id { get { return this.topicId; } }

        [BindableField]
        public TInt MasterId { get { return this.topicMasterId; } }

        [BindableField]
        public TCode Code { get { return this.topicCode; } }

        [BindableField]
        public TInt AccLevel { get { return this.topicAccLevel; } }

        [BindableField]
        public TFlag Kind { get { return this.topicKind; } }

        [BindableField]
        public TFlag TypeFlag { get { return this.topicTypeFlag; } }

        [BindableField]
        public TName Name { get { return this.topicName; } }

        [BindableField]
        public TInfo Info { get { return this.topicInfo; } }

        [BindableField]
        public TStamp Stamp { get { return this.topicStamp; } }

        [BindableField]
        public TFlag OpenFlag { get { return this.topicOpenFlag; } }

        [BindableField]
        public TDateTime Created { get { return this.topicCreated; } }

        [BindableField]
        public TDateTime Changed { get { return this.topicChanged; } }

        [BindableField]
        public TInt CreatorId { get { return this.topicCreatorId; } }

        [BindableField]
        public TInt ChangerId { get { return this.topicChangerId; } }

        [BindableField]
        public TDate Opened { get { return this.topicOpened; } }

        [BindableField]
        public TDate Closed { get { return this.topicClosed; } }

        [BindableField]
        public TFlag MasterKind { get { return this.topicMasterKind; } }
        #endregion
    }
}
