// Stand-in for the device that writes encrypted logs into the log service's bucket (see Program.cs).
// Each file is [int32 LE length of the encrypted key][int32 LE length of the IV][AES key encrypted with
// the device's RSA public key, PKCS#1 v1.5][IV][AES-CBC ciphertext, PKCS7].
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Dalveria.LogClientApp.LocalObject;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Zstandard.Net;

namespace LogService
{
    public static class Device
    {
        /// <summary>
        /// Writes the day's logs of device <paramref name="name"/> into bucket/yyyy/NAME: one V2 part
        /// P_NAME_yyyyMMdd.txt.zst.enc per log file (its text, zstd-compressed, encrypted), and the V1 package
        /// NAME_yyyyMMdd.zip, which holds NAME_yyyyMMdd.sign (the SHA-256 of the inner zip) and the inner
        /// NAME_yyyyMMdd.zip with LOG.enc per log file (a zip of that log file, encrypted).
        /// </summary>
        public static void Seal(string dataFolder, string name, string day, string[] logFiles)
        {
            var products = JsonConvert.DeserializeObject<List<PData>>(File.ReadAllText(Path.Combine(dataFolder, "products.json")));
            var publicKey = products.Single(p => p.NAME == name).PUBLICKEY;
            var folder = Directory.CreateDirectory(Path.Combine(dataFolder, "bucket", day.Substring(0, 4), name.Replace(".", ""))).FullName;
            var baseName = name + "_" + day;
            var encrypted = new List<(string, byte[])>();
            for (int i = 0; i < logFiles.Length; i++)
            {
                var log = File.ReadAllBytes(logFiles[i]);
                var logName = Path.GetFileName(logFiles[i]);
                File.WriteAllBytes(Path.Combine(folder, (i + 1) + "_" + baseName + ".txt.zst.enc"), Encrypt(publicKey, Compress(log)));
                encrypted.Add((logName + ".enc", Encrypt(publicKey, Zip((logName, log)))));
            }
            var inner = Zip(encrypted.ToArray());
            var sign = BitConverter.ToString(SHA256.Create().ComputeHash(inner)).Replace("-", "").ToLowerInvariant();
            File.WriteAllBytes(Path.Combine(folder, baseName + ".zip"), Zip((baseName + ".sign", Encoding.ASCII.GetBytes(sign)), (baseName + ".zip", inner)));
        }

        private static byte[] Encrypt(string publicKeyPem, byte[] plain)
        {
            using (var rsa = new RSACryptoServiceProvider())
            using (var aes = Aes.Create())
            using (var output = new MemoryStream())
            using (var writer = new BinaryWriter(output))
            {
                rsa.ImportParameters(DotNetUtilities.ToRSAParameters((RsaKeyParameters)new PemReader(new StringReader(publicKeyPem)).ReadObject()));
                var key = rsa.Encrypt(aes.Key, false);
                writer.Write(key.Length);
                writer.Write(aes.IV.Length);
                writer.Write(key);
                writer.Write(aes.IV);
                writer.Write(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
                return output.ToArray();
            }
        }

        private static byte[] Compress(byte[] plain)
        {
            var output = new MemoryStream();
            using (var zstd = new ZstandardStream(output, CompressionMode.Compress))
            {
                zstd.Write(plain, 0, plain.Length);
            }
            return output.ToArray();
        }

        private static byte[] Zip(params (string Name, byte[] Data)[] entries)
        {
            var output = new MemoryStream();
            using (var zip = new ZipOutputStream(output))
            {
                foreach (var entry in entries)
                {
                    zip.PutNextEntry(new ZipEntry(entry.Name));
                    zip.Write(entry.Data, 0, entry.Data.Length);
                }
            }
            return output.ToArray();
        }
    }
}
