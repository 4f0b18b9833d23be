/*
 * UI tests that drive Form1 as a user would against the local log service. They find controls by
 * name, click with PerformClick, and wait with Pump or Answering for asynchronous results to
 * appear. Private event handlers are reached through reflection. Settings.Default is shared by the
 * whole process, so values saved by one form are seen by the next form and the next test.
 */
using System.Reflection;
using System.Windows.Forms;
using Dalveria.LogClientApp.Enums;
using Dalveria.LogClientApp.LocalObject;
using Dalveria.LogClientApp.Properties;
using Dalveria.LogClientApp.Service;
using NUnit.Framework;
using static Dalveria.LogClientApp.Tests.LogServiceSetup;

namespace Dalveria.LogClientApp.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Searches all nested controls by Name. Single throws unless exactly one control matches,
        /// so a renamed or duplicated control fails the test.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Calls a non-public handler with the form as sender. A wrong name makes GetMethod return
        /// null, and Invoke then throws NullReferenceException.
        /// </summary>
        private static void Handle(Form1 form, string handler, EventArgs e) =>
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });

        [Test]
        public void Start_ShowsTheBrandAndRestoresTheSavedFields()
        {
            // These values are saved before the form exists; on Show the form is expected to
            // restore the first three into their text boxes.
            Settings.Default.privatesrc = "/keys/device.pem";
            Settings.Default.destinationfolder = "/logs";
            Settings.Default.username = "operator";
            Settings.Default.password = "secret";
            using (var form = new Form1())
            {
                form.Show();
                Assert.That(Find<Label>(form, "headertext").Text, Is.EqualTo("Dalveria LOG CLIENT"));
                Assert.That(Find<TextBox>(form, "privateKeySrcTxt").Text, Is.EqualTo("/keys/device.pem"));
                Assert.That(Find<TextBox>(form, "destinationFolderTxt").Text, Is.EqualTo("/logs"));
                Assert.That(Find<TextBox>(form, "username").Text, Is.EqualTo("operator"));
                Assert.That(Find<TextBox>(form, "password").Text, Is.Empty, "a password saved in plain text is not taken");
            }
        }

        /// <summary>
        /// Signs in as demo and pumps messages until verifyresult becomes visible. The caller owns
        /// the returned form and must dispose it.
        /// </summary>
        private static Form1 SignedIn()
        {
            var form = new Form1();
            form.Show();
            Find<TextBox>(form, "username").Text = "demo";
            Find<TextBox>(form, "password").Text = "demo123";
            Find<Button>(form, "verifyuser").PerformClick();
            Pump(() => Find<TextBox>(form, "verifyresult").Visible);
            return form;
        }

        [Test]
        public void SignIn_ListsTheActiveDevices()
        {
            using (var form = SignedIn())
            {
                Assert.That(Find<TextBox>(form, "verifyresult").Text, Is.EqualTo("Kullanıcı doğrulandı. Lütfen cihaz seçiniz."));
                // Only the active devices are expected, as NAME-description in the order listed.
                Assert.That(Find<ComboBox>(form, "devices").Items, Is.EqualTo(new[] { "FW01-Merkez ofis güvenlik duvarı", "FW-02-Şube güvenlik duvarı" }));
                Assert.That(Find<Button>(form, "checkLogFile").Visible, Is.True);
                // Sign-in must save the password, but not as the plain text demo123.
                Assert.That(Settings.Default.password, Does.Not.Contain("demo123"));
            }
            using (var again = new Form1())
            {
                again.Show();
                // A new form must restore demo123, so the saved value has to be readable back to
                // the plain password.
                Assert.That(Find<TextBox>(again, "password").Text, Is.EqualTo("demo123"));
            }
        }

        [Test]
        public void SignIn_WithAWrongPassword_IsRefused()
        {
            // HttpService is used without a form, so only the service's refusal is checked.
            var result = Await(new HttpService(GlobalVars.GetWebApiUrl(), "demo", "wrong", 0, WhiteLabelName.Dalveria).PostData("product/filter", new object()));
            Assert.That(result.IsSuccessful, Is.False);
            Assert.That(result.Description, Is.Not.Empty);
        }

        [Test]
        public void Search_SizesTheChosenDaysFilesOnly()
        {
            Seal("FW-02", "20261102", ("app.log", "first day\n"));
            Seal("FW-02", "20261103", ("app.log", "second day\n"), ("sys.log", "more\n"), ("web.log", "more\n"));
            // Only files whose names contain 20261102 are summed, so the three files of 20261103
            // must not be counted.
            var size = Directory.GetFiles(Bucket("FW-02"), "*20261102*").Sum(file => new FileInfo(file).Length);
            using (var form = SignedIn())
            {
                Find<ComboBox>(form, "devices").SelectedIndex = 1;
                // Example: 3000 bytes gives 3000 / 1024 = 2.9296…, rounded to 2.93. The number is
                // formatted in the current culture, as the form's text is.
                Assert.That(Search(form, new DateTime(2026, 11, 2)), Is.EqualTo(Math.Round(size / 1024.0, 2) + " KB Boyutunda dosya bulundu"));
                Assert.That(Find<Button>(form, "extractnowBtn").Visible, Is.True);
                // 4 November has no files, so the not-found text is expected.
                Assert.That(Search(form, new DateTime(2026, 11, 4)), Is.EqualTo("Bu güne ait log dosyası bulunamadı. Lütfen yeni bir tarih seçiniz."));
                Find<TextBox>(form, "privateKeySrcTxt").Text = KeyFile;
                Find<TextBox>(form, "destinationFolderTxt").Text = NewFolder();
                // After a search that finds nothing, the extract button stays visible; a click
                // must show only the completion box.
                Assert.That(Answering(Find<Button>(form, "extractnowBtn").PerformClick, captions => captions.Count > 0), Is.EqualTo(new[] { "Tüm işlemler tamamlandı" }), "the button stays; with no files it has nothing to do");
            }
        }

        /// <summary>
        /// Clears returnmsg first so that Pump can tell the new answer from the previous one; then
        /// it sets the date and clicks checkLogFile.
        /// </summary>
        private static string Search(Form1 form, DateTime day)
        {
            var returnmsg = Find<TextBox>(form, "returnmsg");
            returnmsg.Text = "";
            Find<DateTimePicker>(form, "datepicker").Value = day;
            Find<Button>(form, "checkLogFile").PerformClick();
            Pump(() => returnmsg.Text != "");
            return returnmsg.Text;
        }

        /// <summary>Signs in, finds the day's files of the device and extracts them with the key into the folder;
        /// gives the captions of the message boxes, once the one that ends the extraction is answered.</summary>
        private static List<string> Extract(string device, DateTime day, string key, string folder, string last, Action afterSearch = null)
        {
            using (var form = SignedIn())
            {
                // Picks the single item starting with the device NAME and a dash, for example
                // FW-02- for FW-02.
                Find<ComboBox>(form, "devices").SelectedItem = Find<ComboBox>(form, "devices").Items.Cast<string>().Single(item => item.StartsWith(device + "-"));
                Search(form, day);
                // Runs between search and extraction, so a test can change the bucket after the
                // file list is taken.
                afterSearch?.Invoke();
                Find<TextBox>(form, "privateKeySrcTxt").Text = key;
                Find<TextBox>(form, "destinationFolderTxt").Text = folder;
                var extract = Find<Button>(form, "extractnowBtn");
                // Waits until the given caption has appeared and the button is enabled again, that
                // is, until the extraction has ended.
                return Answering(extract.PerformClick, captions => captions.Contains(last) && extract.Enabled);
            }
        }

        [Test]
        public void Extract_DecryptsTheDaysFilesAndTellsOfOneThatCannotBeDownloaded()
        {
            Seal("FW-02", "20261110", ("app.log", "part one\n"), ("sys.log", "part two\n"));
            var output = NewFolder();
            // The V1 zip is deleted after the search. Its download is expected to fail with one
            // Hata box, while the V2 parts still decrypt into the day's text.
            var captions = Extract("FW-02", new DateTime(2026, 11, 10), KeyFile, output, "Tüm işlemler tamamlandı",
                () => File.Delete(Path.Combine(Bucket("FW-02"), "FW-02_20261110.zip")));
            Assert.That(captions, Is.EqualTo(new[] { "Hata", "Tüm işlemler tamamlandı" }));
            Assert.That(File.ReadAllText(Path.Combine(output, "FW-02_20261110.txt")), Is.EqualTo("part one\npart two\n"));
        }

        [Test]
        public void Extract_WithAnotherPrivateKey_ShowsTheErrorAndNoSuccess()
        {
            Seal("FW01", "20261111", ("app.log", "secret\n"));
            var output = NewFolder();
            // With a wrong key, Hata is the only box expected; the completion box must not appear.
            Assert.That(Extract("FW01", new DateTime(2026, 11, 11), OtherKey(output), output, "Hata"), Is.EqualTo(new[] { "Hata" }));
        }

        /// <summary>Clicks the button, then answers the dialog that it opens as a user would, and accepts it.</summary>
        private static void ClickAndAnswer(Form1 form, string button, Action<Form> answer)
        {
            // The timer starts before the click because PerformClick does not return while a modal
            // dialog is open. The Tick events still arrive through that dialog's message loop.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // The newest open form is checked; while it is still the main form, the dialog has
                // not opened yet and the next tick, 200 ms later, tries again.
                var dialog = Application.OpenForms.Cast<Form>().Last();
                if (dialog == form)
                    return;
                // Stopped before answering so that a second tick cannot act on the same dialog.
                timer.Stop();
                answer(dialog);
                // The dialog must have an AcceptButton; if it is null, this throws
                // NullReferenceException.
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            Find<Button>(form, button).PerformClick();
        }

        [Test]
        public void ChooseKey_ShowsAndSavesThePath()
        {
            using (var form = new Form1())
            {
                form.Show();
                // The key path is typed into the dialog's focused control, which the test takes to
                // be the file name box.
                ClickAndAnswer(form, "privateKeySrcBtn", dialog => dialog.ActiveControl.Text = KeyFile);
                Assert.That(Find<TextBox>(form, "privateKeySrcTxt").Text, Is.EqualTo(KeyFile));
                Assert.That(Settings.Default.privatesrc, Is.EqualTo(KeyFile));
            }
        }

        [Test]
        public void ChooseFolder_ShowsAndSavesThePath()
        {
            var home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            using (var form = new Form1())
            {
                form.Show();
                ClickAndAnswer(form, "destinationFolderBtn", dialog =>
                {
                    var tree = dialog.Controls.OfType<TreeView>().Single();
                    // Selects the single child named Personal under the first root node. The
                    // expected path is the Personal special folder read above.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Personal");
                });
                Assert.That(Find<TextBox>(form, "destinationFolderTxt").Text, Is.EqualTo(home));
                Assert.That(Settings.Default.destinationfolder, Is.EqualTo(home));
            }
        }

        [Test]
        public void HeaderMouseDown_StartsTheWindowDragWithoutError()
        {
            using (var form = new Form1())
            {
                form.Show();
                // Sends a left-button press at (10,10) as if raised by the form; only the absence
                // of an exception is checked.
                Assert.DoesNotThrow(() => Handle(form, "Form1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0)));
            }
        }

        [Test]
        public void ExitLabel_ClosesTheForm()
        {
            // Not in a using block: closing a shown modeless form disposes it, and IsDisposed
            // confirms that the handler closed it.
            var form = new Form1();
            form.Show();
            Handle(form, "exitlbl_Click", EventArgs.Empty);
            Assert.That(form.IsDisposed, Is.True);
        }
    }
}
