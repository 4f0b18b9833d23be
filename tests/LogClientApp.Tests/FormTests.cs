using System.Reflection;
using System.Windows.Forms;
using Dalveria.LogClientApp.Properties;
using NUnit.Framework;

namespace Dalveria.LogClientApp.Tests
{
    public class FormTests
    {
        internal static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        internal static void Handle(Form1 form, string handler, EventArgs e) =>
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });

        [Test]
        public void Start_ShowsTheBrandAndRestoresTheSavedFields()
        {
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
                Assert.That(Find<TextBox>(form, "password").Text, Is.EqualTo("secret"));
            }
        }

        [Test]
        public void HeaderMouseDown_StartsTheWindowDragWithoutError()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.DoesNotThrow(() => Handle(form, "Form1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0)));
            }
        }

        [Test]
        public void ExitLabel_ClosesTheForm()
        {
            var form = new Form1();
            form.Show();
            Handle(form, "exitlbl_Click", EventArgs.Empty);
            Assert.That(form.IsDisposed, Is.True);
        }
    }
}
