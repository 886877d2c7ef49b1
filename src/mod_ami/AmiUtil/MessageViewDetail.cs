/*
 * Shows the messages of one topic. A grid lists each matching entry of messageList by a running
 * number and its start time, and the right pane prints the chosen message as hex or as mixed ASCII
 * and hex, optionally followed by a field table decoded per meter type. The caller fills
 * messageList; on Load, LoadAll builds the grid and shows the first row. Row clicks and View all
 * pass copies of messages to amiUtilConnectionManager_GetMessageDataEvent, which formats them on
 * the UI thread and calls DecodeMessage, which prints rows through DisplayData. Context-menu items
 * copy, restyle or save the pane text, and closing raises closeFormEvent.
 */
using AmiSystemLib.MessageManager;
using AmiSystemLib.Model;
using AmiSystemLib.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AmiUtil
{
    public partial class MessageViewDetail : Form
    {
        /// <summary>
        /// The topic text is kept in lblTopics, and it is the value that every filter in LoadAll
        /// and btnViewAll_Click compares PreTopic against.
        /// </summary>
        public MessageViewDetail(string topic)
        {
            InitializeComponent();
            lblTopics.Text = topic;
        }

        /// <summary>
        /// Clears the pane and appends every message whose PreTopic equals the label text, in
        /// messageList order, then clears the grid selection so that no single row appears chosen.
        /// </summary>
        private void btnViewAll_Click(object sender, EventArgs e)
        {
            txtDisplayData.Text = string.Empty;
            foreach (var message in messageList)
            {
                if (message.PreTopic.Equals(lblTopics.Text))
                {
                    // A copy is passed because DecodeMessage replaces Data with the
                    // checksum-stripped buffer and sets the parsed topic fields; the list entry
                    // keeps its raw payload for later views.
                    var copy = new MessageBase
                    {
                        Data = message.Data,
                        PreTopic = message.PreTopic,
                        StartTime = message.StartTime
                    };
                    amiUtilConnectionManager_GetMessageDataEvent(copy);
                }
            }

            dtgTopics.ClearSelection();
        }

        /// <summary>
        /// Formats one message and appends it to the pane; when View structure is checked, the
        /// decoded table follows it.
        /// </summary>
        private void amiUtilConnectionManager_GetMessageDataEvent(MessageBase message)
        {
            var myDelegater = new MethodInvoker(() =>
            {
                string strMsg = string.Empty;
                string decodeStrMsg = string.Empty;
                if (this.chkDisplayHex.Checked)
                {
                    strMsg = "Time:" + message.StartTime + " \nTopic: " + message.PreTopic + " \nPlayload: " +
                               message.Data.BytesToHexString() + "\n";
                }
                else
                {
                    strMsg = "Time:" + message.StartTime + " \nTopic: " + message.PreTopic;
                    foreach (var t in message.Data)
                    {
                        var single = new[] {t};
                        // Bytes 33 to 124 and the byte 20 are written as ASCII characters, and any
                        // other byte as hex; for example, bytes 0x41 0x00 produce "A" followed by
                        // the hex text of 0x00.
                        if ((t > 32 && t < 125) || t == 20)
                        {
                            decodeStrMsg += Encoding.ASCII.GetString(single);
                        }
                        else
                        {
                            decodeStrMsg += single.BytesToHexString();
                        }
                    }

                    strMsg = strMsg + " \nPlayload: " + decodeStrMsg;
                }
                this.txtDisplayData.AppendText(strMsg + "\n\n");

                if (this.ttViewMessage.Checked)
                    DecodeMessage(message);
            });

            // When called from another thread, Invoke runs the block on the thread that owns the
            // form and waits for it; otherwise the block runs at once.
            if (this.InvokeRequired)
                this.Invoke(myDelegater);
            else
                myDelegater.Invoke();
            
        }

        #region AMIMessageProcess
        /// <summary>
        /// Appends START and END markers around either an error line or a column header plus rows
        /// from the decoder chosen by meter type; it returns early after the END marker on a bad
        /// topic or a null buffer.
        /// </summary>
        private void DecodeMessage(MessageBase msgBase)
        {

            byte[] data = msgBase.Data;

            txtDisplayData.AppendText(
                    "===>>>=======================================>START_DECODE<=========================================<<<===");

            char[] separators = new[] { '/' };
            string[] arrServerId;
            try
            {
                // Topic parts 1 to 5 feed the fields, so part 0 is skipped: "p/T/ELS1/LoPro/D1/M1"
                // gives Type T, MeterType ELS1, MessageType LoPro, DcuCode D1 and MeterCode M1. A
                // topic with fewer than six parts, or a null topic, throws and is reported as a
                // bad format.
                arrServerId = msgBase.PreTopic.Split(separators);
                msgBase.Type = arrServerId[1];
                msgBase.MeterType = arrServerId[2];
                msgBase.MessageType = arrServerId[3];
                msgBase.DcuCode = arrServerId[4];
                msgBase.MeterCode = arrServerId[5];
            }
            catch (Exception)
            {
                txtDisplayData.AppendText("\nTOPIC_IS_NOT_CORRECT_FORMART!!!!!                            ");
                txtDisplayData.AppendText(
                    "\n===>>>========================================>END_DECODE<==========================================<<<===");
                txtDisplayData.AppendText("\n\n");
                return;
            }

            // A null result ends the decode with the empty-data line instead of the table.
            byte[] buff = FileUtil.RemovedCheckSum(msgBase.Data);
            if (buff == null)
            {
                txtDisplayData.AppendText("\nDATA_IS_EMPTY!!!!!                            ");
                txtDisplayData.AppendText(
                    "\n===>>>========================================>END_DECODE<==========================================<<<===");
                txtDisplayData.AppendText("\n\n");
                return;
            }

            // The decoders below read msgBase.Data, so they see the stripped buffer, not the raw
            // payload.
            msgBase.Data = buff;

            List<DataField> lstResult = new List<DataField>();
            txtDisplayData.AppendText(
                    "\nTagId   Obis               Value                                             Name\n");
           
            // Each handled meter type uses its own decode util. MessageType "LoPro" yields a list
            // of load profiles, each printed as its own block, and any other message type yields
            // one field list. Types without a decode branch print only the header between the
            // markers.
            switch (msgBase.MeterType)
            {
                case "ELS1":
                    if (msgBase.MessageType == "LoPro")
                    {
                        var loadProfilePacketList = MimeTorElsterDecodeUtil.GetLoadProfileList(msgBase);
                        foreach (var item in loadProfilePacketList.LoadProfileList)
                        {
                            DisplayData(item);
                        }
                    }
                    else
                    {
                        lstResult = MimeTorElsterDecodeUtil.DataValueList(msgBase);
                        DisplayData(lstResult);

                    }

                    break;
                case "LAN1":
                    if (msgBase.MessageType == "LoPro")
                    {
                        var loadProfilePacketList = MimeTorLandisDecodeUtil.GetLoadProfileList(msgBase);
                        foreach (var item in loadProfilePacketList.LoadProfileList)
                        {
                            DisplayData(item);
                        }
                    }
                    else
                    {
                        lstResult = MimeTorLandisDecodeUtil.DataValueList(msgBase);
                        DisplayData(lstResult);

                    }
                    break;
                case "DTS1":
                    if (msgBase.MessageType == "LoPro")
                    {
                        var loadProfilePacketList = MimeTorStarDecodeUtil.GetLoadProfileList(msgBase);
                        foreach (var item in loadProfilePacketList.LoadProfileList)
                        {
                            DisplayData(item);
                        }
                    }
                    else
                    {
                        lstResult = MimeTorStarDecodeUtil.DataValueList(msgBase);
                        DisplayData(lstResult);

                    }

                    break;
                case "HEX1":
                    break;
                case "GEN1":
                    break;
                case "GEL1":
                    if (msgBase.MessageType == "LoPro")
                    {
                        var loadProfilePacketList = MimeTorGelexDecodeUtil.GetLoadProfileList(msgBase);
                        foreach (var item in loadProfilePacketList.LoadProfileList)
                        {
                            DisplayData(item);
                        }
                    }
                    else
                    {
                        lstResult = MimeTorGelexDecodeUtil.DataValueList(msgBase);
                        DisplayData(lstResult);

                    }
                    break;
                default:
                    break;
            }
            txtDisplayData.AppendText(
                   "\n===>>>========================================>END_DECODE<==========================================<<<===");
            txtDisplayData.AppendText("\n\n");

        }

        /// <summary>
        /// Nothing in this form adds to the list, so the caller must fill it before Load or before
        /// calling LoadAll for the grid to show rows.
        /// </summary>
        public List<MessageBase> messageList = new List<MessageBase>();

        /// <summary>
        /// Prints one line per entry: TagId, FieldCode, Data, padding, then " -" and Name. A field
        /// with ValueFullList prints each of its values; otherwise a field with events prints each
        /// event; otherwise the field itself is printed. A blank line closes the list.
        /// </summary>
        private void DisplayData(List<DataField> list)
        {
            foreach (var meter in list)
            {
                string space = string.Empty;
                string data = string.Empty;


                if (meter.ValueFullList != null)
                {
                    foreach (var v in meter.ValueFullList)
                    {
                        space = string.Empty;
                        data = string.Empty;
                        if (v.Data != null)
                        {
                            // Padding lines up the Name column: data of length 10 gives 28 - 10 =
                            // 18 pairs, which is 36 spaces; length 25 or more gets none; null data
                            // gets 8 × 8 = 64 spaces.
                            if (v.Data.Length < 25)
                            {
                                for (int j = 0; j < 28 - v.Data.Length; j++)
                                {
                                    space += "  ";
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                space += "        ";
                            }
                        }
                        data = "\n  " + v.TagId + "             " + v.FieldCode + "            " + v.Data + (space) + " -" + v.Name;
                        txtDisplayData.AppendText(data);
                    }
                }
                else if (meter.EventList.Count > 0)
                {
                    foreach (var v in meter.EventList)
                    {
                        space = string.Empty;
                        data = string.Empty;
                        if (v.Data != null)
                        {
                            if (v.Data.Length < 25)
                            {
                                for (int j = 0; j < 28 - v.Data.Length; j++)
                                {
                                    space += "  ";
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                space += "        ";
                            }
                        }
                        data = "\n  " + v.TagId + "             " + v.FieldCode + "            " + v.Data + (space) + " -" + v.Name;
                        txtDisplayData.AppendText(data);
                    }
                }
                else
                {
                    string space1 = string.Empty;
                    string data1 = string.Empty;
                    if (meter.Data != null)
                    {
                        // The limit here is 24: length 20 gives 16 pairs (32 spaces), length 24
                        // adds none, a longer value gets 64 spaces, and null data gets 28 pairs
                        // (56 spaces).
                        if (meter.Data.Length < 24)
                        {
                            for (int j = 0; j < 28 - meter.Data.Length; j++)
                            {
                                space1 += "  ";
                            }
                        }
                        else
                        {
                            if (meter.Data.Length == 24)
                            {
                                space = "";
                            }
                            else
                            {
                                for (int j = 0; j < 8; j++)
                                {
                                    space1 += "        ";
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < 28; j++)
                        {
                            space1 += "  ";
                        }
                    }
                    data1 = "\n  " + meter.TagId + "             " + meter.FieldCode + "            " + meter.Data + (space1) + " -" + meter.Name;
                    txtDisplayData.AppendText(data1);
                }

            }
            txtDisplayData.AppendText("\n");

        }

        #endregion

        /// <summary>
        /// CurrentRow can be null when the grid has no current cell, so a click then shows nothing.
        /// </summary>
        private void dtgTopics_Click(object sender, EventArgs e)
        {
            if (dtgTopics.CurrentRow != null)
                DisplayByIndex(dtgTopics.CurrentRow.Index);
        }

        /// <summary>
        /// Reads the Time cell of the row and shows the first message in all of messageList whose
        /// StartTime equals that text, so messages sharing a start time show the first match. Any
        /// failure, such as index 0 on an empty grid or a null cell value, is swallowed and leaves
        /// the pane empty.
        /// </summary>
        private void DisplayByIndex(int index)
        {
            txtDisplayData.Text = string.Empty;
            try
            {
                string time = dtgTopics.Rows[index].Cells[Time.Index].Value.ToString();
                var query = from r in messageList
                            where r.StartTime.Equals(time)
                            select r;
                if (query.Count() > 0)
                {
                    var copy = new MessageBase
                    {
                        Data = query.First().Data,
                        PreTopic = query.First().PreTopic,
                        StartTime = query.First().StartTime
                    };
                    amiUtilConnectionManager_GetMessageDataEvent(copy);


                }
            }
            catch
            {
                /*Do nothing*/
            }

        }

        /// <summary>
        /// Rebuilds the grid from messageList, adding one row per message on this topic, numbered
        /// from 1, with its StartTime, then shows the first row; three matching messages give rows
        /// 1, 2 and 3.
        /// </summary>
        public void LoadAll()
        {
            int i = 0;
            dtgTopics.Rows.Clear();
            foreach (var message in messageList)
            {
                if (message.PreTopic.Equals(lblTopics.Text))
                {
                    i++;
                    dtgTopics.Rows.Add(i, message.StartTime);


                }

            }
            txtDisplayData.Text = string.Empty;

            DisplayByIndex(0);
        }

        private void MessageViewDetail_Load(object sender, EventArgs e)
        {
            LoadAll();
        }

        /// <summary>
        /// Copies only the selected text. SetText throws on an empty string and that error is
        /// ignored, so copying with no selection does nothing.
        /// </summary>
        private void ttCopy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(txtDisplayData.SelectedText);
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// This handler and the two colour handlers change only how the pane looks, never its text.
        /// </summary>
        private void ttFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();

            //Set The Font
            DialogResult result = fd.ShowDialog();

            //See if Okay was presses
            if (result == DialogResult.OK)
                this.txtDisplayData.Font = fd.Font;
        }

        private void ttbkColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();


            DialogResult result = colorDialog.ShowDialog();

            //See if Okay was presses
            if (result == DialogResult.OK)
                this.txtDisplayData.BackColor = colorDialog.Color;
        }

        private void ttSaveToFile_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save to txt file!!";
            saveFileDialog.Filter = @"Text(TXT)|*.txt";
            // The default name embeds today's date as the current culture's long date string.
            saveFileDialog.FileName = @"Data_" + DateTime.Now.ToLongDateString() + ".txt";
            DialogResult result = saveFileDialog.ShowDialog();

            //See if Okay was presses
            if (result == DialogResult.OK)
            {
                WriteDataToFile(saveFileDialog.FileName, txtDisplayData.Text);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the pane text followed by a line break; a failure while writing shows an error
        /// box instead of throwing.
        /// </summary>
        private void WriteDataToFile(String filePath, String data)
        {
            System.IO.TextWriter tw = new System.IO.StreamWriter(filePath);
            try
            {
                tw.WriteLine(data);
                tw.Close();

            }
            catch (Exception)
            {
                MessageBox.Show("Save file error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ttColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();


            DialogResult result = colorDialog.ShowDialog();

            //See if Okay was presses
            if (result == DialogResult.OK)
                this.txtDisplayData.ForeColor = colorDialog.Color;
        }

        public delegate void CloseForm();

        /// <summary>
        /// Raised from FormClosing so the owner learns that this view is going away; with no
        /// subscriber nothing happens.
        /// </summary>
        public event CloseForm closeFormEvent;
        private void MessageViewDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (closeFormEvent != null)
                this.closeFormEvent();
        }

        /// <summary>
        /// Changing the label also changes the topic that LoadAll and View all filter on.
        /// </summary>
        public void SetTitle(string title)
        {
            this.lblTopics.Text = title;
        }
    }
}
