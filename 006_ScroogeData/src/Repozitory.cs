/*
 * Carries four values, three TDate fields and one TCode, as a serialisable Entity. Unlike the
 * other entity types here, its properties have setters that replace the whole field object. After
 * an assignment, the property returns the caller's object instead of the one created by the
 * constructor.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    #region Repozitory

    [Serializable]
    public class Repozitory : Entity {
        private TDate dateFrom;
        private TDate dateInto;
        private TDate reportDate;
        private TCode fileCode;

        public Repozitory() {
            this.dateFrom = new TDate();
            this.dateInto = new TDate();
            this.reportDate = new TDate();
            this.fileCode = new TCode();

            this.SetupEvents();
        }

        /// <summary>
        /// Private deserialisation path: it forwards to Entity, skips the four allocations, and
        /// calls the empty hook.
        /// </summary>
        private Repozitory(SerializationInfo info, StreamingContext context): base(info, context) { this.SetupEvents(); }

        private void SetupEvents() {
        }

        /// <summary>
        /// The setter swaps the field reference itself, with no checks on the incoming value.
        /// </summary>
        public TDate DateFrom { get { return this.dateFrom; } set { this.dateFrom = value; } }

        public TDate DateInto { get { return this.dateInto; } set { this.dateInto = value; } }

        public TDate ReportDate { get { return this.reportDate; } set { this.reportDate = value; } }

        public TCode FileCode { get { return this.fileCode; } set { this.fileCode = value; } }
    }

    #endregion
}
