namespace AmiUtil
{
    partial class MessageViewDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dtgTopics;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.RichTextBox txtDisplayData;
        private System.Windows.Forms.Label lblTopics;
        private System.Windows.Forms.Button btnViewAll;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckBox chkDisplayHex;
        private System.Windows.Forms.CheckBox ttViewMessage;
        private System.Windows.Forms.ContextMenuStrip cMn;
        private System.Windows.Forms.ToolStripMenuItem ttCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ttFont;
        private System.Windows.Forms.ToolStripMenuItem ttColor;
        private System.Windows.Forms.ToolStripMenuItem ttbkColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ttSaveToFile;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageViewDetail));
            this.dtgTopics = new System.Windows.Forms.DataGridView();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDisplayData = new System.Windows.Forms.RichTextBox();
            this.cMn = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ttFont = new System.Windows.Forms.ToolStripMenuItem();
            this.ttColor = new System.Windows.Forms.ToolStripMenuItem();
            this.ttbkColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ttSaveToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTopics = new System.Windows.Forms.Label();
            this.btnViewAll = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ttViewMessage = new System.Windows.Forms.CheckBox();
            this.chkDisplayHex = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTopics)).BeginInit();
            this.cMn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgTopics
            // 
            this.dtgTopics.AllowUserToAddRows = false;
            this.dtgTopics.AllowUserToDeleteRows = false;
            this.dtgTopics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgTopics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgTopics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.Time});
            this.dtgTopics.Location = new System.Drawing.Point(3, 25);
            this.dtgTopics.Name = "dtgTopics";
            this.dtgTopics.ReadOnly = true;
            this.dtgTopics.Size = new System.Drawing.Size(202, 406);
            this.dtgTopics.TabIndex = 0;
            this.dtgTopics.Click += new System.EventHandler(this.dtgTopics_Click);
            // 
            // Index
            // 
            this.Index.HeaderText = "Index";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.Width = 50;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // txtDisplayData
            // 
            this.txtDisplayData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDisplayData.BackColor = System.Drawing.Color.Black;
            this.txtDisplayData.ContextMenuStrip = this.cMn;
            this.txtDisplayData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisplayData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.txtDisplayData.Location = new System.Drawing.Point(-1, 0);
            this.txtDisplayData.Name = "txtDisplayData";
            this.txtDisplayData.ReadOnly = true;
            this.txtDisplayData.Size = new System.Drawing.Size(543, 432);
            this.txtDisplayData.TabIndex = 1;
            this.txtDisplayData.Text = "";
            // 
            // cMn
            // 
            this.cMn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ttCopy,
            this.toolStripSeparator3,
            this.ttFont,
            this.ttColor,
            this.ttbkColor,
            this.toolStripSeparator2,
            this.ttSaveToFile});
            this.cMn.Name = "cMn";
            this.cMn.Size = new System.Drawing.Size(171, 126);
            // 
            // ttCopy
            // 
            this.ttCopy.Name = "ttCopy";
            this.ttCopy.Size = new System.Drawing.Size(170, 22);
            this.ttCopy.Text = "Copy";
            this.ttCopy.Click += new System.EventHandler(this.ttCopy_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
            // 
            // ttFont
            // 
            this.ttFont.Name = "ttFont";
            this.ttFont.Size = new System.Drawing.Size(170, 22);
            this.ttFont.Text = "Font size";
            this.ttFont.Click += new System.EventHandler(this.ttFont_Click);
            // 
            // ttColor
            // 
            this.ttColor.Name = "ttColor";
            this.ttColor.Size = new System.Drawing.Size(170, 22);
            this.ttColor.Text = "Text Color";
            this.ttColor.Click += new System.EventHandler(this.ttColor_Click);
            // 
            // ttbkColor
            // 
            this.ttbkColor.Name = "ttbkColor";
            this.ttbkColor.Size = new System.Drawing.Size(170, 22);
            this.ttbkColor.Text = "Background Color";
            this.ttbkColor.Click += new System.EventHandler(this.ttbkColor_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // ttSaveToFile
            // 
            this.ttSaveToFile.Name = "ttSaveToFile";
            this.ttSaveToFile.Size = new System.Drawing.Size(170, 22);
            this.ttSaveToFile.Text = "Save To File";
            this.ttSaveToFile.Click += new System.EventHandler(this.ttSaveToFile_Click);
            // 
            // lblTopics
            // 
            this.lblTopics.AutoSize = true;
            this.lblTopics.Location = new System.Drawing.Point(6, 6);
            this.lblTopics.Name = "lblTopics";
            this.lblTopics.Size = new System.Drawing.Size(39, 13);
            this.lblTopics.TabIndex = 1;
            this.lblTopics.Text = "TOPIC";
            // 
            // btnViewAll
            // 
            this.btnViewAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnViewAll.Location = new System.Drawing.Point(130, 437);
            this.btnViewAll.Name = "btnViewAll";
            this.btnViewAll.Size = new System.Drawing.Size(75, 23);
            this.btnViewAll.TabIndex = 2;
            this.btnViewAll.Text = "View all";
            this.btnViewAll.UseVisualStyleBackColor = true;
            this.btnViewAll.Click += new System.EventHandler(this.btnViewAll_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblTopics);
            this.splitContainer1.Panel1.Controls.Add(this.dtgTopics);
            this.splitContainer1.Panel1.Controls.Add(this.btnViewAll);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ttViewMessage);
            this.splitContainer1.Panel2.Controls.Add(this.chkDisplayHex);
            this.splitContainer1.Panel2.Controls.Add(this.btnClose);
            this.splitContainer1.Panel2.Controls.Add(this.txtDisplayData);
            this.splitContainer1.Size = new System.Drawing.Size(757, 464);
            this.splitContainer1.SplitterDistance = 208;
            this.splitContainer1.TabIndex = 3;
            // 
            // ttViewMessage
            // 
            this.ttViewMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ttViewMessage.AutoSize = true;
            this.ttViewMessage.Checked = true;
            this.ttViewMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ttViewMessage.Location = new System.Drawing.Point(93, 438);
            this.ttViewMessage.Name = "ttViewMessage";
            this.ttViewMessage.Size = new System.Drawing.Size(93, 17);
            this.ttViewMessage.TabIndex = 5;
            this.ttViewMessage.Text = "View structure";
            this.ttViewMessage.UseVisualStyleBackColor = true;
            // 
            // chkDisplayHex
            // 
            this.chkDisplayHex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDisplayHex.AutoSize = true;
            this.chkDisplayHex.Checked = true;
            this.chkDisplayHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplayHex.Location = new System.Drawing.Point(5, 438);
            this.chkDisplayHex.Name = "chkDisplayHex";
            this.chkDisplayHex.Size = new System.Drawing.Size(82, 17);
            this.chkDisplayHex.TabIndex = 5;
            this.chkDisplayHex.Text = "Display Hex";
            this.chkDisplayHex.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(458, 437);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // MessageViewDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 464);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MessageViewDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageViewDetail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageViewDetail_FormClosing);
            this.Load += new System.EventHandler(this.MessageViewDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgTopics)).EndInit();
            this.cMn.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
