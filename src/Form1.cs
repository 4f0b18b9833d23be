/*
 * Runs a borderless WinForms client that verifies a user against the web API, lists the user's
 * devices, finds the log files for a chosen device and day, downloads them and exports them with a
 * private key. The work follows the button order: verifyuser_Click stores the credentials and
 * fills ProductList and the device list, checkLogFile_Click fills LogFiles for one device and
 * date, and extractnowBtn_Click downloads every entry in LogFiles, then exports them. Each later
 * button is visible only after the earlier step succeeds, because each step reads state the
 * earlier one set. The key path, destination folder, user name and protected password live in
 * application settings, restored in Form1_Load.
 */
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Newtonsoft.Json.Linq;
using Dalveria.LogClientApp.Service;
using Dalveria.LogClientApp.LocalObject;
using Dalveria.LogClientApp.Enums;
using Dalveria.LogClientApp.LocalObject.Utils;
using Dalveria.LogClientApp.LocalObject.Request;
using System.Net.Http;
using Dalveria.CryptoService.Object;
using DataSizeUnits;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using Dalveria.LogClientApp.Properties;

namespace Dalveria.LogClientApp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Native calls used by Form1_MouseDown to let the caption-less form be dragged.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Window message for a mouse press in the non-client area; with HT_CAPTION it tells
        /// Windows the press hit the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// Kept in memory after verification and passed to every HttpService built by the later
        /// steps.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Set only by a successful verification; checkLogFile_Click looks devices up in its data
        /// list.
        /// </summary>
        public LocalObject.Product ProductList { get; set; }
        private WhiteLabelName whiteLabel;
        /// <summary>
        /// Replaced on every search in checkLogFile_Click with the files whose name carries the
        /// selected date; extractnowBtn_Click downloads exactly these.
        /// </summary>
        private List<Files> LogFiles { get; set; }
        private List<string> LogFileName = new List<string>();
        DialogResult dialogResult;
        /// <summary>
        /// Holds the progress reporter of the latest download, so the final Report(100) reaches the
        /// bar; it stays null if no download started.
        /// </summary>
        IProgress<int> _progress;
        public Form1()
        {
            InitializeComponent();
            // The custom format only changes what the picker shows; the search builds its own
            // yyyyMMdd string from Value.
            datepicker.Format = DateTimePickerFormat.Custom;
            datepicker.CustomFormat = "dd.MM.yyyy";
            // The header label is the only caption shown, since the form has no border or title
            // bar.
            headertext.Text = whiteLabel.ToString() + " LOG CLIENT";
        }

        /// <summary>
        /// Wired to the top panel's MouseDown: releasing the mouse capture and sending a caption
        /// hit to the window makes Windows start its normal move loop, so dragging the panel moves
        /// the form.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void exitlbl_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the message loop as well, so the process quits even if other
            // forms are open.
            Close();
            Application.Exit();
        }

        private void logFileSrcBtn_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "zip files (*.zip)|*.zip|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.Save();
            }
        }


        /// <summary>
        /// The chosen key path is written to settings and saved at once, so Form1_Load shows it on
        /// the next start.
        /// </summary>
        private void privateKeySrcBtn_Click(object sender, EventArgs e)
        {
            openFileDialog2.Filter = "pem files (*.pem)|*.pem|All files (*.*)|*.*";
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                privateKeySrcTxt.Text = openFileDialog2.FileName;
                Properties.Settings.Default.privatesrc = privateKeySrcTxt.Text;
                Settings.Default.Save();
            }
        }


        /// <summary>
        /// Only the path is stored here; the folder itself is created later by extractnowBtn_Click
        /// if it is missing.
        /// </summary>
        private void destinationFolderBtn_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                destinationFolderTxt.Text = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.destinationfolder = destinationFolderTxt.Text;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Verifies the credentials by making a real API call: a product filter request that
        /// succeeds only if the server accepts the user name and password.
        /// </summary>
        async private void verifyuser_Click(object sender, EventArgs e)
        {
            LocalObject.RetVal retVal = new LocalObject.RetVal();
            loadingpic.Visible = true;
            // Both fields must be non-empty; otherwise no request is sent and nothing is saved.
            if (username.Text != "" && password.Text != "")
            {
                Username = username.Text;
                Password = password.Text;
                Properties.Settings.Default.username = username.Text;
                // The password is protected with DPAPI for the current Windows user and stored as
                // Base64; Form1_Load reverses exactly these steps, so both sides must change
                // together.
                Properties.Settings.Default.password = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password.Text), null, DataProtectionScope.CurrentUser));
                Settings.Default.Save();
                var account = new Account();
                account.Username = Username;
                account.Password = Password;
                account.ReCaptchaV2 = false;
                account.CaptchaMessageResponse = "";

                var httpService = new HttpService(GlobalVars.GetWebApiUrl(), Username, Password, 0, whiteLabel);
                var pcolumns = new List<string> { "NAME", "BRAND", "DESCRIPTION" };
                // Asks for active products only, first page, 100 per page, with the NAME, BRAND
                // and DESCRIPTION columns; a user with more than 100 products sees only the first
                // 100 in the list.
                var pfilterorder = PageFilterOrder.SetPFO(new DatatablePlugin { Query = { IsActive = true.ToString() }, Pagination = { Page = 1, PerPage = 100 } }, pcolumns, null);
                retVal = await httpService.PostData("product/filter", JObject.FromObject(pfilterorder));
                if (retVal.IsSuccessful)
                {
                    loadingpic.Visible = false;
                    verifyresult.Visible = true;
                    verifyresult.Text = "Kullanıcı doğrulandı. Lütfen cihaz seçiniz.";
                    ProductList = JsonConvert.DeserializeObject<LocalObject.Product>(retVal.Object.ToString());
                    devices.Items.Clear();
                    // Each entry is NAME, a hyphen and DESCRIPTION; checkLogFile_Click rebuilds
                    // the same string to find the product again, so the two formats must match.
                    foreach (var product in ProductList.data)
                    {
                        devices.Items.Add(product.NAME + "-" + product.DESCRIPTION);
                    }
                    // Searching becomes possible only now, because the search needs ProductList.
                    checkLogFile.Visible = true;
                }
                else
                {

                    loadingpic.Visible = false;
                    MessageBox.Show("Kullanıcı adı/ parola yanlış!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            else
            {
                loadingpic.Visible = false;
                MessageBox.Show("Kullancı Adı / Parola boş geçilemez.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Lists the stored files of the selected device for the year of the picked date and keeps
        /// those whose name ends in that date.
        /// </summary>
        async private void checkLogFile_Click(object sender, EventArgs e)
        {
            var retVal = new LocalObject.RetVal();
            loadingpic2.Visible = true;
            // devices.Text must equal an entry built in verifyuser_Click; if typed text matches
            // none, First() throws InvalidOperationException.
            if (devices.Text != "")
            {
                string selectedDevice = devices.Text;
                var date = datepicker.Value.ToString("yyyyMMdd");
                var year = datepicker.Value.Year;
                var baseReqObject = ProductList.data.Where(x => x.NAME + "-" + x.DESCRIPTION == selectedDevice).First();
                // BucketYear is set on the product object inside ProductList itself, and that
                // object is sent as the request body.
                baseReqObject.BucketYear = year;
                var httpService = new HttpService(GlobalVars.GetWebApiUrl(), Username, Password, 0, whiteLabel);
                retVal = await httpService.PostData("files/getfilelist", baseReqObject);
                if (retVal.IsSuccessful)
                {
                    var fileList = JsonConvert.DeserializeObject<List<Files>>(retVal.Object.ToString());
                    LogFiles = new List<Files>();
                    long size = 0;
                    foreach (var x in fileList)
                    {
                        // The date is the part after the last underscore with any extension cut
                        // off: a name like A_B_yyyyMMdd.log gives yyyyMMdd, which is compared as
                        // text with the picker's yyyyMMdd value.
                        string filedate = x.FileName.Split("_").Last();
                        if (filedate.Contains("."))
                        {
                            filedate = filedate.Split(".").First();
                        }
                        if (filedate == date)
                        {
                            LogFiles.Add(x);
                            // Sizes of the matching files are summed in bytes; the download loop
                            // later uses each file's own Size as 100 percent.
                            size += x.Size;
                        }
                    }

                    DataSize dataSizes = new DataSize(size).Normalize();
                    // A Quantity of zero means nothing matched, or the matches were all empty, and
                    // the user is asked for another date.
                    if (dataSizes.Quantity > 0)
                    {
                        loadingpic2.Visible = false;
                        returnmsg.Visible = true;
                        returnmsg.Text = Math.Round(dataSizes.Quantity, 2).ToString() + " " + dataSizes.Unit.ToString() + " Boyutunda dosya bulundu";
                        // Export is offered only when some bytes were found.
                        extractnowBtn.Visible = true;
                    }

                    else
                    {
                        loadingpic2.Visible = false;
                        returnmsg.Visible = true;
                        returnmsg.Text = "Bu güne ait log dosyası bulunamadı. Lütfen yeni bir tarih seçiniz.";
                    }

                }
                else
                {
                    loadingpic2.Visible = false;
                    MessageBox.Show(retVal.Description, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                loadingpic2.Visible = false;
                MessageBox.Show("Lütfen ürün seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Runs in two phases: all files in LogFiles are downloaded first, then each downloaded
        /// file is exported; a failing export stops the second phase.
        /// </summary>
        async private void extractnowBtn_Click(object sender, EventArgs e)
        {
            LocalObject.RetVal retVal = new LocalObject.RetVal();
            if (privateKeySrcTxt.Text != "")
            {
                if (destinationFolderTxt.Text != "")
                {
                    // The folder is created on demand because the path may come from settings and
                    // no longer exist.
                    if (!Directory.Exists(destinationFolderTxt.Text))
                    {
                        Directory.CreateDirectory(destinationFolderTxt.Text);
                    }
                    List<Files> downloadedFiles = new List<Files>();
                    foreach (var item in LogFiles)
                    {
                        // A file name that resolves outside the destination folder, for example
                        // one with ..\ parts, is skipped and never requested.
                        if (!IsInsideFolder(destinationFolderTxt.Text, Path.Combine(destinationFolderTxt.Text, item.FileName)))
                        {
                            continue;
                        }
                        // For a plain name like X.Y_yyyyMMdd the bucket product is the first part
                        // without dots, XY; for .txt.zst.enc and .sign names the second part is
                        // used, so P_X.Y_yyyyMMdd.txt.zst.enc also gives XY.
                        var bucketProduct = item.FileName.Split("_").First().Replace(".", "");
                        if (item.FileName.Contains(".txt.zst.enc"))
                        {
                            bucketProduct = item.FileName.Split("_")[1].Replace(".", "");
                        }
                        if (item.FileName.Contains(".sign"))
                        {
                            bucketProduct = item.FileName.Split("_")[1].Replace(".", "");
                        }
                        // Same part choice as the bucket product, but the dots are kept, so the
                        // example names give X.Y.
                        var productOnDb = item.FileName.Split("_").First();
                        if (item.FileName.Contains(".txt.zst.enc"))
                        {
                            productOnDb = item.FileName.Split("_")[1];
                        }
                        if (item.FileName.Contains(".sign"))
                        {
                            productOnDb = item.FileName.Split("_")[1];
                        }
                        // The year is the first four characters of the last underscore part, e.g.
                        // yyyyMMdd.txt.zst.enc gives yyyy; a shorter or non-numeric part makes
                        // Substring or Convert.ToInt32 throw.
                        var folderYear = Convert.ToInt32(item.FileName.Split('_').LastOrDefault().Trim().Substring(0, 4));
                        var downloadRequest = new FileDownloadRequest
                        {
                            CompanyId = 1,
                            FileName = item.FileName,
                            FullName = Username,
                            Username = Username,
                            App = "LogClient",
                            ProductNameOnBucket = bucketProduct,
                            ProductNameOnDb = productOnDb,
                            BucketYear = folderYear
                        };
                        var httpService = new HttpService(GlobalVars.GetWebApiUrl(), Username, Password, 0, whiteLabel);
                        // A fresh download link is requested per file; the link comes back in
                        // retVal.Object.
                        retVal = await httpService.PostData("files/getdownloadlink", downloadRequest);
                        if (retVal.IsSuccessful)
                        {
                            progressBar1.Visible = true;
                            status_label.Visible = true;
                            progressresult.Visible = true;
                            progressBar1.Value = 0;
                            // Progress<int> is created on the UI thread, so its callback updates
                            // the bar on that thread even when a report comes from elsewhere.
                            var progress = new Progress<int>(percent => { progressBar1.Value = percent; });
                            _progress = progress;
                            _progress.Report(0);
                            var downloadUrl = retVal.Object.ToString();
                            var downloadDestinationFolder = destinationFolderTxt.Text;
                            var downloadFileName = item.FileName;

                            try
                            {
                                using (var hClient = new HttpClient())
                                {
                                    // ResponseHeadersRead returns as soon as the headers arrive,
                                    // so the body is streamed in 16 KB blocks instead of being
                                    // buffered whole in memory.
                                    using (var response = await hClient.GetAsync(downloadUrl, HttpCompletionOption.ResponseHeadersRead))
                                    {
                                        response.EnsureSuccessStatusCode();

                                        using (var contentStream = await response.Content.ReadAsStreamAsync())
                                        {
                                            // FileMode.Create overwrites a file of the same name
                                            // left from an earlier run.
                                            using (var fileStream = new FileStream(Path.Combine(downloadDestinationFolder, downloadFileName), System.IO.FileMode.Create, System.IO.FileAccess.Write, FileShare.None, 16384, true))
                                            {

                                                long totalRead = 0;
                                                var buffer = new byte[1024 * 16];
                                                var isMoreToRead = true;

                                                do
                                                {
                                                    var read = await contentStream.ReadAsync(buffer, 0, buffer.Length);

                                                    if (read == 0)
                                                    {
                                                        isMoreToRead = false;
                                                    }
                                                    else
                                                    {
                                                        await fileStream.WriteAsync(buffer, 0, read);

                                                        totalRead += read;
                                                        // Percentage of this file only: after 16384 of 65536
                                                        // bytes it reports 25; a Size of 0 would divide by
                                                        // zero in double and give an infinite value.
                                                        int percentage = Convert.ToInt32((Convert.ToDouble(totalRead) / Convert.ToDouble(item.Size)) * 100);
                                                        _progress.Report(percentage);
                                                        progressresult.Text = "Dosyalar indiriliyor...";

                                                    }
                                                } while (isMoreToRead);


                                            }
                                        }
                                    }
                                }

                                // Only files written without an exception are passed on to export.
                                downloadedFiles.Add(item);
                            }
                            catch (Exception ex)
                            {
                                // A failed download is reported and the loop goes on with the next
                                // file; retVal stays failed unless a later request or export sets
                                // it again.
                                retVal.IsSuccessful = false;
                                MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show(retVal.Message.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    foreach (var x in downloadedFiles)
                    {
                        var filePath = Path.Combine(destinationFolderTxt.Text, x.FileName);
                        var privateKey = privateKeySrcTxt.Text;
                        var exportPath = destinationFolderTxt.Text;
                        var exportType = ExportType.TXT;

                        // Text is the only format offered, so the export type is TXT either way.
                        if (typeTextRadioBtn.Checked)
                        {
                            exportType = ExportType.TXT;
                        }
                        progressBar1.Visible = true;
                        status_label.Visible = true;
                        progressresult.Visible = true;
                        progressBar1.Value = 0;
                        var progress = new Progress<int>(percent => { progressBar1.Value = percent; });
                        // The buttons are disabled during export; the export services get them
                        // through FormControls, along with the status label and result box.
                        extractnowBtn.Enabled = false;
                        privateKeySrcBtn.Enabled = false;
                        destinationFolderBtn.Enabled = false;
                        var formControls = new FormControls
                        {
                            StatusTextLabel = statustext,
                            ExtractButton = extractnowBtn,
                            PrivateKeySrcBtn = privateKeySrcBtn,
                            DestinationFolderBtn = destinationFolderBtn,
                            ProgressResult = progressresult
                        };
                        var res = new Dalveria.CryptoService.Object.RetVal();
                        // Names containing .sign are downloaded but not exported; .txt.zst.enc
                        // files go to ExportServiceV2 and all others to ExportServiceV1.
                        if (!x.FileName.Contains(".sign"))
                        {
                            if (x.FileName.Contains(".txt.zst.enc"))
                            {
                                var exportServiceV2 = new ExportServiceV2(filePath, privateKey, exportPath, exportType, progress, formControls);
                                res = await exportServiceV2.BeginExport(progress);
                            }
                            else
                            {
                                var exportServiceV1 = new ExportServiceV1(filePath, privateKey, exportPath, exportType, progress, formControls);
                                res = await exportServiceV1.BeginExport(progress);
                            }
                            retVal = res;
                            // A failed export, most often from a wrong key per the message,
                            // re-enables the buttons and stops the export of the remaining files.
                            if (!res.IsSuccessful)
                            {
                                progressBar1.Visible = true;
                                progressBar1.Value = 0;
                                MessageBox.Show(res.Description + " İşleme devam edilemiyor. Lütfen doğru anahtarı seçtiğinizden emin olunuz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                extractnowBtn.Enabled = true;
                                privateKeySrcBtn.Enabled = true;
                                destinationFolderBtn.Enabled = true;
                                break;
                            }

                        }
                    }
                    // retVal holds the last result set above, from a link request, a download or
                    // an export, so the success message appears only if that last step succeeded.
                    if (retVal.IsSuccessful)
                    {
                        progressresult.Text = "Tüm işlemler tamamlandı.";
                        _progress?.Report(100);
                        dialogResult = MessageBox.Show("Çıkarma işlemleri başarıyla tamamlandı.", "Tüm işlemler tamamlandı", MessageBoxButtons.OK);
                        if (dialogResult == DialogResult.OK)
                        {
                            extractnowBtn.Enabled = true;
                            privateKeySrcBtn.Enabled = true;
                            destinationFolderBtn.Enabled = true;
                        }
                    }
                }
                else
                {

                    MessageBox.Show("Lütfen hedef dizin seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {

                MessageBox.Show("Özel anahtar boş geçilemez.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Checks whether path lies inside baseFolder by comparing full paths, ignoring case; the
        /// trailing separator is added so that a base of C:\logs does not also accept
        /// C:\logs2\file.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var basePath = Path.GetFullPath(baseFolder);
            if (!Path.EndsInDirectorySeparator(basePath))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Restores the saved key path, destination folder, user name and password into the fields.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            privateKeySrcTxt.Text = Properties.Settings.Default.privatesrc;
            destinationFolderTxt.Text = Properties.Settings.Default.destinationfolder;
            username.Text = Properties.Settings.Default.username;
            try
            {
                // Reverses the Base64 and DPAPI steps of verifyuser_Click; it only works for the
                // same Windows user that saved it.
                password.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Settings.Default.password), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                // nothing saved yet, or saved in plain text by an earlier version: the field stays empty
            }


        }

        /// <summary>
        /// Does nothing; the designer wires status_label's Click to it.
        /// </summary>
        private void status_label_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void username_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Masking is switched on at the first change, which includes the password set in
        /// Form1_Load, so a restored password is hidden too.
        /// </summary>
        private void password_TextChanged(object sender, EventArgs e)
        {
            password.PasswordChar = '*';
            password.UseSystemPasswordChar = true;
        }



        private void datepicker_ValueChanged(object sender, EventArgs e)
        {

        }

        private void logFileSrcTxt_TextChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
