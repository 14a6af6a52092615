/*
 * Stores license details and saves them to, or loads them from, an encrypted file beside the
 * executable. Writing joins the fields into a colon-delimited string, encrypts it with TripleDES
 * under a key hashed from a built-in passphrase and writes it as Base64 text. Reading reverses
 * those steps and splits the text back into the properties. ReadLicenseFile does its work at most
 * once per instance, and LicenseFileValid calls it before checking the key version. HasDonated can
 * be true from the UserRef value alone, whatever flag was stored.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;

namespace MyGarage.General
{
    class License
    {
        private const string LicenseFileName = "MyGarage.lic";
        #region storage
        string ms_UserName = "";
        string ms_UserRef = "";
        string ms_Email = "";
        /// <summary>
        /// Defaults to "A", so LicenseString writes "A" first unless it is changed; ReadLicenseFile
        /// clears it before loading.
        /// </summary>
        string ms_KeyVersion = "A";
        int mi_NumCars;
        bool mb_HasDonated=false;
        /// <summary>
        /// ReadLicenseFile sets this after its first attempt, whether or not it succeeded, so later
        /// calls neither reread the file nor reset fields.
        /// </summary>
        bool mb_ReadFile = false;

        /// <summary>
        /// Holds the Base64 text read from the file and is exposed as RawLicense; it stays empty if
        /// the file was never read or could not be opened.
        /// </summary>
        string mstr_FileContents = "";
        public string UserName
        {
            get { return ms_UserName; }
            set { ms_UserName = value; }
        }
        public string UserRef
        {
            get { return ms_UserRef; }
            set { ms_UserRef = value; }
        }
        public string Email
        {
            get { return ms_Email; }
            set { ms_Email = value; }
        }
        public string KeyVersion
        {
            get { return ms_KeyVersion; }
            set { ms_KeyVersion = value; }
        }
        public int NumCars
        {
            get { return mi_NumCars; }
            set { mi_NumCars = value; }
        }
        public string RawLicense
        {
            get { return mstr_FileContents; }
        }
        public bool HasDonated
        { 
            get
            {
                try
                {
                    // Substring(1) skips the first character of UserRef and parses the rest, so
                    // "R100049" gives 100049, which is below 100050 and returns true.
                    int testNum = Convert.ToInt32(UserRef.Substring(1));
                    if (testNum < 100050)
                        return true;
                    else if (testNum == 100054)
                        return true;
                    else if (testNum == 1000156)
                        return true;
                }
                catch 
                {}

                // An empty or non-numeric UserRef throws inside the try and is ignored, so the
                // stored flag decides, as it also does for numbers outside the listed cases.
                return mb_HasDonated; 
            }
            set { mb_HasDonated = value; }
        }

        public bool LicenseFileValid
        {
            get 
            {
                ReadLicenseFile(); // only reads once
                // Because the read clears the key version first, this is true only if decryption
                // succeeded and the first decoded field was "A".
                if (ms_KeyVersion == "A")
                    return true;
                else
                    return false;
            }
        }
        #endregion

        /// <summary>
        /// Writes an encrypted license details file. Encryption using a well known key for obsfucation
        /// </summary>
        public void WriteLicenseFile()
        {
            // The file path is the executable's folder, the same path ReadLicenseFile opens;
            // CreateText replaces any existing file.
            string sPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + LicenseFileName;
            StreamWriter sr = File.CreateText(sPath);

            // LicenseString reads HasDonated through its getter, so a UserRef in the listed range
            // is saved with the flag "1".
            sr.Write(Encrypt(LicenseString));
            sr.Close();
        }
        /// <summary>
        /// Reads an encrypted license details file
        /// </summary>
        public void ReadLicenseFile()
        {
            if (mb_ReadFile == false)
            {
                string sPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + LicenseFileName;

                // Clearing it before the read means a failed open or decrypt cannot leave the
                // default "A" in place.
                ms_KeyVersion = ""; // if a detailed license not found, this will still be in DEMO mode

                try
                {
                    StreamReader sr = File.OpenText(sPath);
                    mstr_FileContents = sr.ReadToEnd();
                    sr.Close();

                    ExtractLicenseDetails();
                }
                catch (Exception e)
                {
                    // Any failure is only written to the console, including a missing file, bad
                    // Base64, a wrong key or too few fields. The object keeps whatever fields were
                    // set before the failure.
                    Console.WriteLine("Error reading license file: " + e.ToString());
                }
                mb_ReadFile = true;
            }
        }

        /// <summary>
        /// Encode the license details into a delimited unencrypted string
        /// the License class can do the encryption (and decryption) processes.
        /// </summary>
        private string LicenseString
        {
            get 
            {
                StringBuilder raw = new StringBuilder();
                // Produces text such as "A:R100:Name:mail:3:1". Values must not contain a colon,
                // because ExtractLicenseDetails splits on it and would shift every later field.
                raw.Append(KeyVersion + ":");
                raw.Append(UserRef + ":");
                raw.Append(UserName + ":");
                raw.Append(Email + ":");
                raw.Append(NumCars.ToString());
                if (HasDonated)
                    raw.Append(":1");
                else raw.Append(":0");
                return raw.ToString();
            }
        }
        /// <summary>
        /// Extracts details from the unencrypted license string
        /// </summary>
        private void ExtractLicenseDetails()
        {
            string decrypted = Decrypt(mstr_FileContents);
            string delimiter = ":";
            string[] fields = decrypted.Split(delimiter.ToCharArray());
            // upperLimit is the last index, so 4 means five fields. With fewer than four fields,
            // the indexing below throws and ReadLicenseFile catches it.
            int upperLimit = fields.GetUpperBound(0);

            KeyVersion = fields[0];
            UserRef = fields[1];
            UserName = fields[2];
            Email = fields[3];
            // Fields 4 and 5 are optional, so a four-field string leaves NumCars and HasDonated
            // unchanged. The "0" prefix turns an empty field into 0 and makes "3" into "03", which
            // parses to 3.
            if (upperLimit > 3)
                NumCars = Convert.ToInt32("0" + fields[4]);
            if (upperLimit > 4)
                HasDonated = (fields[5] == "1");
        }
        public static string Encrypt(string toEncrypt)
        {
            byte[] key;

            byte[] inputData = System.Text.Encoding.UTF8.GetBytes(toEncrypt);
            string password = "LICENSE_PASSPHRASE_PLACEHOLDER";

            MD5CryptoServiceProvider pc = new MD5CryptoServiceProvider();
            // The key is the 16-byte MD5 hash of the passphrase, which TripleDES takes as a
            // two-part key. Decrypt derives the same bytes, so both methods must keep the same
            // passphrase and hashing.
            key = pc.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            pc.Clear();

            TripleDESCryptoServiceProvider DESalg = new TripleDESCryptoServiceProvider();
            DESalg.Key = key;

            // Set the mode and the padding.
            DESalg.Mode = CipherMode.ECB;
            // The mode and padding here must match Decrypt, or decryption fails or returns wrong
            // text.
            DESalg.Padding = PaddingMode.PKCS7;
            ICryptoTransform DESEncrypt = DESalg.CreateEncryptor();

            // Do the transformation all at once.
            byte[] outData = DESEncrypt.TransformFinalBlock(inputData, 0, inputData.Length);

            // Clear the sensitive information from the symmetric algorithm.
            DESalg.Clear();


            // Base64 keeps the cipher bytes as plain text for the license file.
            return Convert.ToBase64String(outData, 0, outData.Length);
        }
        /// <summary>
        /// Decrypts the cipherText based on the built-in password string.
        /// </summary>
        public static string Decrypt(string cipherString)
        {
            byte[] key;
            // This throws FormatException if the text is not valid Base64; ReadLicenseFile catches
            // it.
            byte[] inputData = Convert.FromBase64String(cipherString);
            string password = "LICENSE_PASSPHRASE_PLACEHOLDER";

            MD5CryptoServiceProvider pc = new MD5CryptoServiceProvider();
            key = pc.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            pc.Clear();

            TripleDESCryptoServiceProvider DESalg = new TripleDESCryptoServiceProvider();
            DESalg.Key = key;
            
            // Set the mode and the padding.
            DESalg.Mode = CipherMode.ECB;
            DESalg.Padding = PaddingMode.PKCS7;
            ICryptoTransform DESDecrypt = DESalg.CreateDecryptor();

            // Do the transformation all at once.
            byte[] outData = DESDecrypt.TransformFinalBlock(inputData, 0, inputData.Length);

            // Clear the sensitive information from the symmetric algorithm.
            DESalg.Clear();



            // The bytes are read back as UTF-8, the same encoding Encrypt used.
            return System.Text.Encoding.UTF8.GetString(outData);
        }
    }
}
