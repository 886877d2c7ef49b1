/*
 * Shows the broker's traffic as one grid row per topic with a running message count, and keeps
 * every received message in one list that the detail window reads. Messages arrive on the
 * connection manager's reader thread and are moved onto the UI thread before the list or grid is
 * touched. Double-clicking a row opens the single detail window on that topic, or points the open
 * one at it, and new messages on the viewed topic reload it.
 */
using AmiSystemLib.MessageManager;
using AmiSystemLib.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AmiUtil
{
    public partial class FormUtil : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(FormUtil));

        /// <summary>
        /// Raises its event on the MQTT reader thread, not the UI thread.
        /// </summary>
        private readonly AmiUtilConnectionManager amiUtilConnectionManager = new AmiUtilConnectionManager();
        /// <summary>
        /// Every message received, in arrival order, touched only on the UI thread and shared by
        /// reference with the detail window.
        /// </summary>
        private readonly List<MessageBase> messageList = new List<MessageBase>();
        private MessageViewDetail messageViewDetail;
        private string viewTopic;

        public FormUtil()
        {
            InitializeComponent();
            amiUtilConnectionManager.GetMessageDataEvent += amiUtilConnectionManager_GetMessageDataEvent;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            string host = ServerConfig.GetSetting("ServerHost");
            string port = ServerConfig.GetSetting("ServerPort");
            try
            {
                // int.Parse sits inside the try, so an empty or non-numeric port setting ends up
                // in the error label, just like a refused connection.
                amiUtilConnectionManager.Connect(host, int.Parse(port));
                lblStatus.Text = "Connected to " + host + ":" + port;
                log.Info(lblStatus.Text);
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Cannot connect to " + host + ":" + port + ": " + ex.Message;
                log.Error(lblStatus.Text, ex);
            }
        }

        private void amiUtilConnectionManager_GetMessageDataEvent(MessageBase message)
        {
            var myDelegater = new MethodInvoker(() =>
            {
                messageList.Add(message);
                // Counts by scanning the whole list, so each message costs time linear in all
                // messages so far; two messages on topic A and then one on B give rows A=2 and
                // B=1.
                int count = messageList.Count(m => m.PreTopic.Equals(message.PreTopic));
                var row = dtgTopics.Rows.Cast<DataGridViewRow>()
                    .FirstOrDefault(r => message.PreTopic.Equals(r.Cells[Topic.Index].Value));
                if (row == null)
                    dtgTopics.Rows.Add(message.PreTopic, count);
                else
                    row.Cells[Count.Index].Value = count;

                if (messageViewDetail != null && message.PreTopic.Equals(viewTopic))
                    messageViewDetail.LoadAll();
            });

            // Invoke is synchronous: the reader thread waits until the UI thread has run the
            // delegate, so messages are added in the order received.
            if (this.InvokeRequired)
                this.Invoke(myDelegater);
            else
                myDelegater.Invoke();
        }

        private void dtgTopics_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row has row index -1.
            if (e.RowIndex < 0)
                return;
            viewTopic = dtgTopics.Rows[e.RowIndex].Cells[Topic.Index].Value.ToString();
            if (messageViewDetail == null)
            {
                // The window gets the same list instance, so it also sees messages added later.
                messageViewDetail = new MessageViewDetail(viewTopic) { messageList = messageList };
                messageViewDetail.closeFormEvent += () => messageViewDetail = null;
                messageViewDetail.Show(this);
            }
            else
            {
                messageViewDetail.SetTitle(viewTopic);
                messageViewDetail.LoadAll();
            }
        }

        private void btnServerConfig_Click(object sender, EventArgs e)
        {
            using (var serverConfig = new ServerConfig())
            {
                serverConfig.ShowDialog(this);
            }
        }

        private void FormUtil_FormClosing(object sender, FormClosingEventArgs e)
        {
            amiUtilConnectionManager.Disconnect();
        }
    }
}
