using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AutoMate
{
    /// <summary>
    /// Encrypts short strings with a password for storing them as text. The key is derived from
    /// Password; each Encrypt uses a new random IV, written in front of the cipher text, and the
    /// result is Base64. Decrypt reads back what Encrypt wrote with the same password and throws a
    /// CryptographicException or FormatException for anything else.
    /// </summary>
    public class Crypto
    {
        public enum CryptoTypes
        {
            encTypeTripleDES
        }

        // Fixed salt, so the same password always gives the same key.
        private static readonly byte[] SALT = Encoding.ASCII.GetBytes("AutoMate.Crypto");
        private string _password = string.Empty;

        /// <summary>
        /// Triple DES is the only type there is.
        /// </summary>
        public Crypto(CryptoTypes type)
        {
        }

        public string Password
        {
            get { return _password; }
            set { _password = value ?? string.Empty; }
        }

        public string Encrypt(string text)
        {
            using (SymmetricAlgorithm alg = CreateAlgorithm())
            {
                alg.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(alg.IV, 0, alg.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(text);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public string Decrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (SymmetricAlgorithm alg = CreateAlgorithm())
            {
                int ivLength = alg.BlockSize / 8;
                if (data.Length <= ivLength)
                    throw new CryptographicException("The text was not written by Crypto.Encrypt.");
                byte[] iv = new byte[ivLength];
                Array.Copy(data, iv, ivLength);
                alg.IV = iv;
                using (ICryptoTransform decryptor = alg.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private SymmetricAlgorithm CreateAlgorithm()
        {
            SymmetricAlgorithm alg = TripleDES.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(_password, SALT, 1000))
            {
                alg.Key = derive.GetBytes(alg.KeySize / 8);
            }
            alg.Mode = CipherMode.CBC;
            alg.Padding = PaddingMode.PKCS7;
            return alg;
        }
    }
}
