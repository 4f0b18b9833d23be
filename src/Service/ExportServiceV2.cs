/*
 * Decrypts and decompresses one log file straight into a text file in the destination folder.
 * BeginExport reads the private key text and uses it to decrypt the AES key stored in the source
 * file's header. It then streams the rest of the file through AES decryption and Zstandard
 * decompression into the target file. The target name comes from the source file name, and an
 * existing target is appended to. Failures are caught and reported in RetVal.Description.
 */
using Dalveria.CryptoService.Object;
using Dalveria.CryptoService.Utils;
using Dalveria.LogClientApp.Enums;
using System.Data;
using System.IO.Compression;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using Zstandard.Net;

namespace Dalveria.LogClientApp.Service
{
    public class ExportServiceV2
    {
        static DataTable ResultsData = new DataTable();
        private readonly string _sourceFile;
        private readonly string _privateKeyFile;
        private readonly string _destinationFolder;
        private readonly ExportType _exportType;

        private IProgress<int> _progress;
        private FormControls _formControls;
        private DialogResult dialogResult;

        public ExportServiceV2(string sourceFile, string privateKeyFile, string destinationFolder, ExportType exportType, IProgress<int> progress, FormControls formControls)
        {
            _sourceFile = sourceFile;
            _privateKeyFile = privateKeyFile;
            _destinationFolder = destinationFolder;
            _exportType = exportType;
            _progress = progress;
            _formControls = formControls;
        }

        public async Task<RetVal> BeginExport(IProgress<int> progress)
        {
            RetVal retVal = await GetPrivateKeyString();
            if (retVal.IsSuccessful)
            {
                try
                {
                    var privateKey = retVal.Object.ToString();
                    _progress.Report(0);
                    CryptoHelper cryptoHelper = new CryptoHelper(string.Empty, privateKey);

                    // Only key and IV are supplied, so decryption uses the Aes defaults of CBC
                    // mode and PKCS7 padding.
                    var aes = Aes.Create();
                    byte[] encKeyLengthBytes = new byte[4];
                    byte[] encIVLengthBytes = new byte[4];

                    using (FileStream fileReadStream = new FileStream(_sourceFile, FileMode.Open))
                    {
                        // Header layout: a key length at offset 0, an IV length at offset 4, then
                        // the encrypted key, then the IV. For example, keyLength 512 and ivLength
                        // 16 give headerLength 536.
                        fileReadStream.Seek(0, SeekOrigin.Begin);
                        fileReadStream.Read(encKeyLengthBytes, 0, 3);
                        fileReadStream.Seek(4, SeekOrigin.Begin);
                        fileReadStream.Read(encIVLengthBytes, 0, 3);

                        int keyLength = BitConverter.ToInt32(encKeyLengthBytes, 0);
                        int ivLength = BitConverter.ToInt32(encIVLengthBytes, 0);
                        int headerLength = keyLength + ivLength + 8;
                        byte[] encryptedKey = new byte[keyLength];
                        byte[] iv = new byte[ivLength];
                        fileReadStream.Seek(8, SeekOrigin.Begin);
                        fileReadStream.Read(encryptedKey, 0, keyLength);
                        fileReadStream.Seek(8 + keyLength, SeekOrigin.Begin);
                        fileReadStream.Read(iv, 0, ivLength);

                        // The encrypted AES key is opened with the private key held by
                        // CryptoHelper. Any exception here ends in the catch as a failed result.
                        byte[] key = cryptoHelper._privateKey.Decrypt(encryptedKey, false);

                        var decryptor = aes.CreateDecryptor(key, iv);

                        // Ciphertext starts right after the header. Disposing the CryptoStream
                        // chain also closes the file stream beneath it.
                        fileReadStream.Seek(headerLength, SeekOrigin.Begin);
                        using (CryptoStream crypto = new CryptoStream(fileReadStream, decryptor, CryptoStreamMode.Read))
                        {

                            using (ZstandardStream deCompressStream = new ZstandardStream(crypto, CompressionMode.Decompress))
                            {
                                // Only reader.BaseStream, the decompression stream, is copied. The
                                // bytes are written as they are, with no text decoding.
                                using (var reader = new StreamReader(deCompressStream))
                                {
                                    // For example, a_b_c.txt.zst.enc strips to a_b_c and splits
                                    // into a, b and c, giving the target b_c.txt. A name with
                                    // fewer than three parts throws, and the run ends as a failed
                                    // result.
                                    string[] fileNameParse = Path.GetFileName(_sourceFile).Replace(".txt.zst.enc", "").Split("_");

                                    string targetFileName = fileNameParse[1] + "_" + fileNameParse[2] + ".txt";

                                    string targetFilePath = Path.Combine(_destinationFolder, targetFileName);
                                    // An existing target is appended to. Sources whose second and
                                    // third name parts match end up in one file, and opening the
                                    // same source twice duplicates its content.
                                    if (!File.Exists(targetFilePath))
                                    {
                                        _formControls.ProgressResult.Text = "Dosya açılıyor...";

                                        using (FileStream fsWriter = new FileStream(targetFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite, 16384))
                                        {
                                            await reader.BaseStream.CopyToAsync(fsWriter);
                                        }

                                    }
                                    else
                                    {
                                        _formControls.ProgressResult.Text = "Dosya açılıyor...";

                                        using (FileStream fsWriter = new FileStream(targetFilePath, FileMode.Append, FileAccess.Write, FileShare.Read, 16384))
                                        {
                                            await reader.BaseStream.CopyToAsync(fsWriter);
                                        }
                                    }
                                }
                            }
                        }
                    }


                }
                catch (Exception ex)
                {
                    retVal.IsSuccessful = false;
                    retVal.Description = ex.Message;
                }
            }
            else
            {
                retVal.IsSuccessful = false;
                retVal.Description = "Özel Anahtara ulaşılamadı!";
            }

            return retVal;
        }

        /// <summary>
        /// Reads the whole key file as text. A read error gives IsSuccessful false with the
        /// exception text in Message.
        /// </summary>
        public async Task<RetVal> GetPrivateKeyString()
        {
            RetVal getPrivateKeyResult = new RetVal();
            try
            {
                getPrivateKeyResult.Object = File.ReadAllText(_privateKeyFile);

            }
            catch (Exception ex)
            {
                getPrivateKeyResult.IsSuccessful = false;
                getPrivateKeyResult.Message = ex.Message;

            }
            return getPrivateKeyResult;
        }

        /// <summary>
        /// Re-enables the extract, key and destination buttons.
        /// </summary>
        public async Task ResetForms()
        {
            _formControls.ExtractButton.Enabled = true;
            _formControls.PrivateKeySrcBtn.Enabled = true;
            _formControls.DestinationFolderBtn.Enabled = true;
        }
    }
}
