/*
 * Loads an RSA key from the file named by the decrypt.keyfile app setting and converts strings to
 * Base64 RSA ciphertext and back, using UTF-8 for the text. Init must succeed before Encrypt or
 * Decrypt, because both use the provider that Init imports the key into. One shared instance is
 * exposed through Instance. Encrypt reports failure by returning null, while Decrypt logs the
 * error and rethrows it.
 */
using Logger;
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TextchatServer
{
    public class Crypt
    {
        RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
        byte[] m_Key;
        private static Logger.Logger log = new Logger.Logger(typeof(Crypt));
        private static Crypt _instance = new Crypt();
        public static Crypt Instance
        {
            get
            {
                return _instance;
            }
        }
        public Crypt()
        {
        }
        public bool Init()
        {
            try
            {
                // An absent setting makes ToString throw, and the catch below turns that into a
                // false return.
                var keyFile = ConfigurationManager.AppSettings["decrypt.keyfile"].ToString();
                using (FileStream FS = new FileStream(keyFile, FileMode.Open, FileAccess.Read))
                {
                    m_Key = new byte[FS.Length];
                    int count = FS.Read(m_Key, 0, (int)FS.Length);
                    if (count != (int)FS.Length)
                    {
                        log.Error("The complete key could not be read");
                        return false;
                    }
                    // The file is read as a CSP key blob, and Decrypt needs that blob to carry the
                    // private key.
                    RSA.ImportCspBlob(m_Key);
                }
            }
            catch (Exception ex)
            {
                log.Error("Could not load the key", ex);
                return false;
            }
            return true;
        }
        public string Encrypt(string valToEncrypt)
        {
            try
            {
                UTF8Encoding ByteConvertor = new UTF8Encoding();
                Byte[] PlainText = ByteConvertor.GetBytes(valToEncrypt);
                // Passing false selects PKCS#1 v1.5 padding, so the UTF-8 bytes must be at least
                // 11 bytes shorter than the key's modulus.
                Byte[] EncryptedText = RSA.Encrypt(PlainText, false);
                return Convert.ToBase64String(EncryptedText);
            }
            catch (Exception ex)
            {
                log.Error("Error in Encrypting", ex);
            }
            return null;
        }
        public string Decrypt(string valToDecrypt)
        {
            try
            {
                UTF8Encoding ByteConvertor = new UTF8Encoding();
                Byte[] EncryptedText = Convert.FromBase64String(valToDecrypt);
                Byte[] PlainText = RSA.Decrypt(EncryptedText, false);
                return ByteConvertor.GetString(PlainText);
            }
            catch (Exception ex)
            {
                log.Error("Error in Decrypting", ex);
                throw ex;
            }

        }
    }
}
