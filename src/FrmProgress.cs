/*
 * Shows upload progress as a bar and two captions. The caller passes the current packet, the
 * packet total and the record count, and the form clamps the values before painting them, so
 * out-of-range numbers never reach the ProgressBar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// Upload progress window. FrmMain1.showProccess shows it, and FrmMain1.refreshFrmProControl
    /// calls frmProgress_MyEvent through FrmMain1.delProcess as the packets come in.
    /// </summary>
    public class FrmProgress : Form
    {
        private IContainer components = null;

        private Label lb_Progress;

        private ProgressBar pgb_UpLoad;

        private Label lb_DataSum;

        public FrmProgress()
        {
            InitializeComponent();
            Text = Language.LNG_UploadDataProgress;
        }

        /// <summary>
        /// Shows packet nowvalue of total1 and the number of records, total2.
        /// </summary>
        public void frmProgress_MyEvent(int nowvalue, int total1, int total2)
        {
            // Maximum is kept at least 1 so a total of zero still gives a valid range; for
            // example, total1 0 gives Maximum 1.
            pgb_UpLoad.Maximum = Math.Max(total1, 1);
            // Value is clamped into 0..Maximum because ProgressBar throws outside its range;
            // nowvalue 7 of total1 5 shows a full bar, and -1 shows an empty one.
            pgb_UpLoad.Value = Math.Min(Math.Max(nowvalue, 0), pgb_UpLoad.Maximum);
            lb_Progress.Text = Language.LNG_UploadingData + " " + nowvalue + "/" + total1;
            lb_DataSum.Text = Language.LNG_DataSum + ": " + total2;
            // Painted at once: during an upload the replies leave the UI thread no idle time.
            Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lb_Progress = new Label();
            pgb_UpLoad = new ProgressBar();
            lb_DataSum = new Label();
            SuspendLayout();
            // 
            // lb_Progress
            // 
            lb_Progress.AutoSize = true;
            lb_Progress.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lb_Progress.Location = new Point(12, 12);
            lb_Progress.Name = "lb_Progress";
            lb_Progress.TabIndex = 0;
            // 
            // pgb_UpLoad
            // 
            pgb_UpLoad.Location = new Point(12, 36);
            pgb_UpLoad.Name = "pgb_UpLoad";
            pgb_UpLoad.Size = new Size(296, 21);
            pgb_UpLoad.TabIndex = 1;
            // 
            // lb_DataSum
            // 
            lb_DataSum.AutoSize = true;
            lb_DataSum.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lb_DataSum.Location = new Point(12, 66);
            lb_DataSum.Name = "lb_DataSum";
            lb_DataSum.TabIndex = 2;
            // 
            // FrmProgress
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 92);
            ControlBox = false;
            Controls.Add(lb_Progress);
            Controls.Add(pgb_UpLoad);
            Controls.Add(lb_DataSum);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FrmProgress";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
