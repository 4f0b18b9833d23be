using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using LogService;
using NUnit.Framework;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace Dalveria.LogClientApp.Tests
{
    /// <summary>
    /// Starts the log service stand-in on a free port with a copy of its sample data, and points the client at it.
    /// </summary>
    [SetUpFixture]
    public class LogServiceSetup
    {
        internal static string Data;
        private static Server service;

        [OneTimeSetUp]
        public void Start()
        {
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "logclient-" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (var file in Directory.GetFiles(Path.Combine(TestContext.CurrentContext.TestDirectory, "data")))
                File.Copy(file, Path.Combine(Data, Path.GetFileName(file)));
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            service = new Server(Data);
            service.Start(port);
            Environment.SetEnvironmentVariable("LOGCLIENT_WEBAPIURL", "http://127.0.0.1:" + port + "/");
        }

        [OneTimeTearDown]
        public void Stop()
        {
            service.Dispose();
            Directory.Delete(Data, true);
        }

        internal static string KeyFile => Path.Combine(Data, "device.pem");

        internal static string NewFolder() => Directory.CreateDirectory(Path.Combine(Data, "out-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>Writes another RSA private key, not the devices' one, into the folder.</summary>
        internal static string OtherKey(string folder)
        {
            var key = Path.Combine(folder, "other.pem");
            using (var writer = new StreamWriter(key))
                new PemWriter(writer).WriteObject(DotNetUtilities.GetRsaKeyPair(new RSACryptoServiceProvider(2048)).Private);
            return key;
        }

        internal static string Bucket(string device) => Path.Combine(Data, "bucket", "2026", device);

        /// <summary>The device writes these logs of that day into the bucket.</summary>
        internal static void Seal(string device, string day, params (string Name, string Text)[] logs)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Data, "logs", device + day)).FullName;
            foreach (var log in logs)
                File.WriteAllText(Path.Combine(folder, log.Name), log.Text);
            Device.Seal(Data, device, day, logs.Select(log => Path.Combine(folder, log.Name)).ToArray());
        }

        /// <summary>Runs the form's message loop until done() holds, as the program's loop would.</summary>
        internal static void Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.That(done(), Is.True, "timed out");
        }

        /// <summary>Runs act and answers each message box that it opens, "No" where it asks, else OK, until done()
        /// holds; gives the captions of the boxes in order.</summary>
        internal static List<string> Answering(Action act, Func<List<string>, bool> done)
        {
            var captions = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                    if (box == null)
                        return;
                    captions.Add(box.Text);
                    var buttons = box.Controls.OfType<Button>();
                    (buttons.FirstOrDefault(button => button.Text == "No") ?? buttons.First()).PerformClick();
                };
                timer.Start();
                act();
                Pump(() => done(captions));
            }
            return captions;
        }

        internal static T Await<T>(Task<T> task)
        {
            Pump(() => task.IsCompleted);
            return task.Result;
        }
    }
}
