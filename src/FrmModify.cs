/*
 * Lets the user edit the temperature alarm limits of the first entry in Communal.DicInformation
 * and reports a saved change to the owner through eventAlarmModify. On load, the form copies the
 * limits into text boxes, caches the originals in five float fields and picks the multiple- or
 * single-alarm layout from the entry's mode text. On save, it rejects unchanged values and
 * validates order, range and spacing. It then stores the values truncated to one decimal, calls
 * ComputePar, sets Communal.nowWork, raises the event and closes. An upper limit of exactly 300 or
 * a lower limit of exactly -300 skips most checks and is covered on load by a disabled overlay
 * box.
 */
using RC.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// Borderless dialog; the Close button (button1) and btn_Save sit on the form itself, outside
    /// panel1, so disabling panel1 leaves Close usable.
    /// </summary>
    public class FrmModify : Form
    {
        private Panel panel1;

        private Label lb_Low3;

        private Label lb_Low2;

        private Label lb_High4;

        private Label lb_High3;

        private Label lb_High2;

        private Label lb_TemUnit5;

        private Label lb_TemUnit4;

        private Label lb_TemUnit1;

        private Label lb_TemUnit2;

        private Label lb_TemUnit3;

        private TextBox txt_AlarmDown3;

        private TextBox txt_AlarmDown2;

        private TextBox txt_AlarmUp4;

        private TextBox txt_AlarmUp3;

        private TextBox txt_AlarmUp2;

        private Button button1;

        private Button btn_Save;

        /// <summary>
        /// Overlay boxes are hidden at design time and share location and size with their matching
        /// editable box. They are added to panel1 before those boxes, which puts them in front in
        /// z-order, so when shown they hide the editable box beneath.
        /// </summary>
        private TextBox txt_AlarmDown3_1;

        private TextBox txt_AlarmDown2_1;

        private TextBox txt_AlarmUp2_1;

        private TextBox txt_AlarmUp3_1;

        private TextBox txt_AlarmUp4_1;

        private IContainer components = null;

        /// <summary>
        /// Limits as read on load, used by save to detect an unchanged submission: up3, up2 and up1
        /// come from UpLimitT[2], [1] and [0]; down1 and down2 come from DownLimitT[0] and [1].
        /// </summary>
        private float up3;

        private float up2;

        private float up1;

        private float down2;

        private float down1;

        /// <summary>
        /// Invoked with no arguments after DicInformation[0] holds the new limits and ComputePar
        /// has run, so handlers read the updated entry.
        /// </summary>
        public event AlarmModify eventAlarmModify;

        public FrmModify()
        {
            InitializeComponent();
            // Only the editable alarm boxes get the character filter; the overlay boxes are never
            // typed into.
            txt_AlarmUp4.KeyPress += txt_KeyPress;
            txt_AlarmUp3.KeyPress += txt_KeyPress;
            txt_AlarmUp2.KeyPress += txt_KeyPress;
            txt_AlarmDown2.KeyPress += txt_KeyPress;
            txt_AlarmDown3.KeyPress += txt_KeyPress;
            txt_AlarmUp4.KeyPress += txt_KeyPress;
            button1.Parent = this;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmModify));
            panel1 = new Panel();
            txt_AlarmDown3_1 = new TextBox();
            txt_AlarmDown2_1 = new TextBox();
            txt_AlarmUp2_1 = new TextBox();
            txt_AlarmUp3_1 = new TextBox();
            txt_AlarmUp4_1 = new TextBox();
            lb_Low3 = new Label();
            lb_Low2 = new Label();
            lb_High4 = new Label();
            lb_High3 = new Label();
            lb_High2 = new Label();
            lb_TemUnit5 = new Label();
            lb_TemUnit4 = new Label();
            lb_TemUnit1 = new Label();
            lb_TemUnit2 = new Label();
            lb_TemUnit3 = new Label();
            txt_AlarmDown3 = new TextBox();
            txt_AlarmDown2 = new TextBox();
            txt_AlarmUp4 = new TextBox();
            txt_AlarmUp3 = new TextBox();
            txt_AlarmUp2 = new TextBox();
            button1 = new Button();
            btn_Save = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(txt_AlarmDown3_1);
            panel1.Controls.Add(txt_AlarmDown2_1);
            panel1.Controls.Add(txt_AlarmUp2_1);
            panel1.Controls.Add(txt_AlarmUp3_1);
            panel1.Controls.Add(txt_AlarmUp4_1);
            panel1.Controls.Add(lb_Low3);
            panel1.Controls.Add(lb_Low2);
            panel1.Controls.Add(lb_High4);
            panel1.Controls.Add(lb_High3);
            panel1.Controls.Add(lb_High2);
            panel1.Controls.Add(lb_TemUnit5);
            panel1.Controls.Add(lb_TemUnit4);
            panel1.Controls.Add(lb_TemUnit1);
            panel1.Controls.Add(lb_TemUnit2);
            panel1.Controls.Add(lb_TemUnit3);
            panel1.Controls.Add(txt_AlarmDown3);
            panel1.Controls.Add(txt_AlarmDown2);
            panel1.Controls.Add(txt_AlarmUp4);
            panel1.Controls.Add(txt_AlarmUp3);
            panel1.Controls.Add(txt_AlarmUp2);
            panel1.Location = new Point(3, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(231, 178);
            panel1.TabIndex = 264;
            // 
            // txt_AlarmDown3_1
            // 
            txt_AlarmDown3_1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmDown3_1.ForeColor = Color.Snow;
            txt_AlarmDown3_1.Location = new Point(143, 146);
            txt_AlarmDown3_1.Name = "txt_AlarmDown3_1";
            txt_AlarmDown3_1.Size = new Size(55, 21);
            txt_AlarmDown3_1.TabIndex = 283;
            txt_AlarmDown3_1.Visible = false;
            // 
            // txt_AlarmDown2_1
            // 
            txt_AlarmDown2_1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmDown2_1.ForeColor = Color.Snow;
            txt_AlarmDown2_1.Location = new Point(143, 115);
            txt_AlarmDown2_1.Name = "txt_AlarmDown2_1";
            txt_AlarmDown2_1.Size = new Size(55, 21);
            txt_AlarmDown2_1.TabIndex = 282;
            txt_AlarmDown2_1.Visible = false;
            // 
            // txt_AlarmUp2_1
            // 
            txt_AlarmUp2_1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmUp2_1.ForeColor = Color.Snow;
            txt_AlarmUp2_1.Location = new Point(142, 77);
            txt_AlarmUp2_1.Name = "txt_AlarmUp2_1";
            txt_AlarmUp2_1.Size = new Size(55, 21);
            txt_AlarmUp2_1.TabIndex = 281;
            txt_AlarmUp2_1.Visible = false;
            // 
            // txt_AlarmUp3_1
            // 
            txt_AlarmUp3_1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmUp3_1.ForeColor = Color.Snow;
            txt_AlarmUp3_1.Location = new Point(142, 46);
            txt_AlarmUp3_1.Name = "txt_AlarmUp3_1";
            txt_AlarmUp3_1.Size = new Size(55, 21);
            txt_AlarmUp3_1.TabIndex = 280;
            txt_AlarmUp3_1.Visible = false;
            // 
            // txt_AlarmUp4_1
            // 
            txt_AlarmUp4_1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmUp4_1.ForeColor = Color.Snow;
            txt_AlarmUp4_1.Location = new Point(142, 16);
            txt_AlarmUp4_1.Name = "txt_AlarmUp4_1";
            txt_AlarmUp4_1.Size = new Size(55, 21);
            txt_AlarmUp4_1.TabIndex = 279;
            txt_AlarmUp4_1.Visible = false;
            // 
            // lb_Low3
            // 
            lb_Low3.AutoSize = true;
            lb_Low3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_Low3.ForeColor = Color.Snow;
            lb_Low3.Location = new Point(7, 149);
            lb_Low3.Name = "lb_Low3";
            lb_Low3.Size = new Size(114, 15);
            lb_Low3.TabIndex = 278;
            lb_Low3.Text = "Temperature Low2";
            // 
            // lb_Low2
            // 
            lb_Low2.AutoSize = true;
            lb_Low2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_Low2.ForeColor = Color.Snow;
            lb_Low2.Location = new Point(7, 118);
            lb_Low2.Name = "lb_Low2";
            lb_Low2.Size = new Size(114, 15);
            lb_Low2.TabIndex = 277;
            lb_Low2.Text = "Temperature Low1";
            // 
            // lb_High4
            // 
            lb_High4.AutoSize = true;
            lb_High4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_High4.ForeColor = Color.Snow;
            lb_High4.Location = new Point(7, 19);
            lb_High4.Name = "lb_High4";
            lb_High4.Size = new Size(115, 15);
            lb_High4.TabIndex = 276;
            lb_High4.Text = "Temperature High3";
            // 
            // lb_High3
            // 
            lb_High3.AutoSize = true;
            lb_High3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_High3.ForeColor = Color.Snow;
            lb_High3.Location = new Point(7, 49);
            lb_High3.Name = "lb_High3";
            lb_High3.Size = new Size(115, 15);
            lb_High3.TabIndex = 275;
            lb_High3.Text = "Temperature High2";
            // 
            // lb_High2
            // 
            lb_High2.AutoSize = true;
            lb_High2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_High2.ForeColor = Color.Snow;
            lb_High2.Location = new Point(7, 76);
            lb_High2.Name = "lb_High2";
            lb_High2.Size = new Size(115, 15);
            lb_High2.TabIndex = 274;
            lb_High2.Text = "Temperature High1";
            // 
            // lb_TemUnit5
            // 
            lb_TemUnit5.AutoSize = true;
            lb_TemUnit5.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_TemUnit5.ForeColor = Color.Snow;
            lb_TemUnit5.Location = new Point(203, 149);
            lb_TemUnit5.Name = "lb_TemUnit5";
            lb_TemUnit5.Size = new Size(15, 15);
            lb_TemUnit5.TabIndex = 273;
            lb_TemUnit5.Text = "C";
            // 
            // lb_TemUnit4
            // 
            lb_TemUnit4.AutoSize = true;
            lb_TemUnit4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_TemUnit4.ForeColor = Color.Snow;
            lb_TemUnit4.Location = new Point(203, 118);
            lb_TemUnit4.Name = "lb_TemUnit4";
            lb_TemUnit4.Size = new Size(15, 15);
            lb_TemUnit4.TabIndex = 272;
            lb_TemUnit4.Text = "C";
            // 
            // lb_TemUnit1
            // 
            lb_TemUnit1.AutoSize = true;
            lb_TemUnit1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_TemUnit1.ForeColor = Color.Snow;
            lb_TemUnit1.Location = new Point(204, 19);
            lb_TemUnit1.Name = "lb_TemUnit1";
            lb_TemUnit1.Size = new Size(15, 15);
            lb_TemUnit1.TabIndex = 271;
            lb_TemUnit1.Text = "C";
            // 
            // lb_TemUnit2
            // 
            lb_TemUnit2.AutoSize = true;
            lb_TemUnit2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_TemUnit2.ForeColor = Color.Snow;
            lb_TemUnit2.Location = new Point(204, 49);
            lb_TemUnit2.Name = "lb_TemUnit2";
            lb_TemUnit2.Size = new Size(15, 15);
            lb_TemUnit2.TabIndex = 270;
            lb_TemUnit2.Text = "C";
            // 
            // lb_TemUnit3
            // 
            lb_TemUnit3.AutoSize = true;
            lb_TemUnit3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_TemUnit3.ForeColor = Color.Snow;
            lb_TemUnit3.Location = new Point(204, 80);
            lb_TemUnit3.Name = "lb_TemUnit3";
            lb_TemUnit3.Size = new Size(15, 15);
            lb_TemUnit3.TabIndex = 267;
            lb_TemUnit3.Text = "C";
            // 
            // txt_AlarmDown3
            // 
            txt_AlarmDown3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmDown3.ForeColor = Color.Snow;
            txt_AlarmDown3.Location = new Point(143, 146);
            txt_AlarmDown3.Name = "txt_AlarmDown3";
            txt_AlarmDown3.Size = new Size(55, 21);
            txt_AlarmDown3.TabIndex = 269;
            // 
            // txt_AlarmDown2
            // 
            txt_AlarmDown2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmDown2.ForeColor = Color.Snow;
            txt_AlarmDown2.Location = new Point(143, 115);
            txt_AlarmDown2.Name = "txt_AlarmDown2";
            txt_AlarmDown2.Size = new Size(55, 21);
            txt_AlarmDown2.TabIndex = 268;
            // 
            // txt_AlarmUp4
            // 
            txt_AlarmUp4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmUp4.ForeColor = Color.Snow;
            txt_AlarmUp4.Location = new Point(142, 16);
            txt_AlarmUp4.Name = "txt_AlarmUp4";
            txt_AlarmUp4.Size = new Size(55, 21);
            txt_AlarmUp4.TabIndex = 266;
            // 
            // txt_AlarmUp3
            // 
            txt_AlarmUp3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmUp3.ForeColor = Color.Snow;
            txt_AlarmUp3.Location = new Point(142, 46);
            txt_AlarmUp3.Name = "txt_AlarmUp3";
            txt_AlarmUp3.Size = new Size(55, 21);
            txt_AlarmUp3.TabIndex = 265;
            // 
            // txt_AlarmUp2
            // 
            txt_AlarmUp2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_AlarmUp2.ForeColor = Color.Snow;
            txt_AlarmUp2.Location = new Point(142, 77);
            txt_AlarmUp2.Name = "txt_AlarmUp2";
            txt_AlarmUp2.Size = new Size(55, 21);
            txt_AlarmUp2.TabIndex = 264;
            // 
            // button1
            // 
            button1.BackColor = SystemColors.ControlDark;
            button1.FlatStyle = FlatStyle.Popup;
            button1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Snow;
            button1.Location = new Point(127, 186);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 283;
            button1.Text = "Close";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // btn_Save
            // 
            btn_Save.BackColor = SystemColors.ControlDark;
            btn_Save.FlatStyle = FlatStyle.Popup;
            btn_Save.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn_Save.ForeColor = Color.Snow;
            btn_Save.Location = new Point(27, 186);
            btn_Save.Name = "btn_Save";
            btn_Save.Size = new Size(75, 23);
            btn_Save.TabIndex = 282;
            btn_Save.Text = "Modify";
            btn_Save.UseVisualStyleBackColor = false;
            btn_Save.Click += btn_Save_Click;
            // 
            // FrmModify
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlDarkDark;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(234, 212);
            Controls.Add(button1);
            Controls.Add(btn_Save);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmModify";
            Text = "ThresholdMod";
            Load += FrmModify_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        private void FrmModify_Load(object sender, EventArgs e)
        {
            // Replaces the designer icon loaded from resources with the shared DataRecord icon.
            Icon = Resources.DataRecord;
            // With no entry there is nothing to edit, so saving and the input panel are disabled
            // and index 0 is never read.
            if (Communal.DicInformation.Count == 0)
            {
                btn_Save.Enabled = false;
                panel1.Enabled = false;
                return;
            }
            // The unit labels default to "C" from the designer and are overwritten with the
            // program-wide unit text.
            lb_TemUnit1.Text = Communal.TemUnit;
            lb_TemUnit2.Text = Communal.TemUnit;
            lb_TemUnit3.Text = Communal.TemUnit;
            lb_TemUnit4.Text = Communal.TemUnit;
            lb_TemUnit5.Text = Communal.TemUnit;
            // Cached before any box is filled so the unchanged check in btn_Save_Click compares
            // against the stored values, not the displayed text.
            up3 = Communal.DicInformation[0].UpLimitT[2];
            up2 = Communal.DicInformation[0].UpLimitT[1];
            up1 = Communal.DicInformation[0].UpLimitT[0];
            down1 = Communal.DicInformation[0].DownLimitT[0];
            down2 = Communal.DicInformation[0].DownLimitT[1];
            // The layout is chosen by comparing the entry's mode text with localized strings. Any
            // other text falls through to the final branch, which leaves editing disabled.
            if (Communal.DicInformation[0].AlarmModeTText == Language.LNG_MultipleAlarm)
            {
                btn_Save.Enabled = true;
                panel1.Enabled = true;
                // A stored 300 still goes into the editable box, but the disabled overlay in front
                // of it hides it. The box keeps the text "300", so save parses it as unchanged and
                // the validators treat it as exempt.
                if (Communal.DicInformation[0].UpLimitT[2] == 300f)
                {
                    txt_AlarmUp4.Text = Communal.DicInformation[0].UpLimitT[2].ToString();
                    txt_AlarmUp4_1.Enabled = false;
                    txt_AlarmUp4_1.Visible = true;
                }
                else
                {
                    txt_AlarmUp4.Text = Communal.DicInformation[0].UpLimitT[2].ToString();
                }
                if (Communal.DicInformation[0].UpLimitT[1] == 300f)
                {
                    txt_AlarmUp3.Text = Communal.DicInformation[0].UpLimitT[1].ToString();
                    txt_AlarmUp3_1.Enabled = false;
                    txt_AlarmUp3_1.Visible = true;
                }
                else
                {
                    txt_AlarmUp3.Text = Communal.DicInformation[0].UpLimitT[1].ToString();
                }
                // The first upper and first lower limits get no overlay in this mode; validation
                // requires both to be real values.
                txt_AlarmUp2.Text = Communal.DicInformation[0].UpLimitT[0].ToString();
                txt_AlarmDown2.Text = Communal.DicInformation[0].DownLimitT[0].ToString();
                if (Communal.DicInformation[0].DownLimitT[1] == -300f)
                {
                    txt_AlarmDown3.Text = Communal.DicInformation[0].DownLimitT[1].ToString();
                    txt_AlarmDown3_1.Enabled = false;
                    txt_AlarmDown3_1.Visible = true;
                }
                else
                {
                    txt_AlarmDown3.Text = Communal.DicInformation[0].DownLimitT[1].ToString();
                }
            }
            else if (Communal.DicInformation[0].AlarmModeTText == Language.LNG_SingleAlarm)
            {
                btn_Save.Enabled = true;
                panel1.Enabled = true;
                // Single mode edits only UpLimitT[0] and DownLimitT[0]; the other three boxes stay
                // empty and disabled.
                txt_AlarmUp4.Enabled = false;
                txt_AlarmUp3.Enabled = false;
                txt_AlarmDown3.Enabled = false;
                if (Communal.DicInformation[0].UpLimitT[0] == 300f)
                {
                    txt_AlarmUp2.Text = Communal.DicInformation[0].UpLimitT[0].ToString();
                    txt_AlarmUp2_1.Enabled = false;
                    txt_AlarmUp2_1.Visible = true;
                }
                else
                {
                    txt_AlarmUp2.Text = Communal.DicInformation[0].UpLimitT[0].ToString();
                }
                if (Communal.DicInformation[0].DownLimitT[0] == -300f)
                {
                    txt_AlarmDown2.Text = Communal.DicInformation[0].DownLimitT[0].ToString();
                    txt_AlarmDown2_1.Enabled = false;
                    txt_AlarmDown2_1.Visible = true;
                }
                else
                {
                    txt_AlarmDown2.Text = Communal.DicInformation[0].DownLimitT[0].ToString();
                }
            }
            else
            {
                btn_Save.Enabled = false;
                panel1.Enabled = false;
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Every Convert.ToSingle in this method throws on empty or non-numeric text. The
                // catch at the end turns that into a plain "Error" message and leaves the entry
                // untouched.
                if (Communal.DicInformation[0].AlarmModeTText == Language.LNG_MultipleAlarm)
                {
                    // Example: if the cached values are 40, 35, 30, 5 and 0 and the boxes still
                    // read the same numbers, the no-change message appears and nothing is
                    // validated or stored.
                    if (Convert.ToSingle(txt_AlarmUp4.Text.Trim()) == up3 && Convert.ToSingle(txt_AlarmUp3.Text.Trim()) == up2 && Convert.ToSingle(txt_AlarmUp2.Text.Trim()) == up1 && Convert.ToSingle(txt_AlarmDown2.Text.Trim()) == down1 && Convert.ToSingle(txt_AlarmDown3.Text.Trim()) == down2)
                    {
                        MessageBox.Show(Language.LNG_AlarmMessage);
                        return;
                    }
                    // The boxes are passed from highest to lowest level, so the validator's
                    // AlarmUp3 is txt_AlarmUp4 (UpLimitT[2]) and its AlarmDown2 is txt_AlarmDown3
                    // (DownLimitT[1]).
                    if (!alarmTLegitimacyMultiple(txt_AlarmUp4, txt_AlarmUp3, txt_AlarmUp2, txt_AlarmDown2, txt_AlarmDown3))
                    {
                        return;
                    }
                    // Each limit is written only after validation passes, and each value goes
                    // through Adecimal, so at most one decimal place is kept.
                    Communal.DicInformation[0].UpLimitT[2] = Adecimal(txt_AlarmUp4.Text.Trim());
                    Communal.DicInformation[0].UpLimitT[1] = Adecimal(txt_AlarmUp3.Text.Trim());
                    Communal.DicInformation[0].UpLimitT[0] = Adecimal(txt_AlarmUp2.Text.Trim());
                    Communal.DicInformation[0].DownLimitT[0] = Adecimal(txt_AlarmDown2.Text.Trim());
                    Communal.DicInformation[0].DownLimitT[1] = Adecimal(txt_AlarmDown3.Text.Trim());
                }
                else
                {
                    // Entries in neither mode were disabled on load; returning here keeps a stray
                    // click from writing anything.
                    if (Communal.DicInformation[0].AlarmModeTText != Language.LNG_SingleAlarm)
                    {
                        return;
                    }
                    if (Convert.ToSingle(txt_AlarmUp2.Text.Trim()) == up1 && Convert.ToSingle(txt_AlarmDown2.Text.Trim()) == down1)
                    {
                        MessageBox.Show(Language.LNG_AlarmMessage);
                        return;
                    }
                    if (!alarmTLegitimacySingle(txt_AlarmUp2, txt_AlarmDown2))
                    {
                        return;
                    }
                    Communal.DicInformation[0].UpLimitT[0] = Adecimal(txt_AlarmUp2.Text.Trim());
                    Communal.DicInformation[0].DownLimitT[0] = Adecimal(txt_AlarmDown2.Text.Trim());
                }
                // ComputePar runs on the entry's own RecordDT after the limits change, so anything
                // it derives reflects the new thresholds.
                Communal.DicInformation[0].ComputePar(Communal.DicInformation[0].RecordDT);
                Communal.nowWork = Language.LNG_Modify;
                // Raised before Close so the owner can refresh while this form still exists.
                eventAlarmModify();
                Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Error");
            }
        }

        /// <summary>
        /// Truncates toward zero to one decimal: "25.67" becomes 256.7, then 256, then 25.6;
        /// "-3.47" becomes -34.7, then -34, then -3.4.
        /// </summary>
        private float Adecimal(string V)
        {
            try
            {
                double num = Convert.ToDouble(V);
                num *= 10.0;
                num = Math.Truncate(num);
                num /= 10.0;
                return (float)num;
            }
            catch (Exception arg)
            {
                MessageBox.Show(string.Concat("Modify Error!", arg));
                // After the message, 0 is returned and the caller stores it as the limit.
                return 0f;
            }
        }

        /// <summary>
        /// Digits and backspace always pass; every other key is blocked unless one of the cases
        /// below re-allows it.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
            {
                return;
            }
            e.Handled = true;
            switch (e.KeyChar)
            {
                case '-':
                    // A minus is accepted only with the caret at the start and no minus already
                    // present, so "-12" can be typed but "1-2" cannot.
                    if (textBox.SelectionStart == 0 && !textBox.Text.StartsWith("-"))
                    {
                        e.Handled = false;
                    }
                    break;
                case '.':
                    // A decimal point needs at least one digit first and is allowed once; a lone
                    // "-" does not count as a digit. The caret position is not checked.
                    if (textBox.Text != "" && textBox.Text != "-" && !textBox.Text.Contains("."))
                    {
                        e.Handled = false;
                    }
                    break;
                case ',':
                    // A comma follows the same rule and is refused once either separator is
                    // present, so a box holds at most one of '.' or ','.
                    if (textBox.Text != "" && textBox.Text != "-" && !textBox.Text.Contains(".") && !textBox.Text.Contains(","))
                    {
                        e.Handled = false;
                    }
                    break;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and moves focus
        /// or selection to the offending box. Exemptions compare the trimmed text with "300" or
        /// "-300" literally, so "300.0" is not exempt.
        /// </summary>
        private bool alarmTLegitimacySingle(TextBox AlarmUp, TextBox AlarmDown)
        {
            // This order check runs before the emptiness checks below; if a box is empty,
            // Convert.ToSingle throws, and the exception reaches the caller's catch.
            if (AlarmUp.Text.Trim() != "300" && AlarmDown.Text.Trim() != "-300" && Convert.ToSingle(AlarmUp.Text) - Convert.ToSingle(AlarmDown.Text) <= 0f)
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmUp.Select();
                AlarmUp.SelectAll();
                return false;
            }
            if (AlarmUp.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmUpperLimit);
                AlarmUp.Focus();
                return false;
            }
            if (AlarmDown.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmLowerLimit);
                AlarmDown.Focus();
                return false;
            }
            // Upper must not exceed Communal.MaxT and lower must not fall below Communal.MinT,
            // except for the 300 and -300 values.
            if (AlarmUp.Text.Trim() != "300" && Convert.ToSingle(AlarmUp.Text) > Communal.MaxT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Communal.MaxT);
                AlarmUp.Select();
                AlarmUp.SelectAll();
                return false;
            }
            if (AlarmDown.Text.Trim() != "-300" && Convert.ToSingle(AlarmDown.Text) < Communal.MinT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + Communal.MinT);
                AlarmDown.Select();
                AlarmDown.SelectAll();
                return false;
            }
            // Even in the right order, the limits must differ by at least 1: up 30 and down 29.5
            // pass the order check (0.5 > 0) but fail here (0.5 < 1).
            if (AlarmUp.Text.Trim() != "300" && AlarmDown.Text.Trim() != "-300" && Math.Abs(Convert.ToSingle(AlarmUp.Text) - Convert.ToSingle(AlarmDown.Text)) < 1f)
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmUp.Select();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enforces AlarmDown2 &lt; AlarmDown1 &lt; AlarmUp1 &lt; AlarmUp2 &lt; AlarmUp3, with 300
        /// or -300 exempting the two outer levels on each side. It also applies MaxT and MinT
        /// bounds and a gap of at least 1 between neighbours.
        /// </summary>
        private bool alarmTLegitimacyMultiple(TextBox AlarmUp3, TextBox AlarmUp2, TextBox AlarmUp1, TextBox AlarmDown1, TextBox AlarmDown2)
        {
            if (AlarmUp3.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmUpperLimit);
                AlarmUp3.Focus();
                return false;
            }
            if (AlarmUp2.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmLowerLimit);
                AlarmUp2.Focus();
                return false;
            }
            if (AlarmUp1.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmUpperLimit);
                AlarmUp1.Focus();
                return false;
            }
            if (AlarmDown1.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmLowerLimit);
                AlarmDown1.Focus();
                return false;
            }
            if (AlarmDown2.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmLowerLimit);
                AlarmDown2.Focus();
                return false;
            }
            // The first upper and first lower limits have no exemption and must always be strictly
            // ordered.
            if (Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text) <= 0f)
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmUp1.Select();
                AlarmUp1.SelectAll();
                return false;
            }
            if (AlarmDown2.Text.Trim() != "-300" && Convert.ToSingle(AlarmDown1.Text) - Convert.ToSingle(AlarmDown2.Text) <= 0f)
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmDown1.Select();
                AlarmDown1.SelectAll();
                return false;
            }
            // Example: AlarmUp1 = 30 and AlarmUp2 = 30 fails here with the limit error; 30.5
            // passes here but fails the interval check later.
            if (AlarmUp2.Text.Trim() != "300" && Convert.ToSingle(AlarmUp2.Text) - Convert.ToSingle(AlarmUp1.Text) <= 0f)
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmUp2.Select();
                AlarmUp2.SelectAll();
                return false;
            }
            // Both numbers compared here are higher levels, so checking them against MaxT catches
            // an out-of-range value at either level.
            if (AlarmUp3.Text != "300" && Convert.ToSingle(AlarmUp3.Text) > Communal.MaxT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Communal.MaxT);
                AlarmUp3.Select();
                AlarmUp3.SelectAll();
                return false;
            }
            if (AlarmUp2.Text.Trim() != "300" && Convert.ToSingle(AlarmUp2.Text) > Communal.MaxT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Communal.MaxT);
                AlarmUp2.Select();
                AlarmUp2.SelectAll();
                return false;
            }
            if (AlarmUp3.Text != "300" && AlarmUp2.Text != "300" && Convert.ToSingle(AlarmUp3.Text) - Convert.ToSingle(AlarmUp2.Text) <= 0f)
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmUp3.Select();
                AlarmUp3.SelectAll();
                return false;
            }
            // AlarmUp1 and AlarmDown1 are checked against the bounds unconditionally, because
            // neither may hold a 300 or -300 exemption value.
            if (Convert.ToSingle(AlarmUp1.Text) > Communal.MaxT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Communal.MaxT);
                AlarmUp1.Select();
                AlarmUp1.SelectAll();
                return false;
            }
            if (Convert.ToSingle(AlarmDown1.Text) < Communal.MinT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + Communal.MinT);
                AlarmDown1.Select();
                AlarmDown1.SelectAll();
                return false;
            }
            if (AlarmDown2.Text != "-300" && Convert.ToSingle(AlarmDown2.Text) < Communal.MinT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + Communal.MinT);
                AlarmDown2.Select();
                AlarmDown2.SelectAll();
                return false;
            }
            // Spacing checks mirror the order checks above, pair by pair, and each skips any pair
            // containing a 300 or -300 value.
            if (AlarmUp3.Text.Trim() != "300" && AlarmUp2.Text.Trim() != "300" && Math.Abs(Convert.ToSingle(AlarmUp3.Text) - Convert.ToSingle(AlarmUp2.Text)) < 1f)
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmUp3.Select();
                return false;
            }
            if (AlarmUp2.Text.Trim() != "300" && Math.Abs(Convert.ToSingle(AlarmUp2.Text) - Convert.ToSingle(AlarmUp1.Text)) < 1f)
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmUp2.Select();
                return false;
            }
            if (Math.Abs(Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text)) < 1f)
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmUp1.Select();
                return false;
            }
            if (AlarmDown2.Text.Trim() != "-300" && Math.Abs(Convert.ToSingle(AlarmDown1.Text) - Convert.ToSingle(AlarmDown2.Text)) < 1f)
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmDown1.Select();
                return false;
            }
            return true;
        }
    }
}
