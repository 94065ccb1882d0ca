/*
 * Runs UpdateHandler against a local fake update server. The default web proxy points at a
 * loopback port, where the test answers the proxy's CONNECT and then serves the update file over
 * TLS with a test certificate that the replaced validation callback accepts. The constructor swaps
 * the process-wide proxy and certificate callback, and Dispose restores them. A Windows Forms
 * synchronization context is installed so that work posted back to this thread runs while the test
 * pumps messages. Check drives one check, closes and counts any message box, and returns the final
 * report.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Polenter.AutoUpdate;
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Design.Options;
using Polenter.DesktopReminder.Services;
using Xunit;

namespace DesktopCalendar.Tests
{
    public class UpdateHandlerTests : IDisposable
    {
        /// <summary>
        /// Both values are static and shared by the whole process, so they are captured here and
        /// put back in Dispose.
        /// </summary>
        private readonly IWebProxy previousProxy = WebRequest.DefaultWebProxy;
        private readonly RemoteCertificateValidationCallback previousValidation = ServicePointManager.ServerCertificateValidationCallback;
        /// <summary>
        /// The same certificate serves the TLS handshake and is the only hash that the validation
        /// callback accepts.
        /// </summary>
        private readonly X509Certificate2 certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates.example.pfx"), "");
        private readonly Form owner = new Form();
        private readonly int port = FreePort();
        private TcpListener server;

        public UpdateHandlerTests()
        {
            // Without this context, anything the handler posts back to the UI thread would not run
            // while PumpUntil drives the message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // The update server's own certificate is the only one trusted here.
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) => cert.GetCertHashString() == certificate.GetCertHashString();
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = previousProxy;
            ServicePointManager.ServerCertificateValidationCallback = previousValidation;
            owner.Dispose();
            server?.Stop();
        }

        /// <summary>
        /// Binding to port 0 lets the operating system choose a free port. The listener is stopped
        /// at once, so the port stays free only until ServeUpdateFile binds it again.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string ReadRequest(Stream stream)
        {
            StringBuilder request = new StringBuilder();
            // Reads one byte at a time until the blank line that ends the headers; each byte is
            // cast to a char, which fits ASCII headers.
            while (!request.ToString().Contains("\r\n\r\n"))
                request.Append((char)stream.ReadByte());
            return request.ToString();
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// An update server on 127.0.0.1, reached as the proxy: it answers one request, only over TLS through
        /// the proxy's tunnel, with the update file.
        /// </summary>
        private void ServeUpdateFile(string version)
        {
            // The listener is kept in the server field so that Dispose stops it even when a test
            // fails.
            TcpListener listener = server = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            // Only one client is accepted, so each test gets one answered request.
            listener.BeginAcceptTcpClient(result =>
            {
                using (TcpClient client = listener.EndAcceptTcpClient(result))
                using (NetworkStream stream = client.GetStream())
                {
                    // Any request other than a CONNECT to the expected update host on port 443
                    // gets no reply and the connection closes.
                    if (!ReadRequest(stream).StartsWith("CONNECT updates.example:443 "))
                        return;
                    // After this reply the same stream carries the tunnel, so the TLS handshake
                    // runs over it.
                    Write(stream, "HTTP/1.1 200 Connection established\r\n\r\n");
                    using (SslStream tls = new SslStream(stream))
                    {
                        tls.AuthenticateAsServer(certificate);
                        // The tunnelled request is read but not inspected; any path gets the
                        // update file.
                        ReadRequest(tls);
                        string body = version + "\nhttps://updates.example/setup.exe\n";
                        // The body is a version line followed by a download link. Its Length
                        // matches the byte count because the text is written as ASCII.
                        Write(tls, "HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n" + body);
                    }
                }
            }, null);
        }

        /// <summary>Runs the check and waits for its report; counts the messages shown meanwhile.</summary>
        private static int Check(UpdateHandler handler, Action check, out EventArgs report, out bool noNewerVersion)
        {
            EventArgs reported = null;
            bool noNewer = false;
            // IsUpdatingChanged is expected when the check starts and again when it ends; only the
            // event raised once IsUpdating is false is kept as the report.
            handler.IsUpdatingChanged += (sender, e) => { if (!handler.IsUpdating) reported = e; };
            handler.NoNewerVersionAvailable += delegate { noNewer = true; };
            int messages = TestSupport.WhileModal(TestSupport.IsMessageBox, form => form.Close(), () =>
            {
                check();
                // IsUpdating is already true when the call returns, which shows the check keeps
                // running after it.
                Assert.True(handler.IsUpdating);
                Assert.True(TestSupport.PumpUntil(() => reported != null));
                // Messages are pumped for 300 ms more so that a message box shown after the report
                // is still counted and closed.
                TestSupport.PumpUntil(() => false, 300);
            });
            report = reported;
            noNewerVersion = noNewer;
            return messages;
        }

        [Fact]
        public void VerboseCheckOfTheSameVersionSaysSo()
        {
            ServeUpdateFile(Application.ProductVersion);
            UpdateHandler handler = new UpdateHandler(owner);
            int messages = Check(handler, handler.CheckForUpdateVerbosely, out EventArgs report, out bool noNewer);

            Assert.True(noNewer);
            // A verbose check of the same version shows exactly one message box and raises
            // NoNewerVersionAvailable.
            Assert.Equal(1, messages);
            Assert.Equal(ReportUpdateKind.NoNewVersionAvailable, ((ReportUpdateEventArgs)report).ReportKind);
            // UpdateInfo.Version comes from the first line of the served body.
            Assert.Equal(Application.ProductVersion, handler.UpdateInfo.Version.ToString());
        }

        [Fact]
        public void SilentCheckOfTheSameVersionSaysNothing()
        {
            ServeUpdateFile(Application.ProductVersion);
            UpdateHandler handler = new UpdateHandler(owner);
            int messages = Check(handler, handler.CheckForUpdateSilently, out EventArgs report, out bool noNewer);

            Assert.False(noNewer);
            // A silent check of the same version shows no box and raises no event, yet still
            // reports NoNewVersionAvailable.
            Assert.Equal(0, messages);
            Assert.Equal(ReportUpdateKind.NoNewVersionAvailable, ((ReportUpdateEventArgs)report).ReportKind);
        }

        [Fact]
        public void UnreachableServerIsReportedAsErrorWithoutMessage()
        {
            // Nothing listens on the port, so the proxy connection fails.
            UpdateHandler handler = new UpdateHandler(owner);
            int messages = Check(handler, handler.CheckForUpdateVerbosely, out EventArgs report, out bool noNewer);

            Assert.False(noNewer);
            Assert.Equal(0, messages);
            // Even a verbose check shows no box for this failure; it only reports Error.
            Assert.Equal(ReportUpdateKind.Error, ((ReportUpdateEventArgs)report).ReportKind);
        }

        [Fact]
        public void CheckNowInOptionsClosesItsDialogWhenTheCheckEnds()
        {
            using (TestSupport.NewMainForm())
            using (OptionsForm options = new OptionsForm(World.Services))
            {
                // The proxy is set again after the main form is built, so the check goes to this
                // test's port, where no server listens.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                options.Show();
                DateTime deadline = DateTime.Now.AddSeconds(10);
                // The match accepts the update dialog only after a 10-second deadline, so the test
                // closes it only if the check has not ended by then. A count of 0 means the dialog
                // closed itself when the check finished.
                int closedByTest = TestSupport.WhileModal(form => form is UpdateFrontDialog && DateTime.Now > deadline, form => form.Close(),
                    TestSupport.Find<Button>(options, "buttonCheckForUpdatesNow").PerformClick);
                Assert.Equal(0, closedByTest);
            }
        }

        [Fact]
        public void DelayedCheckNeedsADelay()
        {
            UpdateHandler handler = new UpdateHandler(owner);
            // A delay of 0 is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => handler.CheckForUpdateDelayed(0));
        }
    }
}
