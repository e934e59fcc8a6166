using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using melrorio;
using melrorio.SupportNotifications;
using Xunit;

namespace ZenriRel.Tests
{
    public class SupportTests
    {
        private static void Answer(Action<Form> answer, Action run)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (form != null)
                    {
                        timer.Stop();
                        answer(form);
                    }
                };
                timer.Start();
                run();
            }
        }

        private static Control[] All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();

        private static string Ini()
        {
            string ini = Path.Combine(xx_Directory.GetTemporaryDirectory(), "ZenriRel.Revit.ini");
            File.WriteAllText(ini, "[Export]\r\nFolder=C:\\Export\r\n");
            return ini;
        }

        [Fact]
        public void StoredNotificationHoldsTheZippedAttachmentInTheChosenFolder()
        {
            string ini = Ini(), folder = xx_Directory.GetTemporaryDirectory();
            Answer(form =>
            {
                FolderBrowserDialog dialog = (FolderBrowserDialog)form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                dialog.SelectedPath = folder;
                All(form).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }, () => xx_SupportNotification.CreateNotification("Export stops at floor 3", 1, new[] { ini }, "support@vendor.example", "ZenriRel.Revit", "1.2.3", xx_SupportNoticifactionDeliveryMethod.StoreLocally));

            XElement item = XDocument.Load(Path.Combine(folder, "message.pxml")).Root.Element("Item");
            Assert.Equal("Export stops at floor 3", (string)item.Element("Description"));
            Assert.Equal(new[] { "1", "ZenriRel.Revit", "1.2.3" }, new[] { "Type", "Application", "Version" }.Select(a => (string)item.Attribute(a)));
            XElement attachment = item.Element("Attachment");
            Assert.Equal("ZenriRel.Revit.ini.zip", (string)attachment.Attribute("FileName"));
            using (ZipArchive zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(attachment.Value))))
            using (StreamReader reader = new StreamReader(zip.Entries.Single(e => e.FullName == "ZenriRel.Revit.ini").Open()))
                Assert.Equal(File.ReadAllText(ini), reader.ReadToEnd());
        }

        [Fact]
        public void MailedNotificationGoesToTheMailServerOfTheSetting()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Environment.SetEnvironmentVariable("ZENRIREL_SMTP", "localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            StringBuilder received = new StringBuilder();
            Thread server = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    writer.WriteLine("220 localhost");
                    for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                    {
                        received.AppendLine(line);
                        if (line.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 end with .");
                            while ((line = reader.ReadLine()) != ".")
                                received.AppendLine(line);
                        }
                        writer.WriteLine("250 ok");
                    }
                    writer.WriteLine("221 bye");
                }
            });
            server.Start();
            xx_SupportNotification.CreateNotification("Export stops", 0, new[] { Ini() }, "support@vendor.example", "ZenriRel.Revit", "1.2.3", xx_SupportNoticifactionDeliveryMethod.Email);
            server.Join(10000);
            listener.Stop();

            string mail = received.ToString();
            Assert.Contains("RCPT TO:<support@vendor.example>", mail);
            Assert.Contains("Subject: ZenriRel.Revit - Support notification", mail);
            Assert.Contains("Application: ZenriRel.Revit", mail);
            Assert.Contains("message.pxml", mail);
        }

        [Fact]
        public void AboutShowsTheVersionOfTheGivenAssembly()
        {
            Assembly assembly = typeof(FactAttribute).Assembly;
            using (xx_About about = new xx_About(assembly))
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text.Contains(assembly.GetName().Version.ToString()));
        }
    }
}
