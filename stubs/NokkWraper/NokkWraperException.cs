// Plain stand-in for NokkWraper, the wrapper of the vendor crypto library of the key
// registration centre (ЦРК) and its certificate database (VegaDb). Only what the program calls.
using System;

namespace NokkWraper
{
    /// <summary>Every failure of the crypto library: the message is meant for the user.</summary>
    [Serializable]
    public class NokkWraperException : Exception
    {
        public NokkWraperException(string message) : base(message) { }
        public NokkWraperException(string message, Exception inner) : base(message, inner) { }
        protected NokkWraperException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
