namespace WindowsFormsApplication1
{
    partial class pro4EventsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.eventsControl = new System.Windows.Forms.Label();
            this.numEventsTextBox = new System.Windows.Forms.TextBox();
            this.eventsLabel = new System.Windows.Forms.Label();
            this.eventsRichTextBox = new System.Windows.Forms.RichTextBox();
            this.pro4SerialPort = new System.IO.Ports.SerialPort(this.components);
            this.clearEventsButton = new System.Windows.Forms.Button();
            this.excelOpenButton = new System.Windows.Forms.Button();
            this.eventsSaveButton = new System.Windows.Forms.Button();
            this.EventsCancelButton = new System.Windows.Forms.Button();
            this.eventsDownloadButton = new System.Windows.Forms.Button();
            this.pro4ConnectButton = new System.Windows.Forms.Button();
            this.cancelControl = new System.Windows.Forms.Label();
            this.clearEventsControl = new System.Windows.Forms.Label();
            this.saveControl = new System.Windows.Forms.Label();
            this.downloadControl = new System.Windows.Forms.Label();
            this.connectControl = new System.Windows.Forms.Label();
            this.excelControl = new System.Windows.Forms.Label();
            this.numEventsPanel = new System.Windows.Forms.Panel();
            this.numEventsMessageLabel = new System.Windows.Forms.Label();
            this.numEventsOKControl = new System.Windows.Forms.Label();
            this.eventsUpDownCounter = new System.Windows.Forms.NumericUpDown();
            this.numEventsLabel = new System.Windows.Forms.Label();
            this.numEventsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsUpDownCounter)).BeginInit();
            this.SuspendLayout();
            // 
            // eventsControl
            // 
            this.eventsControl.AutoSize = true;
            this.eventsControl.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventsControl.Location = new System.Drawing.Point(170, 10);
            this.eventsControl.Name = "eventsControl";
            this.eventsControl.Size = new System.Drawing.Size(173, 16);
            this.eventsControl.TabIndex = 0;
            this.eventsControl.Text = "Pro 4 Events Manager";
            // 
            // numEventsTextBox
            // 
            this.numEventsTextBox.Enabled = false;
            this.numEventsTextBox.Location = new System.Drawing.Point(104, 77);
            this.numEventsTextBox.Name = "numEventsTextBox";
            this.numEventsTextBox.Size = new System.Drawing.Size(74, 20);
            this.numEventsTextBox.TabIndex = 2;
            this.numEventsTextBox.Text = "1-1000";
            // 
            // eventsLabel
            // 
            this.eventsLabel.AutoSize = true;
            this.eventsLabel.Enabled = false;
            this.eventsLabel.Location = new System.Drawing.Point(101, 100);
            this.eventsLabel.Name = "eventsLabel";
            this.eventsLabel.Size = new System.Drawing.Size(66, 13);
            this.eventsLabel.TabIndex = 3;
            this.eventsLabel.Text = "Event Count";
            // 
            // eventsRichTextBox
            // 
            this.eventsRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eventsRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventsRichTextBox.Location = new System.Drawing.Point(23, 75);
            this.eventsRichTextBox.Name = "eventsRichTextBox";
            this.eventsRichTextBox.Size = new System.Drawing.Size(462, 270);
            this.eventsRichTextBox.TabIndex = 5;
            this.eventsRichTextBox.Text = "";
            // 
            // clearEventsButton
            // 
            this.clearEventsButton.Enabled = false;
            this.clearEventsButton.ForeColor = System.Drawing.Color.Black;
            this.clearEventsButton.Location = new System.Drawing.Point(261, 318);
            this.clearEventsButton.Name = "clearEventsButton";
            this.clearEventsButton.Size = new System.Drawing.Size(75, 27);
            this.clearEventsButton.TabIndex = 9;
            this.clearEventsButton.Text = "Clear Events";
            this.clearEventsButton.UseVisualStyleBackColor = true;
            this.clearEventsButton.Visible = false;
            this.clearEventsButton.Click += new System.EventHandler(this.clearEventsButton_Click);
            // 
            // excelOpenButton
            // 
            this.excelOpenButton.Enabled = false;
            this.excelOpenButton.ForeColor = System.Drawing.Color.Black;
            this.excelOpenButton.Location = new System.Drawing.Point(149, 318);
            this.excelOpenButton.Name = "excelOpenButton";
            this.excelOpenButton.Size = new System.Drawing.Size(74, 27);
            this.excelOpenButton.TabIndex = 8;
            this.excelOpenButton.Text = "Excel";
            this.excelOpenButton.UseVisualStyleBackColor = true;
            this.excelOpenButton.Visible = false;
            this.excelOpenButton.Click += new System.EventHandler(this.excelOpenButton_Click);
            // 
            // eventsSaveButton
            // 
            this.eventsSaveButton.Enabled = false;
            this.eventsSaveButton.ForeColor = System.Drawing.Color.Black;
            this.eventsSaveButton.Location = new System.Drawing.Point(29, 318);
            this.eventsSaveButton.Name = "eventsSaveButton";
            this.eventsSaveButton.Size = new System.Drawing.Size(74, 27);
            this.eventsSaveButton.TabIndex = 7;
            this.eventsSaveButton.Text = "Save ";
            this.eventsSaveButton.UseVisualStyleBackColor = true;
            this.eventsSaveButton.Visible = false;
            this.eventsSaveButton.Click += new System.EventHandler(this.eventsSaveButton_Click);
            // 
            // EventsCancelButton
            // 
            this.EventsCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.EventsCancelButton.ForeColor = System.Drawing.Color.Black;
            this.EventsCancelButton.Location = new System.Drawing.Point(370, 318);
            this.EventsCancelButton.Name = "EventsCancelButton";
            this.EventsCancelButton.Size = new System.Drawing.Size(80, 27);
            this.EventsCancelButton.TabIndex = 6;
            this.EventsCancelButton.Text = "Cancel";
            this.EventsCancelButton.UseVisualStyleBackColor = true;
            this.EventsCancelButton.Visible = false;
            this.EventsCancelButton.Click += new System.EventHandler(this.EventsCancelButton_Click);
            // 
            // eventsDownloadButton
            // 
            this.eventsDownloadButton.BackColor = System.Drawing.Color.White;
            this.eventsDownloadButton.Enabled = false;
            this.eventsDownloadButton.ForeColor = System.Drawing.Color.Black;
            this.eventsDownloadButton.Location = new System.Drawing.Point(90, 320);
            this.eventsDownloadButton.Name = "eventsDownloadButton";
            this.eventsDownloadButton.Size = new System.Drawing.Size(77, 25);
            this.eventsDownloadButton.TabIndex = 4;
            this.eventsDownloadButton.Text = "Download";
            this.eventsDownloadButton.UseVisualStyleBackColor = false;
            this.eventsDownloadButton.Visible = false;
            this.eventsDownloadButton.Click += new System.EventHandler(this.eventsDownloadButton_Click);
            // 
            // pro4ConnectButton
            // 
            this.pro4ConnectButton.ForeColor = System.Drawing.Color.Black;
            this.pro4ConnectButton.Location = new System.Drawing.Point(312, 320);
            this.pro4ConnectButton.Name = "pro4ConnectButton";
            this.pro4ConnectButton.Size = new System.Drawing.Size(76, 25);
            this.pro4ConnectButton.TabIndex = 1;
            this.pro4ConnectButton.Text = "Connect";
            this.pro4ConnectButton.UseVisualStyleBackColor = true;
            this.pro4ConnectButton.Visible = false;
            this.pro4ConnectButton.Click += new System.EventHandler(this.pro4ConnectButton_Click);
            // 
            // cancelControl
            // 
            this.cancelControl.ForeColor = System.Drawing.Color.White;
            this.cancelControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
            this.cancelControl.Location = new System.Drawing.Point(409, 47);
            this.cancelControl.Name = "cancelControl";
            this.cancelControl.Size = new System.Drawing.Size(77, 27);
            this.cancelControl.TabIndex = 15;
            this.cancelControl.Text = "Cancel";
            this.cancelControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancelControl.Click += new System.EventHandler(this.cancelControl_Click);
            this.cancelControl.MouseEnter += new System.EventHandler(this.cancelControl_MouseEnter);
            this.cancelControl.MouseLeave += new System.EventHandler(this.cancelControl_MouseLeave);
            // 
            // clearEventsControl
            // 
            this.clearEventsControl.Enabled = false;
            this.clearEventsControl.ForeColor = System.Drawing.Color.White;
            this.clearEventsControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
            this.clearEventsControl.Location = new System.Drawing.Point(332, 47);
            this.clearEventsControl.Name = "clearEventsControl";
            this.clearEventsControl.Size = new System.Drawing.Size(77, 27);
            this.clearEventsControl.TabIndex = 14;
            this.clearEventsControl.Text = "Clear Events";
            this.clearEventsControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.clearEventsControl.Click += new System.EventHandler(this.clearEventsControl_Click);
            this.clearEventsControl.MouseEnter += new System.EventHandler(this.clearEventsControl_MouseEnter);
            this.clearEventsControl.MouseLeave += new System.EventHandler(this.clearEventsControl_MouseLeave);
            // 
            // saveControl
            // 
            this.saveControl.Enabled = false;
            this.saveControl.ForeColor = System.Drawing.Color.White;
            this.saveControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
            this.saveControl.Location = new System.Drawing.Point(178, 47);
            this.saveControl.Name = "saveControl";
            this.saveControl.Size = new System.Drawing.Size(77, 27);
            this.saveControl.TabIndex = 13;
            this.saveControl.Text = "Save";
            this.saveControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.saveControl.Click += new System.EventHandler(this.saveControl_Click);
            this.saveControl.MouseEnter += new System.EventHandler(this.saveControl_MouseEnter);
            this.saveControl.MouseLeave += new System.EventHandler(this.saveControl_MouseLeave);
            // 
            // downloadControl
            // 
            this.downloadControl.Enabled = false;
            this.downloadControl.ForeColor = System.Drawing.Color.White;
            this.downloadControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
            this.downloadControl.Location = new System.Drawing.Point(101, 47);
            this.downloadControl.Name = "downloadControl";
            this.downloadControl.Size = new System.Drawing.Size(77, 27);
            this.downloadControl.TabIndex = 12;
            this.downloadControl.Text = "Download";
            this.downloadControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.downloadControl.Click += new System.EventHandler(this.downloadControl_Click);
            this.downloadControl.MouseEnter += new System.EventHandler(this.downloadControl_MouseEnter);
            this.downloadControl.MouseLeave += new System.EventHandler(this.downloadControl_MouseLeave);
            // 
            // connectControl
            // 
            this.connectControl.ForeColor = System.Drawing.Color.White;
            this.connectControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
            this.connectControl.Location = new System.Drawing.Point(24, 47);
            this.connectControl.Name = "connectControl";
            this.connectControl.Size = new System.Drawing.Size(77, 27);
            this.connectControl.TabIndex = 11;
            this.connectControl.Text = "Connect";
            this.connectControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.connectControl.Click += new System.EventHandler(this.connectControl_Click);
            this.connectControl.MouseEnter += new System.EventHandler(this.connectControl_MouseEnter);
            this.connectControl.MouseLeave += new System.EventHandler(this.connectControl_MouseLeave);
            // 
            // excelControl
            // 
            this.excelControl.Enabled = false;
            this.excelControl.ForeColor = System.Drawing.Color.White;
            this.excelControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
            this.excelControl.Location = new System.Drawing.Point(255, 47);
            this.excelControl.Name = "excelControl";
            this.excelControl.Size = new System.Drawing.Size(77, 27);
            this.excelControl.TabIndex = 10;
            this.excelControl.Text = "Excel";
            this.excelControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.excelControl.Click += new System.EventHandler(this.excelControl_Click);
            this.excelControl.MouseEnter += new System.EventHandler(this.excelControl_MouseEnter);
            this.excelControl.MouseLeave += new System.EventHandler(this.excelControl_MouseLeave);
            // 
            // numEventsPanel
            // 
            this.numEventsPanel.BackColor = System.Drawing.Color.LightGray;
            this.numEventsPanel.Controls.Add(this.numEventsMessageLabel);
            this.numEventsPanel.Controls.Add(this.numEventsOKControl);
            this.numEventsPanel.Controls.Add(this.eventsUpDownCounter);
            this.numEventsPanel.Controls.Add(this.numEventsLabel);
            this.numEventsPanel.Location = new System.Drawing.Point(25, 76);
            this.numEventsPanel.Name = "numEventsPanel";
            this.numEventsPanel.Size = new System.Drawing.Size(461, 21);
            this.numEventsPanel.TabIndex = 16;
            this.numEventsPanel.Visible = false;
            // 
            // numEventsMessageLabel
            // 
            this.numEventsMessageLabel.Location = new System.Drawing.Point(194, 5);
            this.numEventsMessageLabel.Name = "numEventsMessageLabel";
            this.numEventsMessageLabel.Size = new System.Drawing.Size(230, 23);
            this.numEventsMessageLabel.TabIndex = 3;
            this.numEventsMessageLabel.Text = "Select the number of messages to download";
            // 
            // numEventsOKControl
            // 
            this.numEventsOKControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numEventsOKControl.ForeColor = System.Drawing.Color.Maroon;
            this.numEventsOKControl.Location = new System.Drawing.Point(138, 2);
            this.numEventsOKControl.Name = "numEventsOKControl";
            this.numEventsOKControl.Size = new System.Drawing.Size(47, 16);
            this.numEventsOKControl.TabIndex = 2;
            this.numEventsOKControl.Text = "    OK    ";
            this.numEventsOKControl.Click += new System.EventHandler(this.numEventsOKControl_Click);
            this.numEventsOKControl.MouseEnter += new System.EventHandler(this.numEventsOKControl_MouseEnter);
            this.numEventsOKControl.MouseLeave += new System.EventHandler(this.numEventsOKControl_MouseLeave);
            // 
            // eventsUpDownCounter
            // 
            this.eventsUpDownCounter.BackColor = System.Drawing.Color.LightGray;
            this.eventsUpDownCounter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.eventsUpDownCounter.Location = new System.Drawing.Point(55, 2);
            this.eventsUpDownCounter.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.eventsUpDownCounter.Name = "eventsUpDownCounter";
            this.eventsUpDownCounter.Size = new System.Drawing.Size(68, 16);
            this.eventsUpDownCounter.TabIndex = 1;
            this.eventsUpDownCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numEventsLabel
            // 
            this.numEventsLabel.AutoSize = true;
            this.numEventsLabel.Location = new System.Drawing.Point(3, 2);
            this.numEventsLabel.Name = "numEventsLabel";
            this.numEventsLabel.Size = new System.Drawing.Size(46, 13);
            this.numEventsLabel.TabIndex = 0;
            this.numEventsLabel.Text = "(1-1000)";
            // 
            // pro4EventsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.numEventsPanel);
            this.Controls.Add(this.cancelControl);
            this.Controls.Add(this.clearEventsControl);
            this.Controls.Add(this.saveControl);
            this.Controls.Add(this.downloadControl);
            this.Controls.Add(this.connectControl);
            this.Controls.Add(this.excelControl);
            this.Controls.Add(this.eventsRichTextBox);
            this.Controls.Add(this.eventsDownloadButton);
            this.Controls.Add(this.eventsLabel);
            this.Controls.Add(this.numEventsTextBox);
            this.Controls.Add(this.pro4ConnectButton);
            this.Controls.Add(this.eventsControl);
            this.Controls.Add(this.clearEventsButton);
            this.Controls.Add(this.EventsCancelButton);
            this.Controls.Add(this.excelOpenButton);
            this.Controls.Add(this.eventsSaveButton);
            this.Name = "pro4EventsControl";
            this.Size = new System.Drawing.Size(511, 348);
            this.numEventsPanel.ResumeLayout(false);
            this.numEventsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsUpDownCounter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label eventsControl;
        private System.Windows.Forms.Button pro4ConnectButton;
        private System.Windows.Forms.TextBox numEventsTextBox;
        private System.Windows.Forms.Label eventsLabel;
        private System.Windows.Forms.Button eventsDownloadButton;
        private System.Windows.Forms.RichTextBox eventsRichTextBox;
        private System.Windows.Forms.Button EventsCancelButton;
        private System.IO.Ports.SerialPort pro4SerialPort;
        private System.Windows.Forms.Button eventsSaveButton;
        private System.Windows.Forms.Button excelOpenButton;
        private System.Windows.Forms.Button clearEventsButton;
        private System.Windows.Forms.Label excelControl;
        private System.Windows.Forms.Label connectControl;
        private System.Windows.Forms.Label downloadControl;
        private System.Windows.Forms.Label saveControl;
        private System.Windows.Forms.Label clearEventsControl;
        private System.Windows.Forms.Label cancelControl;
        private System.Windows.Forms.Panel numEventsPanel;
        private System.Windows.Forms.Label numEventsOKControl;
        private System.Windows.Forms.NumericUpDown eventsUpDownCounter;
        private System.Windows.Forms.Label numEventsLabel;
        private System.Windows.Forms.Label numEventsMessageLabel;
    }
}
