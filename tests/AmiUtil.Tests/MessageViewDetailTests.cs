/*
 * Tests the detail window's decoding on forms that are built but mostly not shown: each test fills
 * the window's message list, calls LoadAll or clicks a button, and matches the displayed text with
 * regular expressions. The assembly attribute turns off parallel test runs, because these tests
 * and the main-window tests share Application.OpenForms, the saved server settings and a broker.
 */
using System.Linq;
using System.Windows.Forms;
using AmiSystemLib.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AmiUtil.Tests
{
    public class MessageViewDetailTests
    {
        /// <summary>
        /// A six-part topic that the view accepts; the three-part topic below is reported as
        /// incorrectly formatted.
        /// </summary>
        private const string Topic = "AMI/MIMETOR/ELS1/Instan/DCU01/MT01";

        internal static byte[] Hex(string hex)
        {
            // Reads each space-separated token as one base-16 byte, so "4D" gives 77.
            return hex.Split(' ').Select(h => System.Convert.ToByte(h, 16)).ToArray();
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            // Also searches nested controls; Single throws when the name matches no control or
            // several, so a renamed control fails the test.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static MessageViewDetail View(string topic, params string[] frames)
        {
            var form = new MessageViewDetail(topic);
            for (int i = 0; i < frames.Length; i++)
            {
                // StartTime ends in the frame's index, so each message gets a distinct time.
                form.messageList.Add(new MessageBase { PreTopic = topic, Data = Hex(frames[i]), StartTime = "2026-12-10 10:00:00.00" + i });
            }
            return form;
        }

        private static string Decode(string topic, string frame)
        {
            using (var form = View(topic, frame))
            {
                // LoadAll runs without the form being shown.
                form.LoadAll();
                return Find<RichTextBox>(form, "txtDisplayData").Text;
            }
        }

        [Theory]
        [InlineData("ELS1", 0x01, 0x02, 0x03, 0x04, 0x06)]
        [InlineData("LAN1", 0x11, 0x12, 0x13, 0x15, 0x16)]
        [InlineData("DTS1", 0x21, 0x22, 0x23, 0x24, 0x26)]
        [InlineData("GEL1", 0x31, 0x32, 0x33, 0x34, 0x36)]
        public void DecodesEveryKindOfFieldPerMeterType(string meterType, int text, int time, int number, int values, int events)
        {
            // Tag ids go into the frame as hex but are expected in the text as decimal numbers:
            // the LAN1 row writes 0x11 as "11" in the frame and expects "17" in the text.
            string frame = string.Format(
                "{0:X2} 04 4D 54 30 31 {1:X2} 06 1A 0C 0A 08 1E 00 {2:X2} 04 00 01 E2 40 {3:X2} 08 00 00 00 0A 00 00 00 14 " +
                "{4:X2} 0C 1A 0C 09 17 3B 00 1A 0C 0A 01 02 03 5A", text, time, number, values, events);

            string shown = Decode("AMI/MIMETOR/" + meterType + "/Instan/DCU01/MT01", frame);

            Assert.Matches(text + @"\s+0\.0\.96\.1\.0\s+MT01\s+-Meter serial", shown);
            Assert.Matches(time + @"\s+0\.0\.1\.0\.0\s+2026-12-10 08:30:00\s+-Meter clock", shown);
            Assert.Matches(number + @"\s+1\.8\.0\s+123456\s+-Active energy import\n", shown);
            Assert.Matches(values + @"\s+1\.8\s+10\s+-Active energy import rate T1", shown);
            Assert.Matches(values + @"\s+1\.8\s+20\s+-Active energy import rate T2", shown);
            Assert.Matches(events + @"\s+0\.0\.96\.7\.0\s+2026-12-09 23:59:00\s+-Power failure", shown);
            Assert.Matches(events + @"\s+0\.0\.96\.7\.0\s+2026-12-10 01:02:03\s+-Power failure", shown);
        }

        [Fact]
        public void LoadProfileShowsEveryRecord()
        {
            string shown = Decode("AMI/MIMETOR/GEL1/LoPro/DCU01/MT07",
                "0E 32 06 1A 0C 0A 00 00 00 33 04 00 00 00 64 0E 32 06 1A 0C 0A 00 0F 00 33 04 00 00 00 65 00");

            // Each record is expected as its clock line followed by its energy line.
            Assert.Matches(@"2026-12-10 00:00:00\s+-Meter clock\s+51\s+1\.8\.0\s+100\s+-Active energy import", shown);
            Assert.Matches(@"2026-12-10 00:15:00\s+-Meter clock\s+51\s+1\.8\.0\s+101\s+-Active energy import", shown);
        }

        [Fact]
        public void DisplayHexOffShowsThePayloadAsAscii()
        {
            using (var form = View(Topic, "01 04 4D 54 30 31 00"))
            {
                // With the hex option off, the payload is shown as characters, expected verbatim
                // after the view's "Playload:" label.
                Find<CheckBox>(form, "chkDisplayHex").Checked = false;
                form.LoadAll();

                Assert.Contains("Playload: 0104MT0100", Find<RichTextBox>(form, "txtDisplayData").Text);
            }
        }

        [Theory]
        [InlineData("AMI/MIMETOR/ELS1", "01 04 4D 54 30 31 00", "TOPIC_IS_NOT_CORRECT_FORMART")]
        [InlineData(Topic, "5A", "DATA_IS_EMPTY")]
        [InlineData(Topic, "7F 02 AB CD 00", @"127\s+AB CD\s+-Unknown")]
        [InlineData(Topic, "01 04 4D 54 30 31 03 04 00 01 00", @"MT01\s+-Meter serial\s+===>>>=+>END_DECODE")]
        public void BadTopicsAndFramesAreReported(string topic, string frame, string expected)
        {
            // Each case pairs a topic and frame with a pattern the text must match: a short topic,
            // a one-byte frame, an unknown tag shown with its raw bytes, and a decode that ends
            // with the END_DECODE marker.
            Assert.Matches(expected, Decode(topic, frame));
        }

        [Fact]
        public void ViewAllShowsEveryMessageOfTheTopic()
        {
            using (var form = View(Topic, "01 04 4D 54 30 31 00", "01 04 4D 54 30 32 00"))
            {
                // A message on another topic in the same list must not appear in the output.
                form.messageList.Add(new MessageBase { PreTopic = "AMI/MIMETOR/ELS1/Instan/DCU01/MT09", Data = Hex("01 00 00"), StartTime = "x" });
                // Shown because PerformClick does nothing on a button that cannot be selected, as
                // is the case while its form is hidden.
                form.Show();
                Find<Button>(form, "btnViewAll").PerformClick();

                string shown = Find<RichTextBox>(form, "txtDisplayData").Text;
                Assert.Matches(@"MT01\s+-Meter serial", shown);
                Assert.Matches(@"MT02\s+-Meter serial", shown);
                Assert.DoesNotContain("MT09", shown);
            }
        }
    }
}
