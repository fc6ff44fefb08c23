// Plain stand-in for NokkWraper, the wrapper of the vendor crypto library of the key
// registration centre (ЦРК) and its certificate database (VegaDb). Only what the program calls.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace NokkWraper
{
    /// <summary>Takes certificate files received from the key registration centre into the
    /// database and writes a receipt for each.</summary>
    public class NokkCrtManager
    {
        private readonly NokkStringLib lib;

        public NokkCrtManager(NokkStringLib lib)
        {
            if (lib == null)
                throw new NokkWraperException("Библиотека криптографии не загружена.");
            this.lib = lib;
        }

        /// <summary>True when folder holds *.crt files whose certificate (user id and number) is
        /// not yet in the database. A file that is not a certificate throws.</summary>
        public bool IsNewFiles(string folder)
        {
            foreach (string file in CrtFiles(folder))
            {
                CrtInfo c = NokkStringLib.ReadCrt(file);
                if (lib.Find(c.UserId, c.CrtNum) == null)
                    return true;
            }
            return false;
        }

        /// <summary>Copies every new certificate of crtFolder into the database (as
        /// &lt;UserId&gt;_&lt;CrtNum&gt;.crt) and writes its receipt &lt;UserId&gt;_&lt;CrtNum&gt;.rcp
        /// into rcpFolder.</summary>
        public void MailAllCrts(string crtFolder, string rcpFolder)
        {
            string rcp = NokkStringLib.LocalPath(rcpFolder);
            string db = NokkStringLib.LocalPath(lib.DbFolder);
            foreach (string file in CrtFiles(crtFolder))
            {
                CrtInfo c = NokkStringLib.ReadCrt(file);
                if (lib.Find(c.UserId, c.CrtNum) != null)
                    continue;
                string name = c.UserId + "_" + c.CrtNum.ToString(CultureInfo.InvariantCulture);
                foreach (char bad in Path.GetInvalidFileNameChars())
                    name = name.Replace(bad, '_');
                try
                {
                    File.Copy(file, Path.Combine(db, name + ".crt"), false);
                    Directory.CreateDirectory(rcp);
                    File.WriteAllText(Path.Combine(rcp, name + ".rcp"),
                        "Квитанция о приеме сертификата\n"
                        + "UserId: " + c.UserId + "\n"
                        + "Name: " + c.Name + "\n"
                        + "CrtNum: " + c.CrtNum.ToString(CultureInfo.InvariantCulture) + "\n"
                        + "File: " + Path.GetFileName(file) + "\n"
                        + "Date: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "\n",
                        new UTF8Encoding(false));
                }
                catch (Exception e)
                {
                    throw new NokkWraperException("Не могу принять сертификат " + file + ": " + e.Message, e);
                }
                lib.Add(c);
            }
        }

        private static string[] CrtFiles(string folder)
        {
            string f = NokkStringLib.LocalPath(folder);
            try
            {
                if (!Directory.Exists(f))
                    return new string[0];
                string[] files = Directory.GetFiles(f, "*.crt");
                Array.Sort(files, StringComparer.Ordinal);
                return files;
            }
            catch (Exception e)
            {
                throw new NokkWraperException("Не могу прочитать папку сертификатов " + folder + ": " + e.Message, e);
            }
        }
    }
}
