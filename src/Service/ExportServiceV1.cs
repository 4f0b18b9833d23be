/*
 * Unpacks a signed, encrypted log package into a destination folder. BeginExport first calls
 * ExtractStore, which opens the outer archive into a temp folder, moves its .sign file out and
 * unpacks the inner archive. It then reads the private key text. For each file left in the temp
 * folder, it decrypts the file, unzips the result and moves the unpacked file to the destination.
 * Status text and progress go to the shared FormControls and the progress field. Every step
 * reports through RetVal instead of throwing.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Dalveria.CryptoService.Object;
using Dalveria.CryptoService.Utils;
using Dalveria.LogClientApp.Enums;
using System.Data;
using System.Windows.Forms;

namespace Dalveria.LogClientApp.Service
{
    public class ExportServiceV1
    {
        static int rowsPerSheet = 100;
        static DataTable ResultsData = new DataTable();
        private readonly string _sourceFile;
        private readonly string _privateKeyFile;
        private readonly string _destinationFolder;
        private readonly ExportType _exportType;
        /// <summary>
        /// "tmp" plus the local time to the second, set once, so every call on one instance shares
        /// this folder under the destination.
        /// </summary>
        private string _tempFolderName;
        private IProgress<int> _progress;
        private FormControls _formControls;

        public ExportServiceV1(string sourceFile, string privateKeyFile, string destinationFolder, ExportType exportType, IProgress<int> progress, FormControls formControls)
        {
            _sourceFile = sourceFile;
            _privateKeyFile = privateKeyFile;
            _destinationFolder = destinationFolder;
            _exportType = exportType;
            _tempFolderName = "tmp" + DateTime.Now.ToString("yyyyMMddHHmmss");
            _progress = progress;
            _formControls = formControls;
        }

        /// <summary>
        /// The awaited helpers never await anything themselves, so the whole run completes
        /// synchronously on the caller's thread. That is also where the control updates happen.
        /// </summary>
        public async Task<RetVal> BeginExport(IProgress<int> progress)
        {
            RetVal retVal = await ExtractStore();
            if (retVal.IsSuccessful)
            {
                var tempFolder = retVal.Object.ToString();

                // Replaces the previous result. A failed key read swaps its message into a fixed
                // Description text, while Message keeps the exception text.
                retVal = await GetPrivateKeyString();
                if (retVal.IsSuccessful)
                {
                    try
                    {
                        var privateKey = retVal.Object.ToString();

                        // Lists only top-level files. The .sign file and the inner archive are
                        // already gone, so what remains came from the inner archive. An empty
                        // folder skips the loop.
                        string[] files = Directory.GetFiles(tempFolder);
                        int counter = 0;
                        var totalFileCount = files.Length;

                        _formControls.ProgressResult.Text = "Dosya açılıyor...";
                        _progress.Report(0);

                        foreach (var extractedItem in files)
                        {
                            counter++;
                            CryptoHelper cryptoHelper = new CryptoHelper(string.Empty, privateKey);

                            var decryptResult = cryptoHelper.DecryptFile(tempFolder, Path.GetFileNameWithoutExtension(extractedItem), tempFolder, Path.GetFileNameWithoutExtension(extractedItem), ".enc", ".zip");

                            if (decryptResult.IsSuccessful)
                            {
                                File.Delete(extractedItem);

                                string tempFile = decryptResult.Object.ToString();


                                // Unpacks into the same temp folder. Object names only the last
                                // file entry, so only that one is moved, and earlier entries stay
                                // behind.
                                retVal = await ExtractZipFile(tempFile, string.Empty, tempFolder);

                                // A failed extraction does not stop the loop; its result stands
                                // only until a later step replaces retVal.
                                if (retVal.IsSuccessful)
                                {
                                    var originalFileName = retVal.Object.ToString();

                                    // GetFileName drops any folder part of the entry name, and
                                    // overwrite is on, so a same-named destination file is
                                    // replaced.
                                    File.Move(Path.Combine(tempFolder, originalFileName), Path.Combine(_destinationFolder, Path.GetFileName(originalFileName)), true);



                                    File.Delete(decryptResult.Object.ToString());

                                }
                            }
                            else
                            {
                                // Yes skips this file and continues. Any other answer returns the
                                // decrypt result and leaves the remaining files in the temp
                                // folder.
                                dialogResult = MessageBox.Show("Şifre çözümleme işlemi sırasında bir hata oluştu. " + Path.GetFileName(extractedItem) + " adlı dosya açılamadı. Devam etmek istiyor musunuz ?", "Özel anahtar hatalı", MessageBoxButtons.YesNo);

                                if (dialogResult != System.Windows.Forms.DialogResult.Yes)
                                {
                                    retVal = decryptResult;
                                    break;
                                }
                            }
                            _formControls.ProgressResult.Text = "Şifre Çözülüyor : " + Path.GetFileName(extractedItem);

                            // Integer share of files done: with 3 files this reports 33, 66 and
                            // 100.
                            var percent = (counter * 100) / totalFileCount;
                            _progress.Report(percent);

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
            }
            return retVal;
        }
        DialogResult dialogResult;
        /// <summary>
        /// For a source logs.zip, the outer archive must hold logs.sign, which is moved to the
        /// destination, and an inner logs.zip. The inner archive is unpacked in the temp folder and
        /// then deleted. Object returns the temp folder path.
        /// </summary>
        public async Task<RetVal> ExtractStore()
        {
            RetVal retVal = new RetVal();

            try
            {
                string tempfolder = Path.Combine(_destinationFolder, _tempFolderName);
                if (!Directory.Exists(tempfolder))
                {
                    Directory.CreateDirectory(tempfolder);
                }

                retVal = await ExtractZipFile(_sourceFile, string.Empty, tempfolder);

                if (retVal.IsSuccessful)
                {

                    File.Move(Path.Combine(tempfolder, Path.GetFileNameWithoutExtension(_sourceFile) + ".sign"), Path.Combine(_destinationFolder, Path.GetFileNameWithoutExtension(_sourceFile) + ".sign"), true);


                    // The inner archive shares the source's file name, so it is read from the temp
                    // folder, not from the source path.
                    retVal = await ExtractZipFile(Path.Combine(tempfolder, Path.GetFileName(_sourceFile)), string.Empty, tempfolder);
                    if (retVal.IsSuccessful)
                    {
                        File.Delete(Path.Combine(tempfolder, Path.GetFileName(_sourceFile)));

                    }
                    else
                    {
                        return retVal;
                    }
                }
                else
                {
                    return retVal;
                }

                retVal.IsSuccessful = true;
                retVal.Object = tempfolder;



            }
            catch (Exception ex)
            {
                retVal.IsSuccessful = false;
                retVal.Message = ex.Message;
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
        /// Unpacks every file entry into outFolder, creating subfolders, and returns the last file
        /// entry's name in Object. With no file entries, Object stays null.
        /// </summary>
        public async Task<RetVal> ExtractZipFile(string archivePath, string password, String outFolder)
        {
            RetVal retVal = new RetVal();
            try
            {

                using (FileStream fs = File.OpenRead(archivePath))
                {
                    using (ZipFile zf = new ZipFile(fs))
                    {
                        if (!string.IsNullOrEmpty(password))
                        {
                            zf.Password = password;     // AES encrypted entries are handled automatically
                        }

                        // Status and progress appear only for archives with more than one entry.
                        double zipEntryCount = zf.Count;
                        if (zipEntryCount > 1)
                        {
                            _formControls.StatusTextLabel.Text = string.Empty;

                            _progress.Report(0);
                        }
                        var counter = 0;

                        string outRoot = Path.GetFullPath(string.IsNullOrEmpty(outFolder) ? "." : outFolder);
                        // An empty outFolder means the current directory. The trailing separator
                        // keeps a sibling such as C:\out2 from passing a check against C:\out.
                        string outRootPrefix = Path.EndsInDirectorySeparator(outRoot) ? outRoot : outRoot + Path.DirectorySeparatorChar;

                        foreach (ZipEntry zipEntry in zf)
                        {
                            counter++;
                            if (!zipEntry.IsFile)
                            {
                                continue;           // Ignore directories
                            }
                            String entryFileName = zipEntry.Name;

                            byte[] buffer = new byte[4096];     // 4K is optimum

                            var fullZipToPath = Path.GetFullPath(Path.Combine(outRoot, entryFileName));
                            // An entry resolving outside the root, such as ../x.txt, throws, and
                            // the catch turns it into a failed result. Files already written stay.
                            if (!fullZipToPath.StartsWith(outRootPrefix, StringComparison.OrdinalIgnoreCase))
                            {
                                throw new IOException("Arşiv girdisi hedef klasörün dışına çıkıyor: " + entryFileName);
                            }
                            var directoryName = Path.GetDirectoryName(fullZipToPath);
                            if (directoryName.Length > 0)
                            {
                                Directory.CreateDirectory(directoryName);
                            }
                            // Unzip file in buffered chunks. This is just as fast as unpacking to a buffer the full size
                            // of the file, but does not waste memory.
                            // The "using" will close the stream even if an exception occurs.
                            using (Stream zipStream = zf.GetInputStream(zipEntry))
                            using (Stream fsOutput = File.Create(fullZipToPath))
                            {
                                StreamUtils.Copy(zipStream, fsOutput, buffer);
                            }
                            retVal.Object = entryFileName;
                            // The double count keeps the fraction, and Convert.ToInt32 rounds it:
                            // with 3 entries, 33.3 gives 33 and 66.7 gives 67. Directory entries
                            // count too.
                            var percent = (counter * 100) / zipEntryCount;
                            if (zipEntryCount > 1)
                            {
                                _formControls.StatusTextLabel.Text = "Arşivden çıkarılıyor : " + entryFileName;
                                _progress.Report(Convert.ToInt32(percent));
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                retVal.IsSuccessful = false;
                retVal.Message = ex.Message;
            }
            return retVal;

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
