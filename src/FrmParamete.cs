/*
 * Configuration form for a USB-connected device: it fills option lists and default selections,
 * reads the device's parameters when it opens, and keeps a chosen start time in UTC. The
 * constructor runs InitializeComponent and then InitializeFrm, which adds the list items in a
 * fixed order and picks defaults by index. FrmParamete_Load then sets images, attaches shared
 * event handlers and the USB DataReceived handler, loads the read command list, and queues
 * connectionDevice, which resets the read state and sends the first command. The six start time
 * boxes update initialTime only while allowTimingRefresh is set; a click sets it and losing focus
 * clears it.
 */
using RC.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace RC
{
    public partial class FrmParamete : Form
    {
        //Device setup parameter
        private List<byte[]> ParList = new List<byte[]>(6);             //Load parameters
        private List<short> setState = new List<short>(6);              //Store status

        private byte[] stateArray = new byte[10];                      //Set received parameter state

        private int setParCount = 6;                                    //Number of set parameters
        private int setParNow = 0;                                      //Current setup command



        /// <summary>
        /// Only the value until InitializeFrm replaces it with Communal.TemUnit, which is then
        /// written into cbo_temType.Text.
        /// </summary>
        private string tempType = "°C";                                //Temperature unit
        /// <summary>
        /// InitializeFrm sets this false just before it selects the time zone entry and true right
        /// after, so the time zone default is picked while it is false.
        /// </summary>
        private bool allowRefreshStartTime = false;
        /// <summary>
        /// Gate for comboxSelectedIndexChanged: initialTime is only overwritten while this is true.
        /// Clicking a start time box sets it, and startTimingLostFoucs clears it.
        /// </summary>
        private bool allowTimingRefresh = false;
        //Read command group of device settings parameter command
        private List<byte[]> ReadParCommandList = new List<byte[]>(13); //装载参数读取命令
        //Stores received DeviceDate data
        private List<byte[]> readParResult = new List<byte[]>(13);      //存储接收DeviceDate数据
        //Determine whether the received parameter is correct
        private List<short> ReasParState = new List<short>(13);         //判断收到的参数是否正确
        //Used for component movement
        private Point downPoint;                                        //Mouse coordinates when left clicked
        /// <summary>
        /// Stored in UTC: comboxSelectedIndexChanged calls ToUniversalTime on the parsed box values
        /// before assigning it here.
        /// </summary>
        private DateTime initialTime;                                   //Selected start time
        //Delegate
        public event DelReturnP returnFrmData;                          //Pass reading parameters back



        //---------parameter
        private bool serialPasswordSelected; //Serial or password text selected since the box was entered
        private bool RegulateAllow = false; //Ready for Adjust
        /// <summary>
        /// Index into ReadParCommandList of the read command in progress; connectionDevice resets
        /// it to 0 and sends that entry first.
        /// </summary>
        private int readParNow;             //Current read command
        private bool readComplete;//Read complete
        /// <summary>
        /// connectionDevice sets this to null before each new read pass, so an earlier result is
        /// not kept into the new pass.
        /// </summary>
        private RCParameter CFFPar;         //读取的装置参数
        private bool travelDscSelected;//Description text selected since the box was entered
        private DataElt dataElt = new DataElt();
        /// <summary>
        /// connectionDevice sets this to Language.LNG_ReadParameter before it writes the first read
        /// command.
        /// </summary>
        private string commandT;//與裝置通訊否則台錯
        private bool travelIdSelected;
        private float maxTemp;//溫度最高值
        private float minTemp;//溫度最小值

        #region Picture resource
        //Picture resource
        private Bitmap picSaveSource1;
        /// <summary>
        /// The ...Source1 image of each pair goes on its button in FrmParamete_Load. InitializeFrm
        /// assigns both images of each pair, choosing the set by Language.LNG_Language.
        /// </summary>
        private Bitmap picSaveSource2;
        private Bitmap picExportSource1;
        private Bitmap picExportSource2;
        private Bitmap picInsertSource1;
        private Bitmap picInsertSource2;
        private Bitmap picBackSource1;
        private Bitmap picBackSource2;
        #endregion

        #region Controls
        private IContainer components = null;
        private Panel pnl_Parameter;
        private RadioButton rb_MultipleAlarm;
        private RadioButton rb_NoAlarm;
        private PictureBox pic_Save;
        private PictureBox pic_Back;
        private GroupBox gbx_Alarm2;
        private Label lb_Low3;
        private Label lb_Low2;
        private Label lb_High4;
        private Label lb_High3;
        private Label lb_High2;
        private Label lb_TemUnit7;
        private Label lb_TemUnit6;
        private Label lb_TemUnit5;
        private Label lb_TemUnit4;
        private Label lb_TemUnit3;
        private TextBox txt_AlarmDown3;
        private TextBox txt_AlarmDown2;
        private TextBox txt_AlarmUp4;
        private TextBox txt_AlarmUp3;
        private TextBox txt_AlarmUp2;
        private PictureBox pic_Close;
        private PictureBox pic_Min;
        private PictureBox pic_MainLog;
        private PictureBox pic_SecondLog;
        private GroupBox groupBox1;
        private Label lb_PasswordT;
        private TextBox txt_Password;
        private ComboBox cbo_Password;
        private Label lb_Password;
        private Panel pnl_Par2;
        private Label label56;
        private Label label57;
        private Label label58;
        private ComboBox cbo_StartTimeD;
        private ComboBox cbo_StartTimeM;
        private ComboBox cbo_StartTimeY;
        private Label label53;
        private Label label54;
        private Label label55;
        private ComboBox cbo_StartTimeS;
        private ComboBox cbo_StartTimeMin;
        private ComboBox cbo_StartTimeH;
        private Label lb_StartTime;
        private Panel pnl_Par1;
        private Label label40;
        private Label label42;
        private ComboBox cbo_StartDelayM;
        private ComboBox cbo_StartDelayH;
        private Label lb_StartDelay;
        private ComboBox cbo_ContionousWork;
        private Label lb_ContinuousWork;
        private ComboBox cbo_ProbeMode;
        private Label lb_ProbeMode;
        private ComboBox cbo_PauseAllow;
        private Label lb_StopAllow;
        private ComboBox cbo_TimeZone;
        private Label lb_TimeZone;
        private ComboBox cbo_StartMode;
        private Label lb_StartMode;
        private Label lb_Cycle;
        private Label label34;
        private Label label35;
        private Label label36;
        private ComboBox cbo_IntervalS;
        private ComboBox cbo_IntervalMin;
        private ComboBox cbo_IntervalH;
        private Label lb_Interval;
        private Label lb_Number;
        private TextBox txt_lb_travelDSCV;
        private Label lb_travelDSCT;
        private TextBox txt_trvalIDV;
        private Label lb_trvalIDT;
        private Label label48;
        private Label label49;
        private Label label50;
        private ComboBox cbo_AlarmDelayDownS3;
        private ComboBox cbo_AlarmDelayDownM3;
        private ComboBox cbo_AlarmDelayDownH3;
        private ComboBox cbo_AlarmTypeDown3;
        private Label label45;
        private Label label46;
        private Label label47;
        private ComboBox cbo_AlarmDelayDownS2;
        private ComboBox cbo_AlarmDelayDownM2;
        private ComboBox cbo_AlarmDelayDownH2;
        private ComboBox cbo_AlarmTypeDown2;
        private Label label41;
        private Label label43;
        private Label label44;
        private ComboBox cbo_AlarmDelayUpS2;
        private ComboBox cbo_AlarmDelayUpM2;
        private ComboBox cbo_AlarmDelayUpH2;
        private ComboBox cbo_AlarmTypeUp2;
        private Label label19;
        private Label label20;
        private Label label33;
        private ComboBox cbo_AlarmDelayUpS3;
        private ComboBox cbo_AlarmDelayUpM3;
        private ComboBox cbo_AlarmDelayUpH3;
        private ComboBox cbo_AlarmTypeUp3;
        private Label label37;
        private Label label38;
        private Label label39;
        private ComboBox cbo_AlarmDelayUpS4;
        private ComboBox cbo_AlarmDelayUpM4;
        private ComboBox cbo_AlarmTypeUp4;
        private Label lb_AlarmDelay2;
        private Label lb_AlarmType2;
        private Label lb_Tem2;
        private Label lb_AlarmZones2;
        private TextBox txt_CycelValue;
        private Label lb_StopSet;
        private ComboBox cbo_PDF;
        private Label lb_TemporaryPDF;
        private Label lb_Mes2;
        private Label lb_Mes3;
        private TextBox txt_Serial;
        private Label lb_Mes1;
        private System.Windows.Forms.Timer tim_USB;
        private Label lb_batteryT;
        private ComboBox cbo_DisplayTime;
        private TextBox txt_batteryBack;
        private TextBox txt_batteryForce;
        private Label lb_DisplayTime;
        private Label lb_BatteryV;
        private Label label15;
        internal NumericUpDown Num_RegulateT;
        internal Label lb_RegulateT;
        private CheckBox chk_H4;
        private CheckBox chk_L3;
        private CheckBox chk_H3;
        private ComboBox cbo_temType;
        private Label lb_temType;
        private ComboBox cbo_Language;
        private Label lb_Language;
        private PictureBox pic_Export;
        private PictureBox pic_Insert;
        private PictureBox pic_Regulate;
        private ComboBox cbo_AlarmDelayUpH4;
        private Label lb_Mes4;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox cbo_AlarmDelayDownS1H;
        private ComboBox cbo_AlarmDelayDownM1H;
        private ComboBox cbo_AlarmDelayDownH1H;
        private ComboBox cbo_AlarmTypeDown1H;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox cbo_AlarmDelayUpS1H;
        private ComboBox cbo_AlarmDelayUpM1H;
        private ComboBox cbo_AlarmDelayUpH1H;
        private ComboBox cbo_AlarmTypeUp1H;
        private Label lb_Low1H;
        private Label lb_High1H;
        private Label lb_HumUnit2;
        private Label lb_HumUnit1;
        private TextBox txt_AlarmDown1H;
        private TextBox txt_AlarmUp1H;
        private GroupBox groupBox2;
        private CheckBox chk_HH;
        private CheckBox chk_LH;
        private Panel panel1;
        private CheckBox chkTiming;
        private CheckBox chkSoftware;
        private CheckBox chkManual;
        private ComboBox cboBufferRing;
        private Label lblBufferRing;
        private Label lblAdju;
        private Label lbl_msg6;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private ComboBox cboCycle;
        private Label label7;
        private ComboBox cbo_StopMode;
        #endregion


        #region 構造函數
        /// <summary>
        /// InitializeFrm adds items to the controls and selects them, so it has to run after
        /// InitializeComponent. The handlers that Load attaches are not attached yet, so the
        /// defaults set here do not go through them.
        /// </summary>
        public FrmParamete()
        {
            InitializeComponent();
            InitializeFrm();
        }
        #endregion

        #region 載入事件
        private void FrmParamete_Load(object sender, EventArgs e)
        {
            // Form look and position are set here. The button images come from fields that
            // InitializeFrm already filled during construction.
            Icon = Resources.DataRecord;
            BackgroundImage = Resources.MainFrm;
            BackgroundImageLayout = ImageLayout.Stretch;
            WindowState = FormWindowState.Normal;
            StartPosition = FormStartPosition.CenterScreen;
            //Picture resource
            pic_Save.Image = picSaveSource1;
            pic_Export.Image = picExportSource1;
            pic_Insert.Image = picInsertSource1;
            pic_Back.Image = picBackSource1;
            // With a transparent panel the form's stretched background shows through it. Moving
            // the alarm group box into the panel keeps it drawn over that background.
            pnl_Parameter.BackColor = Color.Transparent;
            gbx_Alarm2.Parent = pnl_Parameter;
            pic_Regulate.Image = Resources.Regulate1;   //Adjustment button on the initial state
            //Global
            Comm.usbHid.DataReceived += new EventHandler<report>(Parameter_DataReceived);

            // All five temperature threshold boxes share txt_KeyPress. The humidity boxes
            // txt_AlarmUp1H and txt_AlarmDown1H are not attached to it here.
            txt_AlarmUp2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmUp3.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmUp4.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmDown2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmDown3.KeyPress += new KeyPressEventHandler(txt_KeyPress);

            // All six start time boxes share three handlers. Any change reparses all six together.
            // A click opens the initialTime gate. Losing focus closes the gate only when none of
            // the six reports focus.
            cbo_StartTimeY.SelectedIndexChanged += new EventHandler(comboxSelectedIndexChanged);
            cbo_StartTimeM.SelectedIndexChanged += new EventHandler(comboxSelectedIndexChanged);
            cbo_StartTimeD.SelectedIndexChanged += new EventHandler(comboxSelectedIndexChanged);
            cbo_StartTimeH.SelectedIndexChanged += new EventHandler(comboxSelectedIndexChanged);
            cbo_StartTimeMin.SelectedIndexChanged += new EventHandler(comboxSelectedIndexChanged);
            cbo_StartTimeS.SelectedIndexChanged += new EventHandler(comboxSelectedIndexChanged);
            cbo_StartTimeY.Click += new EventHandler(startTimingClick);
            cbo_StartTimeM.Click += new EventHandler(startTimingClick);
            cbo_StartTimeD.Click += new EventHandler(startTimingClick);
            cbo_StartTimeH.Click += new EventHandler(startTimingClick);
            cbo_StartTimeMin.Click += new EventHandler(startTimingClick);
            cbo_StartTimeS.Click += new EventHandler(startTimingClick);
            cbo_StartTimeY.LostFocus += new EventHandler(startTimingLostFoucs);
            cbo_StartTimeM.LostFocus += new EventHandler(startTimingLostFoucs);
            cbo_StartTimeD.LostFocus += new EventHandler(startTimingLostFoucs);
            cbo_StartTimeH.LostFocus += new EventHandler(startTimingLostFoucs);
            cbo_StartTimeMin.LostFocus += new EventHandler(startTimingLostFoucs);
            cbo_StartTimeS.LostFocus += new EventHandler(startTimingLostFoucs);

            // Hours, minutes and seconds of the interval all go through cboInvertalChanged, so a
            // change in any of the three takes one path.
            cbo_IntervalH.SelectedIndexChanged += new EventHandler(cboInvertalChanged);
            cbo_IntervalMin.SelectedIndexChanged += new EventHandler(cboInvertalChanged);
            cbo_IntervalS.SelectedIndexChanged += new EventHandler(cboInvertalChanged);

            chk_H3.CheckedChanged += new EventHandler(chk_CheckedChanged);
            chk_H4.CheckedChanged += new EventHandler(chk_CheckedChanged);
            chk_L3.CheckedChanged += new EventHandler(chk_CheckedChanged);

            // Setting these after the CheckedChanged handlers are attached makes
            // chk_CheckedChanged run once for each box.
            chk_H3.Checked = true;
            chk_H4.Checked = true;
            chk_L3.Checked = true;

            // These two boxes are not among the three attached to chk_CheckedChanged above.
            chk_HH.Checked = true;
            chk_LH.Checked = true;

            // Replaces the empty list from the field initializer. It must be filled before
            // connectionDevice runs, because that method reads entry readParNow (0) from it.
            ReadParCommandList = Communal.ReadParameterCommand();

            // BeginInvoke posts connectionDevice to the UI thread's message queue, so it runs
            // after Load returns rather than inside it. Its bool result is discarded, but the
            // not-found message box still shows when the check fails. The DataReceived handler is
            // attached above before this call is queued, so it is in place before the first
            // command is written.
            BeginInvoke(new MethodInvoker(delegate { connectionDevice(); }));

            txt_Serial.Focus();
        }
        #endregion



        //// Connection device (return boolean)
        private bool connectionDevice()
        {
            // The device check is accepted when it returns 1 or 0. Any other value shows
            // Language.LNG_NoFind and returns false, and nothing is sent.
            if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)
            {
                // Clears the results of any earlier pass, so a new read pass starts at command 0
                // with empty result and state lists.
                CFFPar = null;
                commandT = Language.LNG_ReadParameter;
                readParResult.Clear();
                readParNow = 0;
                ReasParState.Clear();
                // Wraps the command at readParNow, which is 0 here, so only the first command of
                // the list is sent by this method.
                report rp = new report(0, ReadParCommandList[readParNow]);
                commandT = Language.LNG_ReadParameter;
                // This runs on the UI thread (it is reached through BeginInvoke), so the form is
                // blocked for half a second before the write.
                System.Threading.Thread.Sleep(500);
                Comm.usbHid.Write(rp, Language.LNG_ReadParameter);
                // Returns as soon as the write is issued and does not wait for a reply. Replies
                // arrive through the DataReceived handler attached in Load.
                return true;
            }
            else
            {
                MessageBox.Show(Language.LNG_NoFind);
                return false;
            }
        }

        /// <summary>
        /// Called from the constructor. It chooses images by language, fills every list with its
        /// items, sets the label texts, and then selects defaults by index. The defaults depend on
        /// the order in which items are added here.
        /// </summary>
        private void InitializeFrm()
        {
            #region 图像处理
            // Only "EN" and "CN" assign the eight image fields. For any other language they keep
            // their default null, and Load puts those nulls on the buttons.
            if (Language.LNG_Language == "EN")
            {
                picSaveSource1 = Resources.EN_SavePar1;
                picSaveSource2 = Resources.EN_SavePar2;
                picExportSource1 = Resources.EN_SaveSetting1;
                picExportSource2 = Resources.EN_SaveSetting2;
                picInsertSource1 = Resources.EN_LoadSetting1;
                picInsertSource2 = Resources.EN_LoadSetting2;
                picBackSource1 = Resources.EN_BackHome1;
                picBackSource2 = Resources.EN_BackHome2;
            }
            else if (Language.LNG_Language == "CN")
            {
                picSaveSource1 = Resources.CN_SavePar1;
                picSaveSource2 = Resources.CN_SavePar1;
                picExportSource1 = Resources.CN_SaveSetting1;
                picExportSource2 = Resources.CN_SaveSetting2;
                picInsertSource1 = Resources.CN_LoadSetting1;
                picInsertSource2 = Resources.CN_LoadSetting2;
                picBackSource1 = Resources.CN_BackHome1;
                picBackSource2 = Resources.CN_BackHome2;
                // Layout shift for the Chinese text of the adjustment label. The same pattern is
                // used for lbl_msg6 further down.
                lblAdju.Left = 240;

            }
            #endregion
            #region combox
            // Item positions matter: index 0 is internal and 1 is external. The default below
            // selects index 0.
            cbo_ProbeMode.Items.Add(Language.LNG_Internal);
            cbo_ProbeMode.Items.Add(Language.LNG_External);

            //StartType
            cbo_StartMode.Items.Add(Language.LNG_RightNow);// Now
            // Start mode positions are 0 = right now, 1 = manual, 2 = timing. The default
            // cbo_StartMode.SelectedIndex = 0 picks right now.
            cbo_StartMode.Items.Add(Language.LNG_Manual);// Manual
            cbo_StartMode.Items.Add(Language.LNG_Timing);// Timing
                                                         // StopType

            cbo_StopMode.Items.Add(Language.LNG_Manual);
            // Stop mode positions are 0 = manual, 1 = max capacity enabled, 2 = max capacity
            // disabled.
            cbo_StopMode.Items.Add(Language.LNG_MaxCapacityEnable);
            cbo_StopMode.Items.Add(Language.LNG_MaxCapacityDisable);
            chkManual.Text = Language.LNG_Manual;
            chkSoftware.Text = Language.LNG_Software;
            chkTiming.Text = Language.LNG_Timing;

            // Disable is added first and Enable second in this list and in the buffer ring and PDF
            // lists. Their defaults of SelectedIndex 0 therefore pick Disable.
            cbo_ContionousWork.Items.Add(Language.LNG_Disable);
            cbo_ContionousWork.Items.Add(Language.LNG_Enable);

            lblBufferRing.Text = Language.LNG_BufferRing;
            cboBufferRing.Items.Add(Language.LNG_Disable);
            cboBufferRing.Items.Add(Language.LNG_Enable);

            cbo_PDF.Items.Add(Language.LNG_Disable);
            cbo_PDF.Items.Add(Language.LNG_Enable);

            // Index 0 is no password. This matches cbo_Password_SelectedIndexChanged, which
            // disables and clears the password box at index 0.
            cbo_Password.Items.Add(Language.LNG_NoPassword);// No Password
            cbo_Password.Items.Add(Language.LNG_Password);// Set Password

            // Splits LNG_PdfLanguage at its first '&': the text before becomes item 0 and the text
            // after becomes item 1. For "A&B", IndexOf gives 1, Substring(0, 1) gives "A", and
            // Substring(2, 3 - 1 - 1) gives "B". Without an '&', IndexOf returns -1 and
            // Substring(0, -1) throws ArgumentOutOfRangeException.
            cbo_Language.Items.Add(Language.LNG_PdfLanguage.Substring(0,
                Language.LNG_PdfLanguage.IndexOf("&")));
            cbo_Language.Items.Add(Language.LNG_PdfLanguage.Substring(Language.LNG_PdfLanguage.IndexOf("&")
                + 1, Language.LNG_PdfLanguage.Length - Language.LNG_PdfLanguage.IndexOf("&") - 1));

            //--Warning Type
            cbo_AlarmTypeUp4.Items.Add(Language.LNG_Single);
            // Every alarm type list gets Single at 0 and Cumulative at 1. The defaults below
            // select 0, so each alarm starts as Single.
            cbo_AlarmTypeUp4.Items.Add(Language.LNG_Cumulative);

            cbo_AlarmTypeUp3.Items.Add(Language.LNG_Single);
            cbo_AlarmTypeUp3.Items.Add(Language.LNG_Cumulative);

            cbo_AlarmTypeUp2.Items.Add(Language.LNG_Single);
            cbo_AlarmTypeUp2.Items.Add(Language.LNG_Cumulative);

            cbo_AlarmTypeDown2.Items.Add(Language.LNG_Single);
            cbo_AlarmTypeDown2.Items.Add(Language.LNG_Cumulative);

            cbo_AlarmTypeDown3.Items.Add(Language.LNG_Single);
            cbo_AlarmTypeDown3.Items.Add(Language.LNG_Cumulative);

            cbo_AlarmTypeUp1H.Items.Add(Language.LNG_Single);
            cbo_AlarmTypeUp1H.Items.Add(Language.LNG_Cumulative);

            cbo_AlarmTypeDown1H.Items.Add(Language.LNG_Single);
            cbo_AlarmTypeDown1H.Items.Add(Language.LNG_Cumulative);
            lblAdju.Text = Language.LNG_Adju;
            #endregion

            #region 文字輸出
            // Read before the label texts are set, and put into cbo_temType.Text near the end of
            // this method.
            tempType = Communal.TemUnit;
            lb_Number.Text = Language.LNG_Number;
            lb_trvalIDT.Text = Language.LNG_TravelID;
            lb_travelDSCT.Text = Language.LNG_TravelDSC;
            lb_Interval.Text = Language.LNG_Interval;
            lb_Cycle.Text = Language.LNG_Cycle;
            lb_ProbeMode.Text = Language.LNG_ProbeMode;
            lb_ContinuousWork.Text = Language.LNG_MultipleSS;
            lb_DisplayTime.Text = Language.LNG_DisplayTime;
            lb_ProbeMode.Text = Language.LNG_ProbeMode;
            lb_StopAllow.Text = Language.LNG_PauseAllow;
            lb_StopSet.Text = Language.LNG_StopModeSet;
            lb_Password.Text = Language.LNG_Password;
            lb_TemporaryPDF.Text = Language.LNG_TemporaryPdf;
            lb_RegulateT.Text = Language.LNG_Regulate;
            lb_PasswordT.Text = Language.LNG_SetPassword;
            lb_TimeZone.Text = Language.LNG_TimeZone;
            lb_batteryT.Text = Language.LNG_BatteryLevel;
            lb_StartMode.Text = Language.LNG_StartMode;
            lb_StartDelay.Text = Language.LNG_DelayStart;
            lb_StartTime.Text = Language.LNG_StartTime;

            // The label texts are offset by one from the control suffixes: lb_High2 shows Up1,
            // lb_High3 shows Up2 and lb_High4 shows Up3. lb_Low2 and lb_Low3 show Below1 and
            // Below2.
            lb_High4.Text = Language.LNG_Up3;
            lb_High3.Text = Language.LNG_Up2;
            lb_High2.Text = Language.LNG_Up1;
            lb_Low2.Text = Language.LNG_Below1;
            lb_Low3.Text = Language.LNG_Below2;
            lb_High1H.Text = Language.LNG_Up1;
            lb_Low1H.Text = Language.LNG_Below1;

            rb_NoAlarm.Text = Language.LNG_NoAlarm;
            rb_MultipleAlarm.Text = Language.LNG_MultipleAlarm;

            lb_AlarmZones2.Text = Language.LNG_AlarmZone;
            lb_AlarmType2.Text = Language.LNG_AlarmMode;
            lb_AlarmDelay2.Text = Language.LNG_AlarmDelay;
            lb_Tem2.Text = Language.LNG_Temperature;


            lb_Mes1.Text = Language.LNG_CFGMessage1;
            lb_Mes2.Text = Language.LNG_CFGMessage2;
            lb_Mes3.Text = Language.LNG_CFGMessage3;
            lb_Mes4.Text = Language.LNG_InputCharacters;
            lbl_msg6.Text = Language.LNG_Msg6;
            if (Language.LNG_Language == "CN") lbl_msg6.Left = 420;
            lb_temType.Text = Language.LNG_TempUnit;
            lb_Language.Text = Language.LNG_PdfLanguageText;

            #endregion
            
            cbo_StartMode.SelectedIndex = 0;
            cbo_StartDelayH.SelectedIndex = 0;
            cbo_StartDelayM.SelectedIndex = 0;

            // Puts the two battery text boxes at the same spot, so they overlap on screen.
            txt_batteryForce.Location = txt_batteryBack.Location;

            //StartTime
            int i = System.DateTime.Now.Year;
            // Adds the current year and the one after it, so the year box has exactly two items.
            for (; i < System.DateTime.Now.Year + 2; i++)
            {
                cbo_StartTimeY.Items.Add(i);
            }
            // The start time boxes are filled with local now, the time of the PC's zone selected
            // below; comboxSelectedIndexChanged later parses them as local time and calls
            // ToUniversalTime on the parsed value.
            cbo_StartTimeY.Text = System.DateTime.Now.Year.ToString();
            cbo_StartTimeM.Text = System.DateTime.Now.Month.ToString();
            cbo_StartTimeD.Text = System.DateTime.Now.Day.ToString();
            cbo_StartTimeH.Text = System.DateTime.Now.Hour.ToString();
            cbo_StartTimeMin.Text = System.DateTime.Now.Minute.ToString();
            cbo_StartTimeS.Text = System.DateTime.Now.Second.ToString();

            cbo_ContionousWork.SelectedIndex = 0;
            cbo_ProbeMode.SelectedIndex = 0;
            cbo_PauseAllow.SelectedIndex = 0;
            cboBufferRing.SelectedIndex = 0;

            //Time zone
            allowRefreshStartTime = false;
            // BaseUtcOffset ignores daylight saving, and .Hours drops any minutes: an offset of
            // +5:30 gives 5, which selects index 5. A negative offset counts back from 24: -5
            // gives index 19.
            int offsetHours = TimeZoneInfo.Local.BaseUtcOffset.Hours;
            if (offsetHours >= 0)
            {
                cbo_TimeZone.SelectedIndex = offsetHours;
            }
            else
            {
                cbo_TimeZone.SelectedIndex = 24 + offsetHours;
            }
            //Display Time
            cbo_DisplayTime.SelectedIndex = 1;
            allowRefreshStartTime = true;
            cbo_Password.SelectedIndex = 0;
            cbo_PDF.SelectedIndex = 0;
            // Multiple alarms is the default alarm choice, over no alarm.
            rb_MultipleAlarm.Checked = true;
            //Alarm
            cbo_AlarmTypeUp2.SelectedIndex = 0;
            cbo_AlarmTypeUp3.SelectedIndex = 0;
            cbo_AlarmTypeUp4.SelectedIndex = 0;
            cbo_AlarmTypeDown2.SelectedIndex = 0;
            cbo_AlarmTypeDown3.SelectedIndex = 0;

            cbo_AlarmDelayUpH2.SelectedIndex = 0;
            cbo_AlarmDelayUpH3.SelectedIndex = 0;
            cbo_AlarmDelayUpH4.SelectedIndex = 0;
            cbo_AlarmDelayDownH2.SelectedIndex = 0;
            cbo_AlarmDelayDownH3.SelectedIndex = 0;

            cbo_AlarmDelayUpM2.SelectedIndex = 0;
            cbo_AlarmDelayUpM3.SelectedIndex = 0;
            cbo_AlarmDelayUpM4.SelectedIndex = 0;
            cbo_AlarmDelayDownM2.SelectedIndex = 0;
            cbo_AlarmDelayDownM3.SelectedIndex = 0;

            // Alarm delays default to hours and minutes at index 0 and seconds at index 1, so the
            // default delay is whatever item 1 of each seconds list holds. The same holds for the
            // two humidity delays below.
            cbo_AlarmDelayUpS2.SelectedIndex = 1;
            cbo_AlarmDelayUpS3.SelectedIndex = 1;
            cbo_AlarmDelayUpS4.SelectedIndex = 1;
            cbo_AlarmDelayDownS2.SelectedIndex = 1;
            cbo_AlarmDelayDownS3.SelectedIndex = 1;

            cbo_AlarmTypeUp1H.SelectedIndex = 0;
            cbo_AlarmTypeDown1H.SelectedIndex = 0;

            cbo_AlarmDelayUpH1H.SelectedIndex = 0;
            cbo_AlarmDelayUpM1H.SelectedIndex = 0;
            cbo_AlarmDelayUpS1H.SelectedIndex = 1;

            cbo_AlarmDelayDownH1H.SelectedIndex = 0;
            cbo_AlarmDelayDownM1H.SelectedIndex = 0;
            cbo_AlarmDelayDownS1H.SelectedIndex = 1;

            cbo_temType.Text = tempType;
            // Overwritten by the language choice at the end of this method. Setting it to 0 here
            // gives the same result as the fallback branch there.
            cbo_Language.SelectedIndex = 0;
            // The interval starts with all three parts at index 0.
            cbo_IntervalH.SelectedIndex = 0;
            cbo_IntervalMin.SelectedIndex = 0;
            cbo_IntervalS.SelectedIndex = 0;

            // The PDF language follows the program language: "CN" selects item 1, which is the
            // text after '&'. "EN" and any other language select item 0.
            if (Language.LNG_Language == "EN")
            {
                cbo_Language.SelectedIndex = 0;
            }
            else if (Language.LNG_Language == "CN")
            {
                cbo_Language.SelectedIndex = 1;
            }
            else
            {
                cbo_Language.SelectedIndex = 0;
            }

        }

        //----------- 密碼控制  //
        private void cbo_Password_SelectedIndexChanged(object sender, EventArgs e)
        {
            // At index 0 the password box is disabled and emptied, so switching back to no
            // password drops a typed password. Any other index only enables the box and keeps its
            // text.
            if (cbo_Password.SelectedIndex == 0)
            {
                lb_PasswordT.Enabled = false;
                txt_Password.Enabled = false;
                txt_Password.Text = "";
            }
            else
            {
                lb_PasswordT.Enabled = true;
                txt_Password.Enabled = true;
            }
        }

        //--------- 時間設定事件  //
        private void comboxSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Joins the six boxes as "year-month-day hour:minute:second" in the form of their
                // current text. Convert.ToDateTime parses this with the current culture.
                string MainTimes = cbo_StartTimeY.Text + "-" + cbo_StartTimeM.Text + "-" + cbo_StartTimeD.Text + " " + cbo_StartTimeH.Text + ":" + cbo_StartTimeMin.Text + ":" + cbo_StartTimeS.Text;
                // Parsing runs on every change, even while the gate is closed. An impossible
                // combination, such as day 31 with month 4, throws here and shows LNG_TimeError,
                // and initialTime keeps its earlier value.
                DateTime initialTimes = Convert.ToDateTime(MainTimes);
                // Changes made while the gate is closed, such as the defaults filled in
                // InitializeFrm, are parsed but not stored.
                if (allowTimingRefresh)
                {
                    initialTime = initialTimes.ToUniversalTime();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Language.LNG_TimeError);
            }
        }

        //--------- 開始時間設定  //
        private void startTimingClick(object sender, EventArgs e)
        {
            // Only the Click event opens the gate. Moving focus into a box without clicking does
            // not, so those changes are not stored in initialTime.
            allowTimingRefresh = true;
        }

        //-------- 開始計時焦點離開  //
        private void startTimingLostFoucs(object sender, EventArgs e)
        {
            // All six boxes are checked, so the gate stays open while any of them reports focus
            // and closes once none does.
            if (!cbo_StartTimeY.Focused && !cbo_StartTimeM.Focused && !cbo_StartTimeD.Focused && !cbo_StartTimeH.Focused && !cbo_StartTimeMin.Focused && !cbo_StartTimeS.Focused)
            {
                allowTimingRefresh = false;
            }
        }
    }
}
