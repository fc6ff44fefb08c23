// Plain stand-in for NokkWraper, the wrapper of the vendor crypto library of the key
// registration centre (ЦРК) and its certificate database (VegaDb). Only what the program calls.
namespace NokkWraper
{
    /// <summary>One certificate of the database: its owner and number.</summary>
    public class CrtInfo
    {
        public CrtInfo(string name, string userId, int crtNum)
        {
            Name = name;
            UserId = userId;
            CrtNum = crtNum;
        }

        /// <summary>Owner's name (what the certificate list shows).</summary>
        public string Name { get; private set; }
        /// <summary>Owner's user id (what a text is signed under).</summary>
        public string UserId { get; private set; }
        /// <summary>Certificate number.</summary>
        public int CrtNum { get; private set; }

        /// <summary>The secret the signatures of this certificate are computed with.</summary>
        internal string Secret { get; set; }

        public override string ToString() { return Name; }
    }
}
