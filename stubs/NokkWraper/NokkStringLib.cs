// Plain stand-in for NokkWraper, the wrapper of the vendor crypto library of the key
// registration centre (ЦРК) and its certificate database (VegaDb). Only what the program calls.
//
// The database is the *.crt files in the VegaDb folder. A certificate file and a secret key
// file are "Field: value" text lines (UTF-8); see the README for both formats. A signature is
// an HMAC-SHA256, keyed with the certificate's secret, of the signer's user id, certificate
// number, date and the text, so a changed text no longer verifies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace NokkWraper
{
    /// <summary>The string calls of the crypto library: certificate database, secret keys,
    /// signing and checking texts.</summary>
    public class NokkStringLib
    {
        internal const string SignedMarker = "NOKK SIGNED TEXT";

        private readonly string dbFolder;
        private readonly List<CrtInfo> crts = new List<CrtInfo>();
        private readonly List<LoadedKey> keys = new List<LoadedKey>();

        private class LoadedKey
        {
            public string File;
            public CrtInfo Info;
        }

        /// <summary>Loads the certificate database kept in vegaDbFolder (its *.crt files).
        /// Throws NokkWraperException when there is none or it can't be read.</summary>
        public NokkStringLib(string vegaDbFolder)
        {
            dbFolder = vegaDbFolder;
            string folder = LocalPath(vegaDbFolder);
            if (!Directory.Exists(folder))
                throw new NokkWraperException("База сертификатов не найдена: " + vegaDbFolder);
            string[] files;
            try { files = Directory.GetFiles(folder, "*.crt"); }
            catch (Exception e) { throw new NokkWraperException("Не могу прочитать базу сертификатов " + vegaDbFolder + ": " + e.Message, e); }
            if (files.Length == 0)
                throw new NokkWraperException("База сертификатов пуста: " + vegaDbFolder);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string f in files)
                crts.Add(ReadCrt(f));
        }

        /// <summary>Path of the loaded secret key file, "" when none is loaded.</summary>
        public string CurrentSKey { get { return keys.Count == 0 ? "" : keys[keys.Count - 1].File; } }

        /// <summary>User id of the loaded secret key, "" when none is loaded.</summary>
        public string CurrentUserId { get { return keys.Count == 0 ? "" : keys[keys.Count - 1].Info.UserId; } }

        /// <summary>The certificates of the database, as CrtInfo.</summary>
        public ArrayList GetCrtInfoList()
        {
            return new ArrayList(crts);
        }

        /// <summary>Loads a secret key file with its password. A wrong password or an unreadable
        /// file throws, and the key loaded before stays.</summary>
        public void LoadKey(string keyFile, string password)
        {
            Dictionary<string, string> f = ReadFields(keyFile, "секретный ключ");
            CrtInfo info = ToCrt(f, keyFile);
            string digest = Need(f, "PasswordSha256", keyFile);
            if (!string.Equals(Hex(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password ?? ""))), digest.Trim(), StringComparison.OrdinalIgnoreCase))
                throw new NokkWraperException("Неверный пароль секретного ключа " + keyFile);
            keys.Add(new LoadedKey { File = keyFile, Info = info });
        }

        /// <summary>Unloads the key loaded last; the one loaded before it becomes current.</summary>
        public void UnloadLastKey()
        {
            if (keys.Count == 0)
                throw new NokkWraperException("Секретный ключ не загружен.");
            keys.RemoveAt(keys.Count - 1);
        }

        /// <summary>Signs text with the loaded key under userId's certificate. No key loaded, a key
        /// of another user, or no certificate of that key in the database throws.</summary>
        public string SignString(string text, string userId)
        {
            if (keys.Count == 0)
                throw new NokkWraperException("Секретный ключ не загружен.");
            CrtInfo key = keys[keys.Count - 1].Info;
            if (key.UserId != userId)
                throw new NokkWraperException("Загружен секретный ключ пользователя " + key.UserId + ", а не " + userId + ".");
            CrtInfo crt = Find(userId, key.CrtNum);
            if (crt == null)
                throw new NokkWraperException("Сертификат пользователя " + userId + " № " + key.CrtNum + " не найден в базе.");
            if (crt.Secret != key.Secret)
                throw new NokkWraperException("Секретный ключ не соответствует сертификату пользователя " + userId + ".");
            string date = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            string crtNum = key.CrtNum.ToString(CultureInfo.InvariantCulture);
            return SignedMarker + "\n"
                + "UserId: " + userId + "\n"
                + "CrtNum: " + crtNum + "\n"
                + "Date: " + date + "\n"
                + "Signature: " + Mac(key.Secret, userId, crtNum, date, text) + "\n"
                + "\n" + text;
        }

        /// <summary>The signature information of a signed text as XML:
        /// &lt;SignInfo&gt; with UserId, Name, CrtNum, Date, Valid (true/false), Message.
        /// A text that is not signed throws.</summary>
        public string GetSignInfo(string signedText)
        {
            Signed s = Check(signedText);
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
            {
                w.WriteStartElement("SignInfo");
                w.WriteElementString("UserId", s.UserId);
                w.WriteElementString("Name", s.Crt == null ? "" : s.Crt.Name);
                w.WriteElementString("CrtNum", s.CrtNum);
                w.WriteElementString("Date", s.Date);
                w.WriteElementString("Valid", s.Valid ? "true" : "false");
                w.WriteElementString("Message", s.Message);
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        /// <summary>The original text of a signed text; throws when the signature does not hold.</summary>
        public string UnsignString(string signedText)
        {
            Signed s = Check(signedText);
            if (!s.Valid)
                throw new NokkWraperException(s.Message);
            return s.Text;
        }

        // ---- used by NokkCrtManager ----

        internal string DbFolder { get { return dbFolder; } }

        internal CrtInfo Find(string userId, int crtNum)
        {
            return crts.Find(c => c.UserId == userId && c.CrtNum == crtNum);
        }

        internal void Add(CrtInfo crt) { crts.Add(crt); }

        internal static CrtInfo ReadCrt(string file)
        {
            return ToCrt(ReadFields(file, "сертификат"), file);
        }

        /// <summary>Backslash paths of the Windows program work here too.</summary>
        internal static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        // ---- files and signatures ----

        private class Signed
        {
            public string UserId = "", CrtNum = "", Date = "", Text = "", Message = "";
            public CrtInfo Crt;
            public bool Valid;
        }

        private Signed Check(string signedText)
        {
            if (signedText == null || !signedText.StartsWith(SignedMarker))
                throw new NokkWraperException("Текст не подписан.");
            Dictionary<string, string> f = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int pos = 0;
            while (true)
            {
                int nl = signedText.IndexOf('\n', pos);
                if (nl < 0)
                    throw new NokkWraperException("Подпись текста повреждена.");
                string line = signedText.Substring(pos, nl - pos).TrimEnd('\r');
                pos = nl + 1;
                if (line.Length == 0)
                    break;
                int colon = line.IndexOf(':');
                if (colon > 0)
                    f[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            Signed s = new Signed { Text = signedText.Substring(pos) };
            string mac;
            int num;
            if (!f.TryGetValue("UserId", out s.UserId) || !f.TryGetValue("CrtNum", out s.CrtNum)
                || !f.TryGetValue("Date", out s.Date) || !f.TryGetValue("Signature", out mac)
                || !int.TryParse(s.CrtNum, NumberStyles.Integer, CultureInfo.InvariantCulture, out num))
                throw new NokkWraperException("Подпись текста повреждена.");
            s.Crt = Find(s.UserId, num);
            if (s.Crt == null)
                s.Message = "Сертификат пользователя " + s.UserId + " № " + s.CrtNum + " не найден в базе. Подпись не проверена.";
            else if (!string.Equals(Mac(s.Crt.Secret, s.UserId, s.CrtNum, s.Date, s.Text), mac, StringComparison.OrdinalIgnoreCase))
                s.Message = "Подпись неверна: текст изменен после подписи.";
            else
            {
                s.Valid = true;
                s.Message = "Подпись верна.";
            }
            return s;
        }

        private static string Mac(string secret, string userId, string crtNum, string date, string text)
        {
            using (HMACSHA256 h = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
                return Hex(h.ComputeHash(Encoding.UTF8.GetBytes(userId + "\n" + crtNum + "\n" + date + "\n" + text)));
        }

        private static string Hex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>"Field: value" lines; blank lines and lines starting with # are skipped.</summary>
        private static Dictionary<string, string> ReadFields(string file, string what)
        {
            string[] lines;
            try { lines = File.ReadAllLines(LocalPath(file), Encoding.UTF8); }
            catch (Exception e) { throw new NokkWraperException("Не могу прочитать " + what + " " + file + ": " + e.Message, e); }
            Dictionary<string, string> f = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                int colon = line.IndexOf(':');
                if (colon <= 0)
                    throw new NokkWraperException("Неверная строка в файле " + file + ": " + line);
                f[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            return f;
        }

        private static CrtInfo ToCrt(Dictionary<string, string> f, string file)
        {
            int num;
            string crtNum = Need(f, "CrtNum", file);
            if (!int.TryParse(crtNum, NumberStyles.Integer, CultureInfo.InvariantCulture, out num))
                throw new NokkWraperException("Неверный номер сертификата в файле " + file + ": " + crtNum);
            return new CrtInfo(Need(f, "Name", file), Need(f, "UserId", file), num) { Secret = Need(f, "Secret", file) };
        }

        private static string Need(Dictionary<string, string> f, string field, string file)
        {
            string v;
            if (!f.TryGetValue(field, out v) || v.Length == 0)
                throw new NokkWraperException("В файле " + file + " нет поля " + field + ".");
            return v;
        }
    }
}
