using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// Small borderless notice shown while an e-mail is being sent. The open one is kept in
    /// FrmMessageShow, so that the send's callback can close it when the send ends.
    /// </summary>
    public class FrmMessage : Form
    {
        public static FrmMessage FrmMessageShow;

        private Label lb_Message;

        private IContainer components = null;

        public FrmMessage()
        {
            InitializeComponent();
            FrmMessageShow = this;
        }

        /// <summary>Closes the open notice; the send's callback may call it from another thread.</summary>
        public static void close()
        {
            FrmMessage f = FrmMessageShow;
            if (f == null || f.IsDisposed)
            {
                return;
            }
            if (f.InvokeRequired)
            {
                f.Invoke(new MethodInvoker(f.Close));
            }
            else
            {
                f.Close();
            }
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
            lb_Message = new Label();
            SuspendLayout();
            // 
            // lb_Message
            // 
            lb_Message.Dock = DockStyle.Fill;
            lb_Message.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_Message.ForeColor = Color.White;
            lb_Message.Name = "lb_Message";
            lb_Message.TabIndex = 0;
            lb_Message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmMessage
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlDarkDark;
            ClientSize = new Size(260, 80);
            Controls.Add(lb_Message);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmMessage";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Load += FrmMessage_Load;
            ResumeLayout(false);
        }

        private void FrmMessage_Load(object sender, EventArgs e)
        {
            lb_Message.Text = Language.LNG_EmailSending + Environment.NewLine + Language.LNG_PleaseWait;
        }
    }
}
