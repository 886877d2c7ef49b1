/*
 * Drives the main window end to end against a real mosquitto broker that each test starts on a
 * free loopback port and waits on until it accepts TCP connections. Frames are published with
 * mosquitto_pub from temporary files. Every wait pumps the Windows message queue, because the
 * client's reader thread hands each message to the form through a blocking Invoke, which runs only
 * while the UI thread processes messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AmiUtil.Tests
{
    /// <summary>
    /// The main window against a mosquitto that each test starts on a free loopback port.
    /// </summary>
    public class FormUtilTests
    {
        private static int FreePort()
        {
            // Port 0 lets the OS pick an unused port, which is read back and released for the
            // broker.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static Process StartBroker(int port)
        {
            string config = Path.GetTempFileName();
            // Binds to loopback only and lets clients connect without credentials, because the
            // client sends none.
            File.WriteAllText(config, "listener " + port + " 127.0.0.1\nallow_anonymous true\n");
            var broker = Process.Start(new ProcessStartInfo("mosquitto", "-c " + config) { UseShellExecute = false });
            // Polls until a TCP connect succeeds, so no test publishes before the broker listens.
            WaitFor(() =>
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            });
            return broker;
        }

        private static void Publish(int port, string topic, string frame)
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, MessageViewDetailTests.Hex(frame));
            // -f publishes the file's bytes unchanged as the payload.
            var publisher = Process.Start(new ProcessStartInfo("mosquitto_pub", "-h 127.0.0.1 -p " + port + " -t " + topic + " -f " + file) { UseShellExecute = false });
            WaitFor(() => publisher.HasExited);
        }

        /// <summary>Runs the forms' messages until the condition holds, at most 10 seconds.</summary>
        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Fails the test after 10 seconds instead of letting it hang.
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static FormUtil ConnectTo(int port)
        {
            // Saves host and port through the settings dialog, because the connect button reads
            // them from there.
            var serverConfig = new ServerConfig();
            serverConfig.Show();
            MessageViewDetailTests.Find<TextBox>(serverConfig, "txtHost").Text = "127.0.0.1";
            MessageViewDetailTests.Find<TextBox>(serverConfig, "txtPort").Text = port.ToString();
            MessageViewDetailTests.Find<Button>(serverConfig, "btnSave").PerformClick();

            var form = new FormUtil();
            // Shown so that the form has a window handle for Invoke and its button accepts
            // PerformClick.
            form.Show();
            MessageViewDetailTests.Find<Button>(form, "btnConnect").PerformClick();
            return form;
        }

        [Fact]
        public void MessagesShowByTopicAndOpenDecoded()
        {
            int port = FreePort();
            Process broker = StartBroker(port);
            try
            {
                using (FormUtil form = ConnectTo(port))
                {
                    Assert.Equal("Connected to 127.0.0.1:" + port, MessageViewDetailTests.Find<Label>(form, "lblStatus").Text);
                    Publish(port, "AMI/MIMETOR/ELS1/Instan/DCU01/MT01", "01 04 4D 54 30 31 00");
                    Publish(port, "AMI/MIMETOR/ELS1/Instan/DCU01/MT01", "01 04 4D 54 30 31 00");
                    Publish(port, "AMI/MIMETOR/LAN1/Instan/DCU01/MT02", "14 02 01 00 00");

                    var topics = MessageViewDetailTests.Find<DataGridView>(form, "dtgTopics");
                    // The count cell holds a boxed int, so it is compared with Equals(2); rows are
                    // ordered by each topic's first arrival.
                    WaitFor(() => topics.Rows.Count == 2 && topics.Rows[0].Cells[1].Value.Equals(2));
                    Assert.Equal("AMI/MIMETOR/ELS1/Instan/DCU01/MT01", topics.Rows[0].Cells[0].Value);
                    Assert.Equal("AMI/MIMETOR/LAN1/Instan/DCU01/MT02", topics.Rows[1].Cells[0].Value);
                    Assert.Equal(1, topics.Rows[1].Cells[1].Value);

                    // OnCellDoubleClick is protected, so reflection raises it; the arguments are
                    // column 0 and row 1, which is the MT02 row.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(topics, new object[] { new DataGridViewCellEventArgs(0, 1) });
                    var view = Application.OpenForms.OfType<MessageViewDetail>().Single();
                    Assert.Matches(@"20\s+2\.8\.0\s+256\s+-Active energy export", MessageViewDetailTests.Find<RichTextBox>(view, "txtDisplayData").Text);

                    // A new message on the viewed topic makes the main form reload the open view,
                    // so the view's own grid reaches two rows.
                    Publish(port, "AMI/MIMETOR/LAN1/Instan/DCU01/MT02", "14 02 01 00 00");
                    WaitFor(() => MessageViewDetailTests.Find<DataGridView>(view, "dtgTopics").Rows.Count == 2);
                    view.Close();
                }
            }
            finally
            {
                // Killing the broker in finally stops it even when an assertion fails.
                broker.Kill();
            }
        }

        [Fact]
        public void ConnectWithNoBrokerShowsTheError()
        {
            // No broker listens on a fresh free port, so the connect throws and the label shows
            // the error.
            using (FormUtil form = ConnectTo(FreePort()))
            {
                Assert.StartsWith("Cannot connect to 127.0.0.1:", MessageViewDetailTests.Find<Label>(form, "lblStatus").Text);
            }
        }
    }
}
