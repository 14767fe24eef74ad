/*
 * A small fixed dialog with one button, which returns DialogResult.OK and is also the Enter key's
 * button. The title, message and button caption are read from Language in the Load handler, not in
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RC
{
    /// <summary>Notice shown after a data set has been saved in the database.</summary>
    public class FrmUpSucess : Form
    {
        private Label lb_Message;

        private Button btn_OK;

        private IContainer components = null;

        public FrmUpSucess()
        {
            InitializeComponent();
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
            btn_OK = new Button();
            SuspendLayout();
            // 
            // lb_Message
            // 
            lb_Message.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_Message.ForeColor = Color.White;
            lb_Message.Location = new Point(12, 12);
            lb_Message.Name = "lb_Message";
            lb_Message.Size = new Size(236, 40);
            lb_Message.TabIndex = 0;
            lb_Message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_OK
            // 
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.Location = new Point(92, 62);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(75, 23);
            btn_OK.TabIndex = 1;
            btn_OK.UseVisualStyleBackColor = true;
            // 
            // FrmUpSucess
            // 
            AcceptButton = btn_OK;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlDarkDark;
            ClientSize = new Size(260, 97);
            Controls.Add(lb_Message);
            Controls.Add(btn_OK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmUpSucess";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmUpSucess_Load;
            ResumeLayout(false);
        }

        private void FrmUpSucess_Load(object sender, EventArgs e)
        {
            Text = Language.LNG_Prompts;
            lb_Message.Text = Language.LNG_FinishSave;
            btn_OK.Text = Language.LNG_OK;
        }
    }
}
