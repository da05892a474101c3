/*
 * Provides three small helpers for a Windows Forms program. One turns strings into Base64
 * ciphertext and back with a fixed key and IV, returning an empty string on any failure. One pairs
 * display text with an integer so list and combo boxes show the text while callers look items up
 * by number. One reads and writes INI files through Kernel32 profile calls, scoped to whichever
 * section was last passed to SelectSection.
 */
using System;
using System.Text;

namespace QuadeVik
{
    public class MDEncryption
    {
        /// <summary>
        /// Both constants are turned into bytes with ASCII, so their character counts are the IV
        /// and key lengths in bytes, and those lengths must suit the algorithm that Create returns.
        /// </summary>
        private const string RGBIV = "IV_PLACEHOLDER__";
        private const string KEY = "KEY_PLACEHOLDER_0123456789ABCDEF";

        static public string EncryptString(string text_)
        {
            try
            {
                // this would be the input, plaintext
                byte[] input = Encoding.UTF8.GetBytes(text_);

                //Act as interface to Encryption Algorithm.
                //Create(): Method returns an instance of an encryption algorithm .
                //                The default is RijndaelManaged
                System.Security.Cryptography.SymmetricAlgorithm sa = System.Security.Cryptography.SymmetricAlgorithm.Create();

                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // The stream runs in write mode, so the encryptor transforms bytes as they pass
                // into the MemoryStream.
                System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, sa.CreateEncryptor(Encoding.ASCII.GetBytes(KEY), Encoding.ASCII.GetBytes(RGBIV)), System.Security.Cryptography.CryptoStreamMode.Write);
                cs.Write(input, 0, input.Length);
                // Close flushes the final padded block into ms; reading ms before this would drop
                // the last block. ToArray still works on a closed MemoryStream.
                cs.Close();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                // Any failure, including a bad key length, ends here, so callers see an empty
                // string rather than an exception.
                return "";
            }
        }

        static public string DecryptString(string text_)
        {
            try
            {
                // this would be the input, ciphertext
                byte[] input = Convert.FromBase64String(text_);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.Security.Cryptography.SymmetricAlgorithm sa = System.Security.Cryptography.SymmetricAlgorithm.Create();
                System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, sa.CreateDecryptor(Encoding.ASCII.GetBytes(KEY), Encoding.ASCII.GetBytes(RGBIV)), System.Security.Cryptography.CryptoStreamMode.Write);
                cs.Write(input, 0, input.Length);
                cs.Close();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
            catch
            {
                return "";
            }
        }
    }

    public class MDStringTagItem
    {
        public string Text { get; set; }
        public int    Value { get; set; }

        public MDStringTagItem(string text_, int value_)
        {
            this.Text  = text_;
            this.Value = value_;
        }

        /// <summary>
        /// List and combo boxes call ToString to draw items, so they show Text while Value stays
        /// hidden.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>
        /// Returns the index of the first item whose Value matches, or -1 if none does; with
        /// duplicate values the later ones are never found.
        /// </summary>
        static public int FindItem(MDStringTagItem[] items_, int value_)
        {
            for (int i = 0; i < items_.Length; i++)
            {
                if (items_[i].Value == value_) { return i; }
            }
            return -1;
        }

        static public int FindItem(System.Windows.Forms.ComboBox.ObjectCollection items_, int value_)
        {
            for (int i = 0; i < items_.Count; i++)
            {
                // Every item in the collection must be an MDStringTagItem; any other object makes
                // the cast throw.
                if (((MDStringTagItem)items_[i]).Value == value_) { return i; }
            }
            return -1;
        }

        static public int FindItem(System.Windows.Forms.ListBox.ObjectCollection items_, int value_)
        {
            for (int i = 0; i < items_.Count; i++)
            {
                if (((MDStringTagItem)items_[i]).Value == value_) { return i; }
            }
            return -1;
        }
    }

    public class MDIniReader
    {
        private const int    szBUFFER = 32768;
        private string FileName = "";
        /// <summary>
        /// Set only by SelectSection and used by every read and write below, so SelectSection must
        /// be called first.
        /// </summary>
        private string Section;

        public MDIniReader(string fileName_)
        {
            this.FileName = fileName_;
        }

        public bool SelectSection(string section_)
        {
            // The section is stored even when it isn't found, so a later SetString can create it;
            // the return value only reports whether it exists.
            this.Section = section_;
            string[] A_Sections = GetSectionNames();
            for (int i = 0; i < A_Sections.Length; i++)
            {
                if (string.Compare(section_, A_Sections[i], true) == 0) { return true; }
            }
            return false;
        }

        public string[] GetSectionNames()
        {
            byte[] buffer   = new byte[MDIniReader.szBUFFER];
            MDIniReader.MDIniReaderUnmanaged.GetPrivateProfileSectionNames(buffer, MDIniReader.szBUFFER, FileName);
            // The API writes names split by single nulls and ended by a double null, and the rest
            // of the buffer stays zero. For example "A\0B\0\0…" trims to "A\0B" and splits to
            // ["A","B"]. An empty file gives a one-element array holding an empty string.
            return Encoding.ASCII.GetString(buffer).Trim('\0').Split('\0');
        }

        public int GetInt(string key_, int default_)
        {
            return MDIniReader.MDIniReaderUnmanaged.GetPrivateProfileInt(this.Section, key_, default_, this.FileName);
        }

        public double GetDouble(string key_, double default_)
        {
            StringBuilder sb = new StringBuilder(MDIniReader.szBUFFER);
            // The default goes in as text, so a missing key returns that text and it parses back
            // to default_. Parsing uses the current culture.
            MDIniReader.MDIniReaderUnmanaged.GetPrivateProfileString(this.Section, key_, default_.ToString(), sb, MDIniReader.szBUFFER, this.FileName);
            try
            {
                return double.Parse(sb.ToString());
            }
            catch (Exception)
            {
                return default_;
            }
        }

        public string GetString(string key_, string default_)
        {
            StringBuilder sb = new StringBuilder(MDIniReader.szBUFFER);
            // default_ must not be null, since ToString is called on it.
            MDIniReader.MDIniReaderUnmanaged.GetPrivateProfileString(this.Section, key_, default_.ToString(), sb, MDIniReader.szBUFFER, this.FileName);
            return sb.ToString();
        }

        public bool GetBool(string key_, bool default_)
        {
            StringBuilder sb = new StringBuilder(MDIniReader.szBUFFER);
            // bool.ToString gives "True" or "False", which match case-insensitively, so a missing
            // key yields default_; any other text also falls back to default_.
            MDIniReader.MDIniReaderUnmanaged.GetPrivateProfileString(this.Section, key_, default_.ToString(), sb, MDIniReader.szBUFFER, this.FileName);
            if (sb.ToString().ToUpper() == "TRUE")  { return true; }
            if (sb.ToString().ToUpper() == "FALSE") { return false; }
            return default_;
        }

        public int GetEnumeration(string key_, Type enumerator_, int default_)
        {
            StringBuilder sb = new StringBuilder(MDIniReader.szBUFFER);
            // The default goes in as its number, and Enum.Parse accepts numeric strings, so a
            // missing key maps back to default_. Names are matched case-sensitively, and a failed
            // parse returns default_.
            MDIniReader.MDIniReaderUnmanaged.GetPrivateProfileString(this.Section, key_, default_.ToString(), sb, MDIniReader.szBUFFER, this.FileName);
            try
            {
                return (int)Enum.Parse(enumerator_, sb.ToString());
            }
            catch (Exception)
            {
            }
            return default_;
        }

        public void SetString(string key_, string value_)
        {
            MDIniReader.MDIniReaderUnmanaged.WritePrivateProfileString(this.Section, key_, value_, this.FileName);
        }

        public bool DeleteKey(string key_)
        {
            // Passing a null value tells the API to delete the key; a nonzero result means
            // success.
            return MDIniReader.MDIniReaderUnmanaged.WritePrivateProfileString(this.Section, key_, null, this.FileName) != 0;
        }

        public bool DeleteSection()
        {
            // A null value removes the whole selected section.
            return MDIniReader.MDIniReaderUnmanaged.WritePrivateProfileSection(this.Section, null, this.FileName) != 0;
        }

        /// <summary>
        /// Calls here skip the runtime's unmanaged-code security stack walk.
        /// </summary>
        [System.Security.SuppressUnmanagedCodeSecurity]
        class MDIniReaderUnmanaged
        {
            /// <summary>
            /// Ansi marshalling converts the .NET strings to the system code page before each call.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("Kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
            public static extern int GetPrivateProfileInt(string section_, string key_, int default_, string fileName_);

            [System.Runtime.InteropServices.DllImport("Kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
            public static extern int GetPrivateProfileString(string section_, string key_      , string default_, StringBuilder retVal_, int size_, string fileName_);
            [System.Runtime.InteropServices.DllImport("Kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
            public static extern int WritePrivateProfileString(string section_, string key_, string value_, string fileName_);
            [System.Runtime.InteropServices.DllImport("Kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
            public static extern int GetPrivateProfileSectionNames(byte[] retVal_, int size_, string fileName_);
            [System.Runtime.InteropServices.DllImport("Kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
            public static extern int WritePrivateProfileSection(string section_, string value_, string fileName_);
        }
    }
}
