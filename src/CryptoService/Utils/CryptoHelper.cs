/*
 * Decrypts hybrid-encrypted files. The constructor loads an RSA private key from PEM into
 * _privateKey. DecryptFile then uses that key to unwrap each file's AES key and decrypts the rest
 * of the file with that key and the stored IV. DecryptFile reports failures in its RetVal instead
 * of throwing.
 */
using System.Security.Cryptography;
using Dalveria.CryptoService.Object;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace Dalveria.CryptoService.Utils
{
    public class CryptoHelper
    {
        public RSACryptoServiceProvider _privateKey;

        /// <summary>
        /// privateKeyPem: PEM biçiminde RSA özel anahtarı (PKCS#1 veya PKCS#8).
        /// </summary>
        public CryptoHelper(string publicKey, string privateKeyPem)
        {
            var pem = new PemReader(new StringReader(privateKeyPem)).ReadObject();
            // A PKCS#1 PEM reads as a key pair, whose Private part is taken, while PKCS#8 reads as
            // the key itself; anything else fails this cast.
            var key = (RsaPrivateCrtKeyParameters)(pem is AsymmetricCipherKeyPair pair ? pair.Private : pem);
            _privateKey = new RSACryptoServiceProvider();
            _privateKey.ImportParameters(DotNetUtilities.ToRSAParameters(key));
        }

        /// <summary>
        /// [şifreli anahtar uzunluğu][IV uzunluğu][RSA ile şifrelenmiş AES anahtarı][IV][AES-CBC şifreli içerik]
        /// biçimindeki srcFolder/srcName+srcExt dosyasını çözer ve dstFolder/dstName+dstExt olarak yazar.
        /// </summary>
        public RetVal DecryptFile(string srcFolder, string srcName, string dstFolder, string dstName, string srcExt, string dstExt)
        {
            var retVal = new RetVal();
            try
            {
                var data = File.ReadAllBytes(Path.Combine(srcFolder, srcName + srcExt));
                // Lengths are read in this machine's byte order. Example: a 2048-bit key gives
                // keyLength 256 and a 16-byte IV gives ivLength 16, so content starts at 8 + 256 +
                // 16 = 280.
                int keyLength = BitConverter.ToInt32(data, 0);
                int ivLength = BitConverter.ToInt32(data, 4);
                // false selects PKCS#1 v1.5 padding.
                var key = _privateKey.Decrypt(data.Skip(8).Take(keyLength).ToArray(), false);
                var iv = data.Skip(8 + keyLength).Take(ivLength).ToArray();
                int offset = 8 + keyLength + ivLength;
                using (var aes = Aes.Create())
                using (var decryptor = aes.CreateDecryptor(key, iv))
                {
                    var dstPath = Path.Combine(dstFolder, dstName + dstExt);
                    // Aes defaults are CBC and PKCS7. The file is written only after all content
                    // decrypts, so a failure leaves no output file.
                    File.WriteAllBytes(dstPath, decryptor.TransformFinalBlock(data, offset, data.Length - offset));
                    retVal.Object = dstPath;
                }
            }
            catch (Exception ex)
            {
                retVal.IsSuccessful = false;
                retVal.Message = ex.Message;
                retVal.Description = ex.Message;
            }
            return retVal;
        }
    }
}
