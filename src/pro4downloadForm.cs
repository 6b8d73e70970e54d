/*
 * Builds a window holding one tab control whose single Events tab hosts a pro4EventsControl; the
 * constructor runs InitializeComponent to create and lay out these controls.
 */
using System;
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;
namespace WindowsFormsApplication1
{
    public class pro4DownloadForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl eventsTab;
        private pro4EventsControl pro4EventsControl1;
        public System.Windows.Forms.TabPage eventTab;

        /** dispose*/
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from finalization, and
            // only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /** initializations*/
        private void InitializeComponent()
        {
            this.eventsTab = new System.Windows.Forms.TabControl();
            this.eventTab = new System.Windows.Forms.TabPage();
            this.pro4EventsControl1 = new WindowsFormsApplication1.pro4EventsControl();
            this.eventsTab.SuspendLayout();
            this.eventTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // eventsTab
            // 
            this.eventsTab.Controls.Add(this.eventTab);
            this.eventsTab.Cursor = System.Windows.Forms.Cursors.No;
            this.eventsTab.Location = new System.Drawing.Point(12, 12);
            this.eventsTab.Name = "eventsTab";
            this.eventsTab.SelectedIndex = 0;
            this.eventsTab.Size = new System.Drawing.Size(522, 413);
            this.eventsTab.TabIndex = 0;
            // 
            // eventTab
            // 
            this.eventTab.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.eventTab.Controls.Add(this.pro4EventsControl1);
            this.eventTab.Location = new System.Drawing.Point(4, 22);
            this.eventTab.Name = "eventTab";
            this.eventTab.Padding = new System.Windows.Forms.Padding(3);
            this.eventTab.Size = new System.Drawing.Size(514, 387);
            this.eventTab.TabIndex = 0;
            this.eventTab.Text = "Events";
            // 
            // pro4EventsControl1
            // 
            this.pro4EventsControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.pro4EventsControl1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pro4EventsControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pro4EventsControl1.Location = new System.Drawing.Point(0, 17);
            this.pro4EventsControl1.Name = "pro4EventsControl1";
            this.pro4EventsControl1.Size = new System.Drawing.Size(508, 348);
            this.pro4EventsControl1.TabIndex = 0;
            this.pro4EventsControl1.Load += new System.EventHandler(this.pro4EventsControl1_Load);
            // 
            // pro4DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 437);
            this.Controls.Add(this.eventsTab);
            this.Name = "pro4DownloadForm";
            this.Text = "Fabrikam Pro 4 Utilities";
            this.eventsTab.ResumeLayout(false);
            this.eventTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /** constructor*/
        public pro4DownloadForm()
        {
            InitializeComponent();
        }

        /** load*/
        private void pro4EventsControl1_Load(object sender, EventArgs e)
        {

        }
    }
}
