/*
 * NUnit tests that call Seal for a device and day, then run the V1 and V2 export services and the
 * download-link request against the files expected under Bucket. They check the output files and
 * the returned RetVal. LogServiceSetup supplies the bucket paths, the key files and Await. Each
 * test writes into its own new output folder.
 */
using System.Net.Http;
using System.Windows.Forms;
using Dalveria.LogClientApp.Enums;
using Dalveria.LogClientApp.LocalObject;
using Dalveria.LogClientApp.LocalObject.Request;
using Dalveria.LogClientApp.Service;
using NUnit.Framework;
using static Dalveria.LogClientApp.Tests.LogServiceSetup;

namespace Dalveria.LogClientApp.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// A single Progress&lt;int&gt; with no handler is shared by all tests and is passed both
        /// to each constructor and to BeginExport.
        /// </summary>
        private readonly Progress<int> progress = new Progress<int>();
        private string output;

        /// <summary>
        /// Runs before each test, so no test sees another test's output files.
        /// </summary>
        [SetUp]
        public void NewOutputFolder() => output = NewFolder();

        /// <summary>
        /// Each call builds new controls, so no control state carries from one export to the next;
        /// the tests never read these controls back.
        /// </summary>
        private FormControls Controls() => new FormControls
        {
            StatusTextLabel = new Label(),
            ExtractButton = new Button(),
            PrivateKeySrcBtn = new Button(),
            DestinationFolderBtn = new Button(),
            ProgressResult = new TextBox()
        };

        /// <summary>
        /// Exports one V2 part from FW01's bucket folder with the given key file into this test's
        /// output folder and waits for the result.
        /// </summary>
        private CryptoService.Object.RetVal ExportV2(string part, string keyFile) =>
            Await(new ExportServiceV2(Path.Combine(Bucket("FW01"), part), keyFile, output, ExportType.TXT, progress, Controls()).BeginExport(progress));

        [Test]
        public void V2Parts_DecryptAndAppendInOrderToTheDaysText()
        {
            // Two log files, so parts numbered 1 and 2 are expected.
            Seal("FW01", "20261105", ("app.log", "line one\nline two\n"), ("sys.log", "third line\n"));
            Assert.That(ExportV2("1_FW01_20261105.txt.zst.enc", KeyFile).IsSuccessful, Is.True);
            Assert.That(ExportV2("2_FW01_20261105.txt.zst.enc", KeyFile).IsSuccessful, Is.True);
            // Parts exported in order must build one file named device_day.txt: "line one\nline
            // two\n" followed by "third line\n".
            Assert.That(File.ReadAllText(Path.Combine(output, "FW01_20261105.txt")), Is.EqualTo("line one\nline two\nthird line\n"));
        }

        [Test]
        public void V2Part_WithAnotherPrivateKey_FailsAndWritesNothing()
        {
            Seal("FW01", "20261106", ("app.log", "secret\n"));
            // OtherKey gives a non-matching key file. The test expects a failure with a
            // description and no day text file.
            var result = ExportV2("1_FW01_20261106.txt.zst.enc", OtherKey(output));
            Assert.That(result.IsSuccessful, Is.False);
            Assert.That(result.Description, Is.Not.Empty);
            Assert.That(File.Exists(Path.Combine(output, "FW01_20261106.txt")), Is.False);
        }

        [Test]
        public void V1Package_GivesItsSignAndTheDecryptedLogFiles()
        {
            Seal("FW01", "20261107", ("app.log", "v1 app\n"), ("sys.log", "v1 sys\n"));
            // V1 exports the day's zip package, not a numbered part.
            var package = Path.Combine(Bucket("FW01"), "FW01_20261107.zip");
            var result = Await(new ExportServiceV1(package, KeyFile, output, ExportType.TXT, progress, Controls()).BeginExport(progress));
            Assert.That(result.IsSuccessful, Is.True);
            // V1 output keeps each log's own file name and adds the day's .sign file beside them.
            Assert.That(File.Exists(Path.Combine(output, "FW01_20261107.sign")), Is.True);
            Assert.That(File.ReadAllText(Path.Combine(output, "app.log")), Is.EqualTo("v1 app\n"));
            Assert.That(File.ReadAllText(Path.Combine(output, "sys.log")), Is.EqualTo("v1 sys\n"));
        }

        [Test]
        public void V1Package_WithAnotherPrivateKey_StopsFailedWhenTheUserWillNotGoOn()
        {
            Seal("FW01", "20261109", ("app.log", "v1 app\n"), ("sys.log", "v1 sys\n"));
            var export = new ExportServiceV1(Path.Combine(Bucket("FW01"), "FW01_20261109.zip"), OtherKey(output), output, ExportType.TXT, progress, Controls());
            Task<CryptoService.Object.RetVal> task = null;
            // Answering runs the action and collects message box captions until the condition
            // holds. The task is captured so that the condition can wait for the export to finish.
            // Exactly one box is expected.
            var captions = Answering(() => task = export.BeginExport(progress), _ => task.IsCompleted);
            Assert.That(captions, Is.EqualTo(new[] { "Özel anahtar hatalı" }));
            Assert.That(task.Result.IsSuccessful, Is.False);
            Assert.That(task.Result.Description, Is.Not.Empty);
        }

        [Test]
        public void DownloadLink_OfASealedFile_ServesItsBytes()
        {
            Seal("FW-02", "20261108", ("app.log", "download me\n"));
            // This names the day's V1 zip in FW-02's bucket folder. CompanyId and the other fields
            // stay at their defaults.
            var request = new FileDownloadRequest { FileName = "FW-02_20261108.zip", ProductNameOnBucket = "FW-02", BucketYear = 2026 };
            // demo/demo123 is the account the local service accepts in these tests; FormTests
            // signs in with it too.
            var link = Await(new HttpService(GlobalVars.GetWebApiUrl(), "demo", "demo123", 0, WhiteLabelName.Dalveria).PostData("files/getdownloadlink", request));
            Assert.That(link.IsSuccessful, Is.True);
            // The link is fetched without credentials, and the bytes it returns must equal the
            // file in the bucket.
            using (var client = new HttpClient())
                Assert.That(Await(client.GetByteArrayAsync(link.Object.ToString())), Is.EqualTo(File.ReadAllBytes(Path.Combine(Bucket("FW-02"), "FW-02_20261108.zip"))));
        }
    }
}
