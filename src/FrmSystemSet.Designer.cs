using System.Windows.Forms;
 
namespace RC
{
    partial class FrmSystemSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// 清理所有正在使用的资源。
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSystemSet));
            this.baseConfiguration = new System.Windows.Forms.GroupBox();
            this.chk_AutoUpLoad = new System.Windows.Forms.CheckBox();
            this.chk_RefreshClock = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pic_Test = new System.Windows.Forms.PictureBox();
            this.pic_Save = new System.Windows.Forms.PictureBox();
            this.lb_topic = new System.Windows.Forms.Label();
            this.txt_Topic = new System.Windows.Forms.TextBox();
            this.chk_Pdf = new System.Windows.Forms.CheckBox();
            this.chk_Excel = new System.Windows.Forms.CheckBox();
            this.lb_attachment = new System.Windows.Forms.Label();
            this.grpReceive = new System.Windows.Forms.GroupBox();
            this.pic_Delete = new System.Windows.Forms.PictureBox();
            this.pic_ADD = new System.Windows.Forms.PictureBox();
            this.clst_ReceiveAdd = new System.Windows.Forms.CheckedListBox();
            this.TextBox6 = new System.Windows.Forms.TextBox();
            this.lb_passowrd = new System.Windows.Forms.Label();
            this.lb_sendEmail = new System.Windows.Forms.Label();
            this.lb_SMTP = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtSmtp = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pic_Logo = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.baseConfiguration.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Test)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Save)).BeginInit();
            this.grpReceive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ADD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // baseConfiguration
            // 
            this.baseConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.baseConfiguration.Controls.Add(this.chk_AutoUpLoad);
            this.baseConfiguration.Controls.Add(this.chk_RefreshClock);
            this.baseConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.baseConfiguration.Location = new System.Drawing.Point(12, 78);
            this.baseConfiguration.Name = "baseConfiguration";
            this.baseConfiguration.Size = new System.Drawing.Size(477, 41);
            this.baseConfiguration.TabIndex = 5;
            this.baseConfiguration.TabStop = false;
            this.baseConfiguration.Text = "baseConfiguration";
            // 
            // chk_AutoUpLoad
            // 
            this.chk_AutoUpLoad.AutoSize = true;
            this.chk_AutoUpLoad.Location = new System.Drawing.Point(6, 20);
            this.chk_AutoUpLoad.Name = "chk_AutoUpLoad";
            this.chk_AutoUpLoad.Size = new System.Drawing.Size(95, 19);
            this.chk_AutoUpLoad.TabIndex = 9;
            this.chk_AutoUpLoad.Text = "AutoUpLoad";
            this.chk_AutoUpLoad.UseVisualStyleBackColor = true;
            this.chk_AutoUpLoad.CheckedChanged += new System.EventHandler(this.chk_AutoUpLoad_CheckedChanged);
            // 
            // chk_RefreshClock
            // 
            this.chk_RefreshClock.AutoSize = true;
            this.chk_RefreshClock.Location = new System.Drawing.Point(284, 20);
            this.chk_RefreshClock.Name = "chk_RefreshClock";
            this.chk_RefreshClock.Size = new System.Drawing.Size(58, 19);
            this.chk_RefreshClock.TabIndex = 8;
            this.chk_RefreshClock.Text = "Clock";
            this.chk_RefreshClock.UseVisualStyleBackColor = true;
            this.chk_RefreshClock.Visible = false;
            this.chk_RefreshClock.CheckedChanged += new System.EventHandler(this.chk_RefreshClock_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.pic_Test);
            this.groupBox2.Controls.Add(this.pic_Save);
            this.groupBox2.Controls.Add(this.lb_topic);
            this.groupBox2.Controls.Add(this.txt_Topic);
            this.groupBox2.Controls.Add(this.chk_Pdf);
            this.groupBox2.Controls.Add(this.chk_Excel);
            this.groupBox2.Controls.Add(this.lb_attachment);
            this.groupBox2.Controls.Add(this.grpReceive);
            this.groupBox2.Controls.Add(this.TextBox6);
            this.groupBox2.Controls.Add(this.lb_passowrd);
            this.groupBox2.Controls.Add(this.lb_sendEmail);
            this.groupBox2.Controls.Add(this.lb_SMTP);
            this.groupBox2.Controls.Add(this.txtPassword);
            this.groupBox2.Controls.Add(this.txtEmail);
            this.groupBox2.Controls.Add(this.txtSmtp);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(11, 124);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(477, 390);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "EmailConfiguation";
            // 
            // pic_Test
            // 
            this.pic_Test.Image = global::RC.Properties.Resources.CN_Test1;
            this.pic_Test.Location = new System.Drawing.Point(286, 350);
            this.pic_Test.Name = "pic_Test";
            this.pic_Test.Size = new System.Drawing.Size(63, 25);
            this.pic_Test.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Test.TabIndex = 109;
            this.pic_Test.TabStop = false;
            this.pic_Test.Click += new System.EventHandler(this.pic_Test_Click);
            this.pic_Test.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Test_MouseDown);
            this.pic_Test.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Test_MouseUp);
            // 
            // pic_Save
            // 
            this.pic_Save.Image = global::RC.Properties.Resources.CN_SaveEmail1;
            this.pic_Save.Location = new System.Drawing.Point(51, 350);
            this.pic_Save.Name = "pic_Save";
            this.pic_Save.Size = new System.Drawing.Size(63, 25);
            this.pic_Save.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Save.TabIndex = 108;
            this.pic_Save.TabStop = false;
            this.pic_Save.Click += new System.EventHandler(this.pic_Save_Click);
            this.pic_Save.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Save_MouseDown);
            this.pic_Save.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Save_MouseUp);
            // 
            // lb_topic
            // 
            this.lb_topic.AutoSize = true;
            this.lb_topic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_topic.Location = new System.Drawing.Point(19, 163);
            this.lb_topic.Name = "lb_topic";
            this.lb_topic.Size = new System.Drawing.Size(37, 15);
            this.lb_topic.TabIndex = 107;
            this.lb_topic.Text = "Topic";
            // 
            // txt_Topic
            // 
            this.txt_Topic.Location = new System.Drawing.Point(117, 160);
            this.txt_Topic.Name = "txt_Topic";
            this.txt_Topic.Size = new System.Drawing.Size(162, 21);
            this.txt_Topic.TabIndex = 106;
            // 
            // chk_Pdf
            // 
            this.chk_Pdf.AutoSize = true;
            this.chk_Pdf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Pdf.Location = new System.Drawing.Point(231, 197);
            this.chk_Pdf.Name = "chk_Pdf";
            this.chk_Pdf.Size = new System.Drawing.Size(48, 19);
            this.chk_Pdf.TabIndex = 105;
            this.chk_Pdf.Text = "PDF";
            this.chk_Pdf.UseVisualStyleBackColor = true;
            // 
            // chk_Excel
            // 
            this.chk_Excel.AutoSize = true;
            this.chk_Excel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Excel.Location = new System.Drawing.Point(114, 197);
            this.chk_Excel.Name = "chk_Excel";
            this.chk_Excel.Size = new System.Drawing.Size(63, 19);
            this.chk_Excel.TabIndex = 104;
            this.chk_Excel.Text = "EXCEL";
            this.chk_Excel.UseVisualStyleBackColor = true;
            // 
            // lb_attachment
            // 
            this.lb_attachment.AutoSize = true;
            this.lb_attachment.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_attachment.Location = new System.Drawing.Point(19, 198);
            this.lb_attachment.Name = "lb_attachment";
            this.lb_attachment.Size = new System.Drawing.Size(72, 15);
            this.lb_attachment.TabIndex = 103;
            this.lb_attachment.Text = "attachment";
            // 
            // grpReceive
            // 
            this.grpReceive.Controls.Add(this.pic_Delete);
            this.grpReceive.Controls.Add(this.pic_ADD);
            this.grpReceive.Controls.Add(this.clst_ReceiveAdd);
            this.grpReceive.Location = new System.Drawing.Point(16, 216);
            this.grpReceive.Name = "grpReceive";
            this.grpReceive.Size = new System.Drawing.Size(447, 128);
            this.grpReceive.TabIndex = 100;
            this.grpReceive.TabStop = false;
            // 
            // pic_Delete
            // 
            this.pic_Delete.Image = global::RC.Properties.Resources.CN_EmailDelete1;
            this.pic_Delete.Location = new System.Drawing.Point(341, 80);
            this.pic_Delete.Name = "pic_Delete";
            this.pic_Delete.Size = new System.Drawing.Size(63, 26);
            this.pic_Delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Delete.TabIndex = 78;
            this.pic_Delete.TabStop = false;
            this.pic_Delete.Click += new System.EventHandler(this.pic_Delete_Click);
            this.pic_Delete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Delete_MouseDown);
            this.pic_Delete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Delete_MouseUp);
            // 
            // pic_ADD
            // 
            this.pic_ADD.Image = global::RC.Properties.Resources.CN_AddEamil1;
            this.pic_ADD.Location = new System.Drawing.Point(341, 31);
            this.pic_ADD.Name = "pic_ADD";
            this.pic_ADD.Size = new System.Drawing.Size(63, 26);
            this.pic_ADD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_ADD.TabIndex = 77;
            this.pic_ADD.TabStop = false;
            this.pic_ADD.Click += new System.EventHandler(this.pic_ADD_Click);
            this.pic_ADD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_ADD_MouseDown);
            this.pic_ADD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_ADD_MouseUp);
            // 
            // clst_ReceiveAdd
            // 
            this.clst_ReceiveAdd.CheckOnClick = true;
            this.clst_ReceiveAdd.FormattingEnabled = true;
            this.clst_ReceiveAdd.Location = new System.Drawing.Point(6, 20);
            this.clst_ReceiveAdd.Name = "clst_ReceiveAdd";
            this.clst_ReceiveAdd.Size = new System.Drawing.Size(312, 100);
            this.clst_ReceiveAdd.TabIndex = 4;
            this.clst_ReceiveAdd.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clst_ReceiveAdd_ItemCheck);
            // 
            // TextBox6
            // 
            this.TextBox6.Location = new System.Drawing.Point(285, 22);
            this.TextBox6.Multiline = true;
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.ReadOnly = true;
            this.TextBox6.Size = new System.Drawing.Size(177, 39);
            this.TextBox6.TabIndex = 94;
            // 
            // lb_passowrd
            // 
            this.lb_passowrd.AutoSize = true;
            this.lb_passowrd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_passowrd.Location = new System.Drawing.Point(19, 119);
            this.lb_passowrd.Name = "lb_passowrd";
            this.lb_passowrd.Size = new System.Drawing.Size(65, 15);
            this.lb_passowrd.TabIndex = 92;
            this.lb_passowrd.Text = "Password";
            // 
            // lb_sendEmail
            // 
            this.lb_sendEmail.AutoSize = true;
            this.lb_sendEmail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_sendEmail.Location = new System.Drawing.Point(19, 82);
            this.lb_sendEmail.Name = "lb_sendEmail";
            this.lb_sendEmail.Size = new System.Drawing.Size(46, 15);
            this.lb_sendEmail.TabIndex = 91;
            this.lb_sendEmail.Text = "SEmail";
            // 
            // lb_SMTP
            // 
            this.lb_SMTP.AutoSize = true;
            this.lb_SMTP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_SMTP.Location = new System.Drawing.Point(19, 35);
            this.lb_SMTP.Name = "lb_SMTP";
            this.lb_SMTP.Size = new System.Drawing.Size(40, 15);
            this.lb_SMTP.TabIndex = 90;
            this.lb_SMTP.Text = "SMTP";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(117, 116);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(162, 21);
            this.txtPassword.TabIndex = 88;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(117, 79);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(162, 21);
            this.txtEmail.TabIndex = 87;
            // 
            // txtSmtp
            // 
            this.txtSmtp.Location = new System.Drawing.Point(117, 32);
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.Size = new System.Drawing.Size(162, 21);
            this.txtSmtp.TabIndex = 86;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RC.Properties.Resources.Close_S;
            this.pictureBox1.Location = new System.Drawing.Point(474, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 17);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pic_Logo
            // 
            this.pic_Logo.BackColor = System.Drawing.Color.Transparent;
            this.pic_Logo.Location = new System.Drawing.Point(196, 0);
            this.pic_Logo.Name = "pic_Logo";
            this.pic_Logo.Size = new System.Drawing.Size(149, 44);
            this.pic_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Logo.TabIndex = 8;
            this.pic_Logo.TabStop = false;
            this.pic_Logo.Click += new System.EventHandler(this.pic_Title_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Snow;
            this.label3.Location = new System.Drawing.Point(10, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 24);
            this.label3.TabIndex = 202;
            this.label3.Text = "GSP";
            // 
            // FrmSystemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::RC.Properties.Resources.backGroundSmall;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(513, 548);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pic_Logo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.baseConfiguration);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSystemSet";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSystemSet_FormClosed);
            this.Load += new System.EventHandler(this.FrmSystemSet_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmSystemSet_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmSystemSet_MouseMove);
            this.baseConfiguration.ResumeLayout(false);
            this.baseConfiguration.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Test)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Save)).EndInit();
            this.grpReceive.ResumeLayout(false);
            this.grpReceive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ADD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox baseConfiguration;
        private CheckBox chk_AutoUpLoad;
        private CheckBox chk_RefreshClock;
        private GroupBox groupBox2;
        internal System.Windows.Forms.TextBox TextBox6;
        internal System.Windows.Forms.Label lb_passowrd;
        internal System.Windows.Forms.Label lb_sendEmail;
        internal System.Windows.Forms.Label lb_SMTP;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.TextBox txtEmail;
        internal System.Windows.Forms.TextBox txtSmtp;
        internal GroupBox grpReceive;
        internal CheckedListBox clst_ReceiveAdd;
        internal System.Windows.Forms.Label lb_attachment;
        private CheckBox chk_Pdf;
        private CheckBox chk_Excel;
        private PictureBox pictureBox1;
        internal System.Windows.Forms.Label lb_topic;
        internal System.Windows.Forms.TextBox txt_Topic;
        private PictureBox pic_Delete;
        private PictureBox pic_ADD;
        private PictureBox pic_Test;
        private PictureBox pic_Save;
        private PictureBox pic_Logo;
        internal System.Windows.Forms.Label label3;
    }
}
