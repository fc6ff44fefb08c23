/*
 * Declares two serialisable types: a sealed TermsBase type with fifteen typed fields, and an
 * exception type derived from Lime.Exception. The fields include two TBinary128 values and one
 * TBinary16. The terms class follows the same construction order as the entity types: allocate
 * every field in the public constructor, call the empty SetupEvents, and expose each field through
 * a getter-only [BindableField] property. The exception type only forwards its constructor
 * arguments to the base class.
 */
using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data {
    #region GetCurrentFSertTerms

    /// <summary>
    /// Derives from TermsBase rather than Entity. Each property here is typed exactly as its field,
    /// so the TRowId columns stay TRowId for callers.
    /// </summary>
    [Serializable]
    public sealed class GetCurrentFSertTerms : TermsBase {
        private TRowId branchId;
        private TRowId keyType;
        private TCode userCode;
        private TRowId id;
        private TCode clientCode;
        private TDateTime registrTime;
        private TCode keyOwner;
        private TDateTime createdTime;
        private TCode keyId;
        private TInt fSert;
        private TCode shara;
        private TInt bits;
        private TBinary128 modulus;
        private TBinary128 exponent;
        private TBinary16 hash;

        /// <summary>
        /// Allocates all fifteen field objects, including the three fixed-width binary ones, before
        /// calling SetupEvents.
        /// </summary>
        public GetCurrentFSertTerms() {
            this.branchId = new TRowId();
            this.keyType = new TRowId();
            this.userCode = new TCode();
            this.id = new TRowId();
            this.clientCode = new TCode();
            this.registrTime = new TDateTime();
            this.keyOwner = new TCode();
            this.createdTime = new TDateTime();
            this.keyId = new TCode();
            this.fSert = new TInt();
            this.shara = new TCode();
            this.bits = new TInt();
            this.modulus = new TBinary128();
            this.exponent = new TBinary128();
            this.hash = new TBinary16();

            this.SetupEvents();
        }

        /// <summary>
        /// Deserialisation path: it forwards to TermsBase without the allocations above, then calls
        /// the same empty hook.
        /// </summary>
        private GetCurrentFSertTerms(SerializationInfo info, StreamingContext context): base(info, context) { this.SetupEvents(); }

        /// <summary>
        /// Empty; both constructors call it last.
        /// </summary>
        private void SetupEvents() {
        }
        #region Access methods

        [BindableField]
        public TRowId BranchId { get { return this.branchId; } }

        [BindableField]
        public TRowId KeyType { get { return this.keyType; } }

        [BindableField]
        public TCode UserCode { get { return this.userCode; } }

        [BindableField]
        public TRowId Id { get { return this.id; } }

        [BindableField]
        public TCode ClientCode { get { return this.clientCode; } }

        [BindableField]
        public TDateTime RegistrTime { get { return this.registrTime; } }

        [BindableField]
        public TCode KeyOwner { get { return this.keyOwner; } }

        [BindableField]
        public TDateTime CreatedTime { get { return this.createdTime; } }

        [BindableField]
        public TCode KeyId { get { return this.keyId; } }

        [BindableField]
        public TInt FSert { get { return this.fSert; } }

        [BindableField]
        public TCode Shara { get { return this.shara; } }

        [BindableField]
        public TInt Bits { get { return this.bits; } }

        [BindableField]
        public TBinary128 Modulus { get { return this.modulus; } }

        [BindableField]
        public TBinary128 Exponent { get { return this.exponent; } }

        [BindableField]
        public TBinary16 Hash { get { return this.hash; } }
        #endregion
    }

    #endregion

    #region ScroogeAuthenticationException

    [Serializable]
    public class ScroogeAuthenticationException : Lime.Exception {
        /// <summary>
        /// Private deserialisation constructor, used when a serialised instance is restored.
        /// Because it is private, a subclass cannot chain to it.
        /// </summary>
        private ScroogeAuthenticationException(SerializationInfo info, StreamingContext context): base(info, context) {
        }

        public ScroogeAuthenticationException() {
        }

        public ScroogeAuthenticationException(string message): base(message) {
        }

        /// <summary>
        /// Keeps the caller's exception as the inner exception, so the original cause travels with
        /// this one.
        /// </summary>
        public ScroogeAuthenticationException(string message, System.Exception innerException): base(message, innerException) {
        }
    }

    #endregion
}
