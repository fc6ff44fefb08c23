/*
 * Pairs a static helper with a sealed serialisable Entity of fifteen typed columns.
 * RefferParamTypeTool maps a RefferParamTypeFlags value in two independent ways. One gives a fixed
 * mask string; the other gives the name of the RefferParam property (Flag, Amount, Info or Code)
 * that a value of that type belongs in. Both switches end in a default branch, so any flag not
 * listed, including a cast integer outside the enum, still gets an answer. RefferParam stores its
 * own type as a plain TInt, so a caller converts it before passing it to either lookup.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    /// <summary>
    /// A struct with only static members; callers use the methods directly and never need an
    /// instance.
    /// </summary>
    public struct RefferParamTypeTool {
        /// <summary>
        /// Returns one literal per listed flag and "C400" for anything else. For example, TTag
        /// gives "C4", TPercent gives "&lt;&lt;#.####", and an undefined value such as
        /// (RefferParamTypeFlags)999 falls to "C400".
        /// </summary>
        public static String GetMask(RefferParamTypeFlags type) {
            switch (type) {
                case RefferParamTypeFlags.TIndex: return "<<<<<<<<<#";
                case RefferParamTypeFlags.TDate: return "D10";
                case RefferParamTypeFlags.TTime: return "T";
                case RefferParamTypeFlags.TMoney: return "N27,2";
                case RefferParamTypeFlags.TName: return "C80";
                case RefferParamTypeFlags.TCode: return "C32";
                case RefferParamTypeFlags.TAccount: return "<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<";
                case RefferParamTypeFlags.TTag: return "C4";
                case RefferParamTypeFlags.TInfo: return "C240";
                case RefferParamTypeFlags.TPercent: return "<<#.####";
                default: return "C400";
            }
        }

        /// <summary>
        /// Groups flags into four buckets: TIndex, TDate and TTime give "Flag"; TMoney and TPercent
        /// give "Amount"; TName and TInfo give "Info"; everything else gives "Code", including
        /// TCode, TAccount, TTag and undefined values. Each result matches a RefferParam property
        /// name, so renaming one of those properties needs the matching literal changed here.
        /// Example: TAccount has its own mask in GetMask but shares "Code" here.
        /// </summary>
        public static String GetFieldNameByTypeFlag(RefferParamTypeFlags type) {
            switch (type) {
                case RefferParamTypeFlags.TIndex:
                case RefferParamTypeFlags.TDate:
                case RefferParamTypeFlags.TTime: {
                    return "Flag";
                }
                case RefferParamTypeFlags.TMoney:
                case RefferParamTypeFlags.TPercent: {
                    return "Amount";
                }
                case RefferParamTypeFlags.TName:
                case RefferParamTypeFlags.TInfo: {
                    return "Info";
                }
                default: {
                    return "Code";
                }
            }
        }
    }


    #region RefferParam

    [Serializable]
    public sealed class RefferParam : Entity {
        private TInt id;
        private TInt ownerId;
        private TCode code;
        private TInt kind;
        /// <summary>
        /// Held as TInt although the helper methods take RefferParamTypeFlags, so its value has to
        /// be cast before either lookup.
        /// </summary>
        private TInt typeFlag;
        private TInt flag;
        private TMoney amount;
        private TName name;
        private TInfo info;
        private TInfo addInfo;
        private TStamp stamp;
        private TDateTime created;
        private TDateTime changed;
        private TInt creatorId;
        private TInt changerId;

        /// <summary>
        /// Allocates all fifteen field objects before SetupEvents runs; Info and AddInfo are two
        /// separate TInfo objects.
        /// </summary>
        public RefferParam() {
            this.id = new TInt();
            this.ownerId = new TInt();
            this.code = new TCode();
            this.kind = new TInt();
            this.typeFlag = new TInt();
            this.flag = new TInt();
            this.amount = new TMoney();
            this.name = new TName();
            this.info = new TInfo();
            this.addInfo = new TInfo();
            this.stamp = new TStamp();
            this.created = new TDateTime();
            this.changed = new TDateTime();
            this.creatorId = new TInt();
            this.changerId = new TInt();

            this.SetupEvents();
        }

        /// <summary>
        /// Deserialisation path: it forwards to Entity, skips the allocations above, and then calls
        /// the empty hook.
        /// </summary>
        private RefferParam(SerializationInfo info, StreamingContext context): base(info, context) { this.SetupEvents(); }

        private void SetupEvents() {
        }
        #region Access methods

        [BindableField]
        public TInt Id { get { return this.id; } }

        [BindableField]
        public TInt OwnerId { get { return this.ownerId; } }

        [BindableField]
        public TCode Code { get { return this.code; } }

        [BindableField]
        public TInt Kind { get { return this.kind; } }

        [BindableField]
        public TInt TypeFlag { get { return this.typeFlag; } }

        [BindableField]
        public TInt Flag { get { return this.flag; } }

        [BindableField]
        public TMoney Amount { get { return this.amount; } }

        [BindableField]
        public TName Name { get { return this.name; } }

        [BindableField]
        public TInfo Info { get { return this.info; } }

        [BindableField]
        public TInfo AddInfo { get { return this.addInfo; } }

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
