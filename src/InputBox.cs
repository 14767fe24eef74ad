/*
 * The public Input builds a new box and hands it to the protected overload, which fills it, shows
 * it modally and disposes it when the dialog ends. Because that overload and txt_Input are
 * protected, a subclass can pass its own box and get the same fill, select and return steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// Modal box that asks for one line of text. The box starts with defaultText selected, so
    /// typing replaces it; OK returns the text, Cancel or closing returns defaultText (the callers
    /// pass "Null" and take it back as a cancel).
    /// </summary>
    public class InputBox : Form
    {
        private Label lb_Prompt;

        protected TextBox txt_Input;

        private Button btn_OK;

        private Button btn_Cancel;

        public InputBox()
        {
            InitializeComponent();
        }

        public static string Input(string prompt, string title, string defaultText)
        {
            return Input(new InputBox(), prompt, title, defaultText);
        }

        protected static string Input(InputBox box, string prompt, string title, string defaultText)
        {
            using (box)
            {
                box.Text = title;
                box.lb_Prompt.Text = prompt;
                box.txt_Input.Text = defaultText;
                box.txt_Input.SelectAll();
                // The text is read inside the using block, before the box is disposed.
                return box.ShowDialog() == DialogResult.OK ? box.txt_Input.Text : defaultText;
            }
        }

        private void InitializeComponent()
        {
            lb_Prompt = new Label();
            txt_Input = new TextBox();
            btn_OK = new Button();
            btn_Cancel = new Button();
            SuspendLayout();
            // 
            // lb_Prompt
            // 
            lb_Prompt.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_Prompt.Location = new Point(12, 9);
            lb_Prompt.Name = "lb_Prompt";
            lb_Prompt.Size = new Size(276, 36);
            lb_Prompt.TabIndex = 0;
            // 
            // txt_Input
            // 
            txt_Input.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txt_Input.Location = new Point(12, 50);
            txt_Input.Name = "txt_Input";
            txt_Input.Size = new Size(276, 21);
            txt_Input.TabIndex = 1;
            // 
            // btn_OK
            // 
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn_OK.Location = new Point(132, 82);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(75, 25);
            btn_OK.TabIndex = 2;
            btn_OK.Text = Language.LNG_OK;
            // 
            // btn_Cancel
            // 
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn_Cancel.Location = new Point(213, 82);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(75, 25);
            btn_Cancel.TabIndex = 3;
            btn_Cancel.Text = Language.LNG_Cancel;
            // 
            // InputBox
            // 
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(300, 117);
            Controls.Add(lb_Prompt);
            Controls.Add(txt_Input);
            Controls.Add(btn_OK);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
