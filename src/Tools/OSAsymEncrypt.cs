/*
 * Encrypts a password with an RSA public key given as an XML string and writes the ciphertext
 * bytes to a file, with helpers to read a whole text file, read a whole binary file and create a
 * binary file. DoEncryptPassword writes through WriteFileContents, shows any failure in an error
 * dialog and then rethrows it.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace WelreVan.Tools
{
    public sealed class OSAsymEncrypt
    {
        private static String GetKeyInfoAsXml(String fileName)
        {
            // Null, empty and whitespace-only names are all rejected before any file is opened.
            if (String.IsNullOrEmpty(fileName) || String.IsNullOrWhiteSpace(fileName))
            {
                throw new Exception("Parameter ausserhalb der Spezifikation!");
            }
            String sKeyInfo = null;

            using (StreamReader streamReader = new StreamReader(fileName))
            {
                sKeyInfo = streamReader.ReadToEnd();
                streamReader.Close();
            }
            return sKeyInfo;
        }
        private static byte[] GetFileContents(string fileName)
        {
            FileInfo info = new FileInfo(fileName);
            byte[] buffer;

            using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
            {
                buffer = new byte[info.Length];
                reader.Read(buffer, 0, buffer.Length);
                reader.Close();
            }
            return buffer;
        }
        private static void WriteFileContents(string fileName, ref byte[] data)
        {
            // File.Create truncates an existing file, so an older key file is overwritten.
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(data);
                writer.Flush();
                writer.Close();
            }
        }
        public static Boolean DoEncryptPassword(string sPasswd, string sKeyFileName, string sXMLPublicKey)
        {
            String sPublicKeyFilename = Path.Combine(Application.StartupPath, "PubKey.xml");
            try
            {
                Encoding encoding = new UTF8Encoding();
                RSACryptoServiceProvider keyProvider = new RSACryptoServiceProvider();
                keyProvider.FromXmlString(sXMLPublicKey);
                RSACryptoServiceProvider offlineProvider = new RSACryptoServiceProvider();
                // Exporting with false copies only the public parameters, so this provider can
                // encrypt but not decrypt.
                offlineProvider.ImportParameters(keyProvider.ExportParameters(false));
                byte[] passwordBytes = encoding.GetBytes(sPasswd);
                // False selects PKCS#1 v1.5 padding; the UTF-8 input may then be at most the key
                // size in bytes minus 11, e.g. 245 bytes for a 2048-bit key, and longer passwords
                // make Encrypt throw.
                byte[] encrypted = offlineProvider.Encrypt(passwordBytes, false);
                WriteFileContents(sKeyFileName, ref encrypted);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Fehler in DoEncryptPassword", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The bare throw keeps the original stack trace, so the caller still gets the
                // exception after the dialog and true is never returned on failure.
                throw;
            }
        }
    }
}
