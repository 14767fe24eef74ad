/*
 * Builds a fixed-size about dialog and fills its two labels from the assembly's metadata;
 * btn_Close is the CancelButton, so Esc closes it too.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RC.Properties;

namespace RC
{
    /// <summary>
    /// The about box: the program's name and version, both read from its assembly.
    /// </summary>
    public class FrmAbout : Form
    {
        private PictureBox pic_Logo;

        private Label lb_ProductName;

        private Label lb_Version;

        private Button btn_Close;

        public FrmAbout()
        {
            InitializeComponent();
            Assembly assembly = typeof(FrmAbout).Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            // An assembly without AssemblyProductAttribute shows its simple name instead.
            lb_ProductName.Text = product != null ? product.Product : assembly.GetName().Name;
            // The version is the four-part assembly version, after a localized prefix.
            lb_Version.Text = Language.LNG_VersionNumber + " " + assembly.GetName().Version;
        }

        private void InitializeComponent()
        {
            pic_Logo = new PictureBox();
            lb_ProductName = new Label();
            lb_Version = new Label();
            btn_Close = new Button();
            ((System.ComponentModel.ISupportInitialize)pic_Logo).BeginInit();
            SuspendLayout();
            // 
            // pic_Logo
            // 
            pic_Logo.BackColor = Color.Transparent;
            pic_Logo.Image = Resources.LogoSmall;
            pic_Logo.Location = new Point(12, 12);
            pic_Logo.Name = "pic_Logo";
            pic_Logo.SizeMode = PictureBoxSizeMode.AutoSize;
            pic_Logo.TabIndex = 0;
            pic_Logo.TabStop = false;
            // 
            // lb_ProductName
            // 
            lb_ProductName.AutoSize = true;
            lb_ProductName.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_ProductName.Location = new Point(12, 40);
            lb_ProductName.Name = "lb_ProductName";
            lb_ProductName.TabIndex = 1;
            // 
            // lb_Version
            // 
            lb_Version.AutoSize = true;
            lb_Version.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_Version.Location = new Point(12, 70);
            lb_Version.Name = "lb_Version";
            lb_Version.TabIndex = 2;
            // 
            // btn_Close
            // 
            btn_Close.DialogResult = DialogResult.Cancel;
            btn_Close.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn_Close.Location = new Point(168, 100);
            btn_Close.Name = "btn_Close";
            btn_Close.Size = new Size(100, 25);
            btn_Close.TabIndex = 3;
            btn_Close.Text = Language.LNG_CloseWindow;
            // 
            // FrmAbout
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btn_Close;
            ClientSize = new Size(280, 137);
            Controls.Add(pic_Logo);
            Controls.Add(lb_ProductName);
            Controls.Add(lb_Version);
            Controls.Add(btn_Close);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Resources.DataRecord;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmAbout";
            ShowInTaskbar = false;
            Text = Language.LNG_About;
            ((System.ComponentModel.ISupportInitialize)pic_Logo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
