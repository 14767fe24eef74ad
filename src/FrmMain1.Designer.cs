using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MarkControl;
using RC.Properties;

namespace RC
{
    partial class FrmMain1
    {
        private IContainer components = null;

        /// <summary>
        /// The main window: the designer's controls, then the texts and images of the chosen
        /// language (InitializeFrm). The tool pictures start on the images InitializeFrm chose,
        /// the summary view selected; tim_UsbComm then polls for a logger.
        /// </summary>
        public FrmMain1()
        {
            InitializeComponent();
            InitializeFrm();
            pic_ParFrm.Image = picSummarySource1;
            pic_CurveFrm.Image = picGraphSource2;
            pic_DataFrm.Image = picTableSource2;
            picUpLoad.Image = picUpLoadSource1;
            picInquery.Image = picInquerySource1;
            picSaveData.Image = picSaveDataSource1;
            picExport.Image = picExportSource1;
            picSet.Image = picSetSource1;
            pic_Stop.Image = picStopSource1;
            picMark.Image = picMarkSource1;
            pic_SaveMark.Image = picSaveMarkSource1;
            picAbout.Image = picAboutSource;
            picHelp.Image = picHelpSource;
            pbFirst.Image = picFirstSource1;
            pbPrev.Image = picPrevSource1;
            pbNext.Image = picNextSource1;
            pbEnd.Image = picEndSource1;
            pbGo.Image = picGoSource1;
            tim_UsbComm.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region state
        // Upload: 13 parameter reads, then one request per packet of 6 records of 8 bytes.
        private List<byte[]> ReadParCommandList = Communal.ReadParameterCommand();
        private List<byte[]> readParResult = new List<byte[]>();
        private List<short> ReasParState = new List<short>();
        private int readParNow;
        private List<report> RC12UpData = new List<report>();
        private List<int> receivedNumber = new List<int>();
        private byte[] UpLoadCommand;
        private int packetLen = 6 * 8;
        private int packetLenLast;
        private int communicationErrorCount;
        private bool readAllow;
        private FrmProgress frmPro;
        public event delProcess processEvent;
        private FrmQuery frmquery;

        // Curve: one flag per curve button (10), the frame drawn last, the cursor and its readout.
        private Curve DrawCurve;
        private Bitmap bmp_Frame;
        private Graphics graph_pic;
        private bool[] allowDrawCurve = new bool[10];
        private bool drawLog1, drawLog2, drawLog3, drawLog4, drawLog5, drawLog6, drawLog7, drawLog8, drawLog9, drawLog10;
        private bool drawSpecialEvent;
        private int curveXAsixStyle;
        private bool frmdataload;
        private bool dgvfresh;
        private bool Pic_Load;
        private bool Pic_NoMoving = true;
        private bool pic_line;
        private bool DrawTem;
        private int cur_x;
        private int immediateX;
        private int immediateY;
        private string drawImmediatelyValue;
        private Point e_mouse_down;
        private Point downPoint;

        // Marks drawn on pnl_MarkFrom.
        private bool isMark;
        private bool MouseIsDown;
        private Rectangle MouseRect;
        private Point markControlStart;
        private int direction;
        private int markCount;
        private markControl markObject;
        private List<markControl.markControlCFG> markCollection = new List<markControl.markControlCFG>();

        // Table: dgvPaging has totalRow rows and totalColumn blocks of four columns (Id, Time,
        // Temp, Hum), so one page shows pageSize records.
        private int totalRow = 25;
        private int totalColumn = 4;
        private int pageSize = 25 * 4;
        private int currentPage;
        private int countPage;
        private int chkDisplayIndex;
        private DataRow[] displayRows;
        private Font font1 = new Font("Arial", 9F);
        private Font font2 = new Font("Arial", 9F, FontStyle.Bold);
        private Color blackRed = Color.FromArgb(64, 0, 0);

        // Images of the chosen language (InitializeFrm): 1 up or selected, 2 pressed or not.
        private Bitmap picSummarySource1, picSummarySource2, picGraphSource1, picGraphSource2, picTableSource1, picTableSource2;
        private Bitmap picUpLoadSource1, picUpLoadSource2, picSaveDataSource1, picSaveDataSource2, picInquerySource1, picInquerySource2;
        private Bitmap picExportSource1, picExportSource2, picSetSource1, picSetSource2, picStopSource1, picStopSource2;
        private Bitmap picMarkSource1, picMarkSource2, picSaveMarkSource1, picSaveMarkSource2;
        private Bitmap picFirstSource1, picFirstSource2, picPrevSource1, picPrevSource2, picNextSource1, picNextSource2;
        private Bitmap picEndSource1, picEndSource2, picGoSource1, picGoSource2, picAboutSource, picHelpSource;
        #endregion

        private void InitializeComponent()
        {
            components = new Container();
            pnl_Title = new Panel();
            pictureBox2 = new PictureBox();
            lb_FormTitle = new Label();
            picMinimize = new PictureBox();
            picClose = new PictureBox();
            panel2 = new Panel();
            pic_ParFrm = new PictureBox();
            pic_CurveFrm = new PictureBox();
            pic_DataFrm = new PictureBox();
            lb_ModelV = new Label();
            picYM = new PictureBox();
            picLast = new PictureBox();
            pic_Belsavia = new PictureBox();
            pnl_LeftTool = new Panel();
            picUpLoad = new PictureBox();
            picInquery = new PictureBox();
            picSaveData = new PictureBox();
            picExport = new PictureBox();
            picSet = new PictureBox();
            pic_Stop = new PictureBox();
            picMark = new PictureBox();
            pic_SaveMark = new PictureBox();
            pic_modfiy = new PictureBox();
            picAbout = new PictureBox();
            picHelp = new PictureBox();
            pic_Min = new PictureBox();
            pic_Close = new PictureBox();
            pnl_Parameter = new Panel();
            pic_ParFrm1 = new PictureBox();
            pic_CurveFrm1 = new PictureBox();
            pic_DataFrm1 = new PictureBox();
            pnlSingle = new Panel();
            pnlComplex = new Panel();
            dgv_ComplexPar = new DataGridView();
            lb_Title1 = new Label();
            Lb_Serial = new Label();
            Lb_SerialV = new Label();
            lb_TravelIDT = new Label();
            lb_TravelIDV = new Label();
            lb_TravelDSCT = new Label();
            lb_TravelDSCV = new Label();
            Lb_StartDelay = new Label();
            Lb_StartDelayV = new Label();
            Lb_Interval = new Label();
            Lb_IntervalV = new Label();
            lb_StartMode = new Label();
            lb_StartModeV = new Label();
            lb_StopModeSet = new Label();
            lb_StopModeSetV = new Label();
            lb_StopModeActual = new Label();
            lb_StopModeActualV = new Label();
            Lb_TimeZone = new Label();
            Lb_TimeZoneV = new Label();
            Lb_ContinuousWork = new Label();
            Lb_ContinuousWorkV = new Label();
            Lb_BufferRing = new Label();
            lbBufferRingV = new Label();
            Lb_ProbeModeT = new Label();
            Lb_ProbeModeTV = new Label();
            lb_TemporaryPDF = new Label();
            lb_Title2 = new Label();
            Lb_DataSum = new Label();
            Lb_DataSumV = new Label();
            Lb_MaxT = new Label();
            Lb_MaxVT = new Label();
            Lb_MaxVH = new Label();
            Lb_MinT = new Label();
            Lb_MinVT = new Label();
            Lb_MinVH = new Label();
            Lb_AverageT = new Label();
            Lb_AverageVT = new Label();
            Lb_AverageVH = new Label();
            lb_MTK = new Label();
            lb_MTKV = new Label();
            Lb_Begin = new Label();
            Lb_BeginV = new Label();
            Lb_End = new Label();
            Lb_EndV = new Label();
            Lb_ElapsedTime = new Label();
            Lb_ElapsedTimeV = new Label();
            lb_FirstAlarmTimeT = new Label();
            lb_FirstAlarmTimeV = new Label();
            lb_FirstAlarmTimeH = new Label();
            lb_FirstAlarmTimeHV = new Label();
            lb_Title3 = new Label();
            Lb_AlarmDelay = new Label();
            Lb_AlarmType = new Label();
            lb_Title5 = new Label();
            lb_Title4 = new Label();
            lb_Title7 = new Label();
            Lb_LimtUpT3 = new Label();
            Lb_LimtUpTV3 = new Label();
            Lb_AlarmDelayUp3 = new Label();
            lb_AlarmTypeUp3 = new Label();
            lb_TotalTUP3 = new Label();
            lb_AlarmEventUp3 = new Label();
            lb_AlarmStatusUp3 = new Label();
            pnl_AlarmUp2 = new Panel();
            Lb_LimtUpT2 = new Label();
            Lb_LimtUpTV2 = new Label();
            Lb_AlarmDelayUp2 = new Label();
            lb_AlarmTypeUp2 = new Label();
            lb_TotalTUP2 = new Label();
            lb_AlarmEventUp2 = new Label();
            lb_AlarmStatusUp2 = new Label();
            Lb_LimtUpT1 = new Label();
            Lb_LimtUpTV1 = new Label();
            Lb_AlarmDelayUp1 = new Label();
            lb_AlarmTypeUp1 = new Label();
            lb_TotalTUP1 = new Label();
            lb_AlarmEventUp1 = new Label();
            lb_AlarmStatusUp1 = new Label();
            Lb_LimtDownT1 = new Label();
            Lb_LimtDownTV1 = new Label();
            Lb_AlarmDelayDown1 = new Label();
            lb_AlarmTypeDown1 = new Label();
            lb_TotalDown1 = new Label();
            lb_AlarmEventDown1 = new Label();
            lb_AlarmStatusDown1 = new Label();
            Lb_LimtDownT2 = new Label();
            Lb_LimtDownTV2 = new Label();
            Lb_AlarmDelayDown2 = new Label();
            lb_AlarmTypeDown2 = new Label();
            lb_TotalDown2 = new Label();
            lb_AlarmEventDown2 = new Label();
            lb_AlarmStatusDown2 = new Label();
            lb_SZ = new Label();
            lb_SZ1 = new Label();
            lb_SZAlarmDelay = new Label();
            lb_SZTotalTime = new Label();
            lb_szStatus = new Label();
            pnl_AlarmH = new Panel();
            Lb_LimtUpH1 = new Label();
            Lb_LimtUpHV1 = new Label();
            Lb_AlarmDelayUp1H = new Label();
            lb_AlarmTypeUp1H = new Label();
            lb_TotalHUP1 = new Label();
            lb_AlarmEventUp1H = new Label();
            lb_AlarmStatusUp1H = new Label();
            Lb_LimtDownH1 = new Label();
            Lb_LimtDownHV1 = new Label();
            Lb_AlarmDelayDown1H = new Label();
            lb_AlarmTypeDown1H = new Label();
            lb_TotalDown1H = new Label();
            lb_AlarmEventDown1H = new Label();
            lb_AlarmStatusDown1H = new Label();
            lb_SZH = new Label();
            lb_SZ1H = new Label();
            lb_SZAlarmDelayH = new Label();
            lb_SZTotalTimeH = new Label();
            btn_AlarmModify = new Button();
            lb_MarkTitle = new Label();
            lb_Mark1 = new Label();
            lb_Mark2 = new Label();
            lb_Mark3 = new Label();
            lb_Mark4 = new Label();
            lb_Mark5 = new Label();
            lb_Mark6 = new Label();
            lb_Mark7 = new Label();
            lb_Mark8 = new Label();
            lb_Mark9 = new Label();
            lb_Mark10 = new Label();
            pnl_Curve = new Panel();
            pnl_CurveHead = new Panel();
            btn_Log1 = new Button();
            btn_Log2 = new Button();
            btn_Log3 = new Button();
            btn_Log4 = new Button();
            btn_Log5 = new Button();
            btn_Log6 = new Button();
            btn_Log7 = new Button();
            btn_Log8 = new Button();
            btn_Log9 = new Button();
            btn_Log10 = new Button();
            btn_SpecialEvent = new Button();
            pnl_Channel = new Panel();
            rbt_TAndRH = new RadioButton();
            rbt_OnlyT = new RadioButton();
            rbt_OnlyRH = new RadioButton();
            pnl_XAxis = new Panel();
            rbtnTime = new RadioButton();
            rbtnID = new RadioButton();
            pic_ParFrm2 = new PictureBox();
            pic_CuFrm2 = new PictureBox();
            pic_DataFrm2 = new PictureBox();
            picCurve = new PictureBox();
            pnl_MarkFrom = new Panel();
            pnl_End = new Panel();
            pic_XStretch = new PictureBox();
            pic_XCompress = new PictureBox();
            pic_Largen = new PictureBox();
            pic_Diminish = new PictureBox();
            pic_Restore = new PictureBox();
            pnl_DataDetail = new Panel();
            lb_showDeviceID = new Label();
            pic_ParFrm3 = new PictureBox();
            pic_CurFrm3 = new PictureBox();
            pic_DataFrm3 = new PictureBox();
            dgvPaging = new DataGridView();
            pbFirst = new PictureBox();
            pbPrev = new PictureBox();
            lblCurrentPage = new Label();
            lb_PageOf = new Label();
            lblPageCount = new Label();
            pbNext = new PictureBox();
            pbEnd = new PictureBox();
            txtPageNum = new TextBox();
            pbGo = new PictureBox();
            lb_TotalTitle = new Label();
            lblTotalCount = new Label();
            col_Par0 = new DataGridViewTextBoxColumn();
            colId1 = new DataGridViewTextBoxColumn();
            colTime1 = new DataGridViewTextBoxColumn();
            colTem1 = new DataGridViewTextBoxColumn();
            colHum1 = new DataGridViewTextBoxColumn();
            colId2 = new DataGridViewTextBoxColumn();
            colTime2 = new DataGridViewTextBoxColumn();
            colTem2 = new DataGridViewTextBoxColumn();
            colHum2 = new DataGridViewTextBoxColumn();
            colId3 = new DataGridViewTextBoxColumn();
            colTime3 = new DataGridViewTextBoxColumn();
            colTem3 = new DataGridViewTextBoxColumn();
            colHum3 = new DataGridViewTextBoxColumn();
            colId4 = new DataGridViewTextBoxColumn();
            colTime4 = new DataGridViewTextBoxColumn();
            colTem4 = new DataGridViewTextBoxColumn();
            colHum4 = new DataGridViewTextBoxColumn();
            tim_UsbComm = new Timer(components);
            tim_Cruve = new Timer(components);
            tim_CurveRefresh = new Timer(components);
            tim_Progress = new Timer(components);
            toolTip1 = new ToolTip(components);
            pnl_Title.SuspendLayout();
            panel2.SuspendLayout();
            pnl_LeftTool.SuspendLayout();
            pnl_Parameter.SuspendLayout();
            pnlSingle.SuspendLayout();
            pnlComplex.SuspendLayout();
            pnl_AlarmUp2.SuspendLayout();
            pnl_AlarmH.SuspendLayout();
            pnl_Curve.SuspendLayout();
            pnl_CurveHead.SuspendLayout();
            pnl_Channel.SuspendLayout();
            pnl_XAxis.SuspendLayout();
            pnl_End.SuspendLayout();
            pnl_DataDetail.SuspendLayout();
            ((ISupportInitialize)pictureBox2).BeginInit();
            ((ISupportInitialize)picMinimize).BeginInit();
            ((ISupportInitialize)picClose).BeginInit();
            ((ISupportInitialize)pic_ParFrm).BeginInit();
            ((ISupportInitialize)pic_CurveFrm).BeginInit();
            ((ISupportInitialize)pic_DataFrm).BeginInit();
            ((ISupportInitialize)picYM).BeginInit();
            ((ISupportInitialize)picLast).BeginInit();
            ((ISupportInitialize)pic_Belsavia).BeginInit();
            ((ISupportInitialize)picUpLoad).BeginInit();
            ((ISupportInitialize)picInquery).BeginInit();
            ((ISupportInitialize)picSaveData).BeginInit();
            ((ISupportInitialize)picExport).BeginInit();
            ((ISupportInitialize)picSet).BeginInit();
            ((ISupportInitialize)pic_Stop).BeginInit();
            ((ISupportInitialize)picMark).BeginInit();
            ((ISupportInitialize)pic_SaveMark).BeginInit();
            ((ISupportInitialize)pic_modfiy).BeginInit();
            ((ISupportInitialize)picAbout).BeginInit();
            ((ISupportInitialize)picHelp).BeginInit();
            ((ISupportInitialize)pic_Min).BeginInit();
            ((ISupportInitialize)pic_Close).BeginInit();
            ((ISupportInitialize)pic_ParFrm1).BeginInit();
            ((ISupportInitialize)pic_CurveFrm1).BeginInit();
            ((ISupportInitialize)pic_DataFrm1).BeginInit();
            ((ISupportInitialize)dgv_ComplexPar).BeginInit();
            ((ISupportInitialize)pic_ParFrm2).BeginInit();
            ((ISupportInitialize)pic_CuFrm2).BeginInit();
            ((ISupportInitialize)pic_DataFrm2).BeginInit();
            ((ISupportInitialize)picCurve).BeginInit();
            ((ISupportInitialize)pic_XStretch).BeginInit();
            ((ISupportInitialize)pic_XCompress).BeginInit();
            ((ISupportInitialize)pic_Largen).BeginInit();
            ((ISupportInitialize)pic_Diminish).BeginInit();
            ((ISupportInitialize)pic_Restore).BeginInit();
            ((ISupportInitialize)pic_ParFrm3).BeginInit();
            ((ISupportInitialize)pic_CurFrm3).BeginInit();
            ((ISupportInitialize)pic_DataFrm3).BeginInit();
            ((ISupportInitialize)dgvPaging).BeginInit();
            ((ISupportInitialize)pbFirst).BeginInit();
            ((ISupportInitialize)pbPrev).BeginInit();
            ((ISupportInitialize)pbNext).BeginInit();
            ((ISupportInitialize)pbEnd).BeginInit();
            ((ISupportInitialize)pbGo).BeginInit();
            SuspendLayout();
            // 
            // pnl_Title
            // 
            pnl_Title.BackColor = Color.DimGray;
            pnl_Title.Controls.Add(pictureBox2);
            pnl_Title.Controls.Add(lb_FormTitle);
            pnl_Title.Controls.Add(picMinimize);
            pnl_Title.Controls.Add(picClose);
            pnl_Title.Location = new Point(0, 0);
            pnl_Title.Name = "pnl_Title";
            pnl_Title.Size = new Size(1100, 30);
            pnl_Title.MouseDown += pnl_Title_MouseDown;
            pnl_Title.MouseMove += pnl_Title_MouseMove;
            // 
            // pictureBox2
            // 
            pictureBox2.Location = new Point(4, 3);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(24, 24);
            pictureBox2.Click += pictureBox2_Click;
            // 
            // lb_FormTitle
            // 
            lb_FormTitle.Font = new Font("Arial", 9F, FontStyle.Bold);
            lb_FormTitle.Location = new Point(34, 6);
            lb_FormTitle.Name = "lb_FormTitle";
            lb_FormTitle.Size = new Size(400, 18);
            lb_FormTitle.Text = Language.LNG_ProductName;
            // 
            // picMinimize
            // 
            picMinimize.BackColor = Color.FromArgb(64, 64, 64);
            picMinimize.Location = new Point(1040, 3);
            picMinimize.Name = "picMinimize";
            picMinimize.Size = new Size(24, 24);
            picMinimize.Click += picMinimize_Click;
            // 
            // picClose
            // 
            picClose.BackColor = Color.FromArgb(64, 64, 64);
            picClose.Location = new Point(1070, 3);
            picClose.Name = "picClose";
            picClose.Size = new Size(24, 24);
            picClose.Click += picClose_Click;
            // 
            // panel2
            // 
            panel2.Controls.Add(pic_ParFrm);
            panel2.Controls.Add(pic_CurveFrm);
            panel2.Controls.Add(pic_DataFrm);
            panel2.Controls.Add(lb_ModelV);
            panel2.Controls.Add(picYM);
            panel2.Controls.Add(picLast);
            panel2.Controls.Add(pic_Belsavia);
            panel2.Location = new Point(0, 30);
            panel2.Name = "panel2";
            panel2.Size = new Size(1100, 46);
            panel2.MouseDown += panel2_MouseDown;
            // 
            // pic_ParFrm
            // 
            pic_ParFrm.BackColor = Color.FromArgb(64, 64, 64);
            pic_ParFrm.Location = new Point(96, 4);
            pic_ParFrm.Name = "pic_ParFrm";
            pic_ParFrm.Size = new Size(120, 38);
            pic_ParFrm.Click += pic_ParFrm_Click;
            // 
            // pic_CurveFrm
            // 
            pic_CurveFrm.BackColor = Color.FromArgb(64, 64, 64);
            pic_CurveFrm.Location = new Point(222, 4);
            pic_CurveFrm.Name = "pic_CurveFrm";
            pic_CurveFrm.Size = new Size(120, 38);
            pic_CurveFrm.Click += pic_CurveFrm_Click;
            // 
            // pic_DataFrm
            // 
            pic_DataFrm.BackColor = Color.FromArgb(64, 64, 64);
            pic_DataFrm.Location = new Point(348, 4);
            pic_DataFrm.Name = "pic_DataFrm";
            pic_DataFrm.Size = new Size(120, 38);
            pic_DataFrm.Click += pic_DataFrm_Click;
            // 
            // lb_ModelV
            // 
            lb_ModelV.Location = new Point(600, 14);
            lb_ModelV.Name = "lb_ModelV";
            lb_ModelV.Size = new Size(150, 18);
            // 
            // picYM
            // 
            picYM.Location = new Point(756, 4);
            picYM.Name = "picYM";
            picYM.Size = new Size(80, 38);
            picYM.Visible = false;
            // 
            // picLast
            // 
            picLast.BackColor = Color.FromArgb(64, 64, 64);
            picLast.Location = new Point(842, 4);
            picLast.Name = "picLast";
            picLast.Size = new Size(38, 38);
            picLast.Click += picLast_Click_1;
            // 
            // pic_Belsavia
            // 
            pic_Belsavia.Image = Resources.LOGO02;
            pic_Belsavia.Location = new Point(886, 4);
            pic_Belsavia.Name = "pic_Belsavia";
            pic_Belsavia.Size = new Size(200, 38);
            pic_Belsavia.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // pnl_LeftTool
            // 
            pnl_LeftTool.BackColor = Color.FromArgb(40, 40, 40);
            pnl_LeftTool.Controls.Add(picUpLoad);
            pnl_LeftTool.Controls.Add(picInquery);
            pnl_LeftTool.Controls.Add(picSaveData);
            pnl_LeftTool.Controls.Add(picExport);
            pnl_LeftTool.Controls.Add(picSet);
            pnl_LeftTool.Controls.Add(pic_Stop);
            pnl_LeftTool.Controls.Add(picMark);
            pnl_LeftTool.Controls.Add(pic_SaveMark);
            pnl_LeftTool.Controls.Add(pic_modfiy);
            pnl_LeftTool.Controls.Add(picAbout);
            pnl_LeftTool.Controls.Add(picHelp);
            pnl_LeftTool.Controls.Add(pic_Min);
            pnl_LeftTool.Controls.Add(pic_Close);
            pnl_LeftTool.Location = new Point(0, 76);
            pnl_LeftTool.Name = "pnl_LeftTool";
            pnl_LeftTool.Size = new Size(90, 684);
            // 
            // picUpLoad
            // 
            picUpLoad.BackColor = Color.FromArgb(64, 64, 64);
            picUpLoad.Location = new Point(13, 8);
            picUpLoad.Name = "picUpLoad";
            picUpLoad.Size = new Size(64, 40);
            picUpLoad.Click += picUpLoad_Click;
            picUpLoad.MouseDown += picUpLoad_MouseDown;
            picUpLoad.MouseUp += picUpLoad_MouseUp;
            // 
            // picInquery
            // 
            picInquery.BackColor = Color.FromArgb(64, 64, 64);
            picInquery.Location = new Point(13, 54);
            picInquery.Name = "picInquery";
            picInquery.Size = new Size(64, 40);
            picInquery.Click += picInquery_Click;
            picInquery.MouseDown += picInquery_MouseDown;
            picInquery.MouseUp += picInquery_MouseUp;
            // 
            // picSaveData
            // 
            picSaveData.BackColor = Color.FromArgb(64, 64, 64);
            picSaveData.Location = new Point(13, 100);
            picSaveData.Name = "picSaveData";
            picSaveData.Size = new Size(64, 40);
            picSaveData.Click += picSaveData_Click;
            picSaveData.MouseDown += picSaveData_MouseDown;
            picSaveData.MouseUp += picSaveData_MouseUp;
            // 
            // picExport
            // 
            picExport.BackColor = Color.FromArgb(64, 64, 64);
            picExport.Location = new Point(13, 146);
            picExport.Name = "picExport";
            picExport.Size = new Size(64, 40);
            picExport.Click += picExport_Click;
            picExport.MouseDown += picExport_MouseDown;
            picExport.MouseUp += picExport_MouseUp;
            // 
            // picSet
            // 
            picSet.BackColor = Color.FromArgb(64, 64, 64);
            picSet.Location = new Point(13, 192);
            picSet.Name = "picSet";
            picSet.Size = new Size(64, 40);
            picSet.Click += picSet_Click;
            picSet.MouseDown += picSet_MouseDown;
            picSet.MouseUp += picSet_MouseUp;
            // 
            // pic_Stop
            // 
            pic_Stop.BackColor = Color.FromArgb(64, 64, 64);
            pic_Stop.Location = new Point(13, 238);
            pic_Stop.Name = "pic_Stop";
            pic_Stop.Size = new Size(64, 40);
            pic_Stop.Click += pic_Stop_Click;
            pic_Stop.MouseDown += pic_Stop_MouseDown;
            pic_Stop.MouseUp += pic_Stop_MouseUp;
            // 
            // picMark
            // 
            picMark.BackColor = Color.FromArgb(64, 64, 64);
            picMark.Location = new Point(13, 284);
            picMark.Name = "picMark";
            picMark.Size = new Size(64, 40);
            picMark.Click += picMark_Click;
            // 
            // pic_SaveMark
            // 
            pic_SaveMark.BackColor = Color.FromArgb(64, 64, 64);
            pic_SaveMark.Location = new Point(13, 330);
            pic_SaveMark.Name = "pic_SaveMark";
            pic_SaveMark.Size = new Size(64, 40);
            pic_SaveMark.Click += pic_SaveMark_Click;
            pic_SaveMark.MouseDown += pic_SaveMark_MouseDown;
            pic_SaveMark.MouseUp += pic_SaveMark_MouseUp;
            // 
            // pic_modfiy
            // 
            pic_modfiy.BackColor = Color.FromArgb(64, 64, 64);
            pic_modfiy.Location = new Point(13, 376);
            pic_modfiy.Name = "pic_modfiy";
            pic_modfiy.Size = new Size(64, 40);
            pic_modfiy.Click += pic_modfiy_Click;
            pic_modfiy.MouseDown += pic_modfiy_MouseDown;
            pic_modfiy.MouseUp += pic_modfiy_MouseUp;
            // 
            // picAbout
            // 
            picAbout.BackColor = Color.FromArgb(64, 64, 64);
            picAbout.Location = new Point(13, 422);
            picAbout.Name = "picAbout";
            picAbout.Size = new Size(64, 40);
            picAbout.Click += picAbout_Click;
            // 
            // picHelp
            // 
            picHelp.BackColor = Color.FromArgb(64, 64, 64);
            picHelp.Location = new Point(13, 468);
            picHelp.Name = "picHelp";
            picHelp.Size = new Size(64, 40);
            picHelp.Click += picHelp_Click;
            // 
            // pic_Min
            // 
            pic_Min.BackColor = Color.FromArgb(64, 64, 64);
            pic_Min.Location = new Point(13, 514);
            pic_Min.Name = "pic_Min";
            pic_Min.Size = new Size(64, 40);
            pic_Min.Click += pic_Min_Click;
            // 
            // pic_Close
            // 
            pic_Close.BackColor = Color.FromArgb(64, 64, 64);
            pic_Close.Location = new Point(13, 560);
            pic_Close.Name = "pic_Close";
            pic_Close.Size = new Size(64, 40);
            pic_Close.Click += pic_Close_Click;
            // 
            // pnl_Parameter
            // 
            pnl_Parameter.Controls.Add(pic_ParFrm1);
            pnl_Parameter.Controls.Add(pic_CurveFrm1);
            pnl_Parameter.Controls.Add(pic_DataFrm1);
            pnl_Parameter.Controls.Add(pnlSingle);
            pnl_Parameter.Controls.Add(pnlComplex);
            pnl_Parameter.Location = new Point(90, 76);
            pnl_Parameter.Name = "pnl_Parameter";
            pnl_Parameter.Size = new Size(1010, 684);
            // 
            // pic_ParFrm1
            // 
            pic_ParFrm1.BackColor = Color.FromArgb(64, 64, 64);
            pic_ParFrm1.Location = new Point(920, 2);
            pic_ParFrm1.Name = "pic_ParFrm1";
            pic_ParFrm1.Size = new Size(26, 22);
            pic_ParFrm1.Click += pic_ParFrm1_Click;
            // 
            // pic_CurveFrm1
            // 
            pic_CurveFrm1.BackColor = Color.FromArgb(64, 64, 64);
            pic_CurveFrm1.Location = new Point(950, 2);
            pic_CurveFrm1.Name = "pic_CurveFrm1";
            pic_CurveFrm1.Size = new Size(26, 22);
            pic_CurveFrm1.Click += pic_CurveFrm1_Click;
            // 
            // pic_DataFrm1
            // 
            pic_DataFrm1.BackColor = Color.FromArgb(64, 64, 64);
            pic_DataFrm1.Location = new Point(980, 2);
            pic_DataFrm1.Name = "pic_DataFrm1";
            pic_DataFrm1.Size = new Size(26, 22);
            pic_DataFrm1.Click += pic_DataFrm1_Click;
            // 
            // pnlSingle
            // 
            pnlSingle.Controls.Add(lb_Title1);
            pnlSingle.Controls.Add(Lb_Serial);
            pnlSingle.Controls.Add(Lb_SerialV);
            pnlSingle.Controls.Add(lb_TravelIDT);
            pnlSingle.Controls.Add(lb_TravelIDV);
            pnlSingle.Controls.Add(lb_TravelDSCT);
            pnlSingle.Controls.Add(lb_TravelDSCV);
            pnlSingle.Controls.Add(Lb_StartDelay);
            pnlSingle.Controls.Add(Lb_StartDelayV);
            pnlSingle.Controls.Add(Lb_Interval);
            pnlSingle.Controls.Add(Lb_IntervalV);
            pnlSingle.Controls.Add(lb_StartMode);
            pnlSingle.Controls.Add(lb_StartModeV);
            pnlSingle.Controls.Add(lb_StopModeSet);
            pnlSingle.Controls.Add(lb_StopModeSetV);
            pnlSingle.Controls.Add(lb_StopModeActual);
            pnlSingle.Controls.Add(lb_StopModeActualV);
            pnlSingle.Controls.Add(Lb_TimeZone);
            pnlSingle.Controls.Add(Lb_TimeZoneV);
            pnlSingle.Controls.Add(Lb_ContinuousWork);
            pnlSingle.Controls.Add(Lb_ContinuousWorkV);
            pnlSingle.Controls.Add(Lb_BufferRing);
            pnlSingle.Controls.Add(lbBufferRingV);
            pnlSingle.Controls.Add(Lb_ProbeModeT);
            pnlSingle.Controls.Add(Lb_ProbeModeTV);
            pnlSingle.Controls.Add(lb_TemporaryPDF);
            pnlSingle.Controls.Add(lb_Title2);
            pnlSingle.Controls.Add(Lb_DataSum);
            pnlSingle.Controls.Add(Lb_DataSumV);
            pnlSingle.Controls.Add(Lb_MaxT);
            pnlSingle.Controls.Add(Lb_MaxVT);
            pnlSingle.Controls.Add(Lb_MaxVH);
            pnlSingle.Controls.Add(Lb_MinT);
            pnlSingle.Controls.Add(Lb_MinVT);
            pnlSingle.Controls.Add(Lb_MinVH);
            pnlSingle.Controls.Add(Lb_AverageT);
            pnlSingle.Controls.Add(Lb_AverageVT);
            pnlSingle.Controls.Add(Lb_AverageVH);
            pnlSingle.Controls.Add(lb_MTK);
            pnlSingle.Controls.Add(lb_MTKV);
            pnlSingle.Controls.Add(Lb_Begin);
            pnlSingle.Controls.Add(Lb_BeginV);
            pnlSingle.Controls.Add(Lb_End);
            pnlSingle.Controls.Add(Lb_EndV);
            pnlSingle.Controls.Add(Lb_ElapsedTime);
            pnlSingle.Controls.Add(Lb_ElapsedTimeV);
            pnlSingle.Controls.Add(lb_FirstAlarmTimeT);
            pnlSingle.Controls.Add(lb_FirstAlarmTimeV);
            pnlSingle.Controls.Add(lb_FirstAlarmTimeH);
            pnlSingle.Controls.Add(lb_FirstAlarmTimeHV);
            pnlSingle.Controls.Add(lb_Title3);
            pnlSingle.Controls.Add(Lb_AlarmDelay);
            pnlSingle.Controls.Add(Lb_AlarmType);
            pnlSingle.Controls.Add(lb_Title5);
            pnlSingle.Controls.Add(lb_Title4);
            pnlSingle.Controls.Add(lb_Title7);
            pnlSingle.Controls.Add(Lb_LimtUpT3);
            pnlSingle.Controls.Add(Lb_LimtUpTV3);
            pnlSingle.Controls.Add(Lb_AlarmDelayUp3);
            pnlSingle.Controls.Add(lb_AlarmTypeUp3);
            pnlSingle.Controls.Add(lb_TotalTUP3);
            pnlSingle.Controls.Add(lb_AlarmEventUp3);
            pnlSingle.Controls.Add(lb_AlarmStatusUp3);
            pnlSingle.Controls.Add(pnl_AlarmUp2);
            pnlSingle.Controls.Add(Lb_LimtUpT1);
            pnlSingle.Controls.Add(Lb_LimtUpTV1);
            pnlSingle.Controls.Add(Lb_AlarmDelayUp1);
            pnlSingle.Controls.Add(lb_AlarmTypeUp1);
            pnlSingle.Controls.Add(lb_TotalTUP1);
            pnlSingle.Controls.Add(lb_AlarmEventUp1);
            pnlSingle.Controls.Add(lb_AlarmStatusUp1);
            pnlSingle.Controls.Add(Lb_LimtDownT1);
            pnlSingle.Controls.Add(Lb_LimtDownTV1);
            pnlSingle.Controls.Add(Lb_AlarmDelayDown1);
            pnlSingle.Controls.Add(lb_AlarmTypeDown1);
            pnlSingle.Controls.Add(lb_TotalDown1);
            pnlSingle.Controls.Add(lb_AlarmEventDown1);
            pnlSingle.Controls.Add(lb_AlarmStatusDown1);
            pnlSingle.Controls.Add(Lb_LimtDownT2);
            pnlSingle.Controls.Add(Lb_LimtDownTV2);
            pnlSingle.Controls.Add(Lb_AlarmDelayDown2);
            pnlSingle.Controls.Add(lb_AlarmTypeDown2);
            pnlSingle.Controls.Add(lb_TotalDown2);
            pnlSingle.Controls.Add(lb_AlarmEventDown2);
            pnlSingle.Controls.Add(lb_AlarmStatusDown2);
            pnlSingle.Controls.Add(lb_SZ);
            pnlSingle.Controls.Add(lb_SZ1);
            pnlSingle.Controls.Add(lb_SZAlarmDelay);
            pnlSingle.Controls.Add(lb_SZTotalTime);
            pnlSingle.Controls.Add(lb_szStatus);
            pnlSingle.Controls.Add(pnl_AlarmH);
            pnlSingle.Controls.Add(btn_AlarmModify);
            pnlSingle.Controls.Add(lb_MarkTitle);
            pnlSingle.Controls.Add(lb_Mark1);
            pnlSingle.Controls.Add(lb_Mark2);
            pnlSingle.Controls.Add(lb_Mark3);
            pnlSingle.Controls.Add(lb_Mark4);
            pnlSingle.Controls.Add(lb_Mark5);
            pnlSingle.Controls.Add(lb_Mark6);
            pnlSingle.Controls.Add(lb_Mark7);
            pnlSingle.Controls.Add(lb_Mark8);
            pnlSingle.Controls.Add(lb_Mark9);
            pnlSingle.Controls.Add(lb_Mark10);
            pnlSingle.Location = new Point(0, 26);
            pnlSingle.Name = "pnlSingle";
            pnlSingle.Size = new Size(1010, 658);
            // 
            // pnlComplex
            // 
            pnlComplex.Controls.Add(dgv_ComplexPar);
            pnlComplex.Location = new Point(0, 26);
            pnlComplex.Name = "pnlComplex";
            pnlComplex.Size = new Size(1010, 658);
            pnlComplex.Visible = false;
            // 
            // dgv_ComplexPar
            // 
            dgv_ComplexPar.AllowUserToAddRows = false;
            dgv_ComplexPar.AllowUserToDeleteRows = false;
            dgv_ComplexPar.Columns.AddRange(new DataGridViewColumn[] {
            col_Par0});
            dgv_ComplexPar.Dock = DockStyle.Fill;
            dgv_ComplexPar.Name = "dgv_ComplexPar";
            dgv_ComplexPar.ReadOnly = true;
            dgv_ComplexPar.CellPainting += CellPainting;
            // 
            // lb_Title1
            // 
            lb_Title1.BackColor = Color.DarkGreen;
            lb_Title1.Font = new Font("Arial", 9F, FontStyle.Bold);
            lb_Title1.Location = new Point(8, 6);
            lb_Title1.Name = "lb_Title1";
            lb_Title1.Size = new Size(490, 22);
            // 
            // Lb_Serial
            // 
            Lb_Serial.Location = new Point(16, 32);
            Lb_Serial.Name = "Lb_Serial";
            Lb_Serial.Size = new Size(170, 20);
            // 
            // Lb_SerialV
            // 
            Lb_SerialV.Location = new Point(190, 32);
            Lb_SerialV.Name = "Lb_SerialV";
            Lb_SerialV.Size = new Size(300, 20);
            // 
            // lb_TravelIDT
            // 
            lb_TravelIDT.Location = new Point(16, 54);
            lb_TravelIDT.Name = "lb_TravelIDT";
            lb_TravelIDT.Size = new Size(170, 20);
            // 
            // lb_TravelIDV
            // 
            lb_TravelIDV.Location = new Point(190, 54);
            lb_TravelIDV.Name = "lb_TravelIDV";
            lb_TravelIDV.Size = new Size(300, 20);
            // 
            // lb_TravelDSCT
            // 
            lb_TravelDSCT.Location = new Point(16, 76);
            lb_TravelDSCT.Name = "lb_TravelDSCT";
            lb_TravelDSCT.Size = new Size(170, 20);
            // 
            // lb_TravelDSCV
            // 
            lb_TravelDSCV.Location = new Point(190, 76);
            lb_TravelDSCV.Name = "lb_TravelDSCV";
            lb_TravelDSCV.Size = new Size(300, 20);
            // 
            // Lb_StartDelay
            // 
            Lb_StartDelay.Location = new Point(16, 98);
            Lb_StartDelay.Name = "Lb_StartDelay";
            Lb_StartDelay.Size = new Size(170, 20);
            // 
            // Lb_StartDelayV
            // 
            Lb_StartDelayV.Location = new Point(190, 98);
            Lb_StartDelayV.Name = "Lb_StartDelayV";
            Lb_StartDelayV.Size = new Size(300, 20);
            // 
            // Lb_Interval
            // 
            Lb_Interval.Location = new Point(16, 120);
            Lb_Interval.Name = "Lb_Interval";
            Lb_Interval.Size = new Size(170, 20);
            // 
            // Lb_IntervalV
            // 
            Lb_IntervalV.Location = new Point(190, 120);
            Lb_IntervalV.Name = "Lb_IntervalV";
            Lb_IntervalV.Size = new Size(300, 20);
            // 
            // lb_StartMode
            // 
            lb_StartMode.Location = new Point(16, 142);
            lb_StartMode.Name = "lb_StartMode";
            lb_StartMode.Size = new Size(170, 20);
            // 
            // lb_StartModeV
            // 
            lb_StartModeV.Location = new Point(190, 142);
            lb_StartModeV.Name = "lb_StartModeV";
            lb_StartModeV.Size = new Size(300, 20);
            // 
            // lb_StopModeSet
            // 
            lb_StopModeSet.Location = new Point(16, 164);
            lb_StopModeSet.Name = "lb_StopModeSet";
            lb_StopModeSet.Size = new Size(170, 20);
            // 
            // lb_StopModeSetV
            // 
            lb_StopModeSetV.Location = new Point(190, 164);
            lb_StopModeSetV.Name = "lb_StopModeSetV";
            lb_StopModeSetV.Size = new Size(300, 20);
            // 
            // lb_StopModeActual
            // 
            lb_StopModeActual.Location = new Point(16, 186);
            lb_StopModeActual.Name = "lb_StopModeActual";
            lb_StopModeActual.Size = new Size(170, 20);
            // 
            // lb_StopModeActualV
            // 
            lb_StopModeActualV.Location = new Point(190, 186);
            lb_StopModeActualV.Name = "lb_StopModeActualV";
            lb_StopModeActualV.Size = new Size(300, 20);
            // 
            // Lb_TimeZone
            // 
            Lb_TimeZone.Location = new Point(16, 208);
            Lb_TimeZone.Name = "Lb_TimeZone";
            Lb_TimeZone.Size = new Size(170, 20);
            // 
            // Lb_TimeZoneV
            // 
            Lb_TimeZoneV.Location = new Point(190, 208);
            Lb_TimeZoneV.Name = "Lb_TimeZoneV";
            Lb_TimeZoneV.Size = new Size(300, 20);
            // 
            // Lb_ContinuousWork
            // 
            Lb_ContinuousWork.Location = new Point(16, 230);
            Lb_ContinuousWork.Name = "Lb_ContinuousWork";
            Lb_ContinuousWork.Size = new Size(170, 20);
            // 
            // Lb_ContinuousWorkV
            // 
            Lb_ContinuousWorkV.Location = new Point(190, 230);
            Lb_ContinuousWorkV.Name = "Lb_ContinuousWorkV";
            Lb_ContinuousWorkV.Size = new Size(300, 20);
            // 
            // Lb_BufferRing
            // 
            Lb_BufferRing.Location = new Point(16, 252);
            Lb_BufferRing.Name = "Lb_BufferRing";
            Lb_BufferRing.Size = new Size(170, 20);
            // 
            // lbBufferRingV
            // 
            lbBufferRingV.Location = new Point(190, 252);
            lbBufferRingV.Name = "lbBufferRingV";
            lbBufferRingV.Size = new Size(300, 20);
            // 
            // Lb_ProbeModeT
            // 
            Lb_ProbeModeT.Location = new Point(16, 274);
            Lb_ProbeModeT.Name = "Lb_ProbeModeT";
            Lb_ProbeModeT.Size = new Size(170, 20);
            // 
            // Lb_ProbeModeTV
            // 
            Lb_ProbeModeTV.Location = new Point(190, 274);
            Lb_ProbeModeTV.Name = "Lb_ProbeModeTV";
            Lb_ProbeModeTV.Size = new Size(300, 20);
            // 
            // lb_TemporaryPDF
            // 
            lb_TemporaryPDF.Location = new Point(16, 296);
            lb_TemporaryPDF.Name = "lb_TemporaryPDF";
            lb_TemporaryPDF.Size = new Size(170, 20);
            // 
            // lb_Title2
            // 
            lb_Title2.BackColor = Color.DarkGreen;
            lb_Title2.Font = new Font("Arial", 9F, FontStyle.Bold);
            lb_Title2.Location = new Point(512, 6);
            lb_Title2.Name = "lb_Title2";
            lb_Title2.Size = new Size(490, 22);
            // 
            // Lb_DataSum
            // 
            Lb_DataSum.Location = new Point(520, 32);
            Lb_DataSum.Name = "Lb_DataSum";
            Lb_DataSum.Size = new Size(170, 20);
            // 
            // Lb_DataSumV
            // 
            Lb_DataSumV.Location = new Point(694, 32);
            Lb_DataSumV.Name = "Lb_DataSumV";
            Lb_DataSumV.Size = new Size(300, 20);
            // 
            // Lb_MaxT
            // 
            Lb_MaxT.Location = new Point(520, 54);
            Lb_MaxT.Name = "Lb_MaxT";
            Lb_MaxT.Size = new Size(170, 20);
            // 
            // Lb_MaxVT
            // 
            Lb_MaxVT.Location = new Point(694, 54);
            Lb_MaxVT.Name = "Lb_MaxVT";
            Lb_MaxVT.Size = new Size(150, 20);
            // 
            // Lb_MaxVH
            // 
            Lb_MaxVH.Location = new Point(848, 54);
            Lb_MaxVH.Name = "Lb_MaxVH";
            Lb_MaxVH.Size = new Size(150, 20);
            // 
            // Lb_MinT
            // 
            Lb_MinT.Location = new Point(520, 76);
            Lb_MinT.Name = "Lb_MinT";
            Lb_MinT.Size = new Size(170, 20);
            // 
            // Lb_MinVT
            // 
            Lb_MinVT.Location = new Point(694, 76);
            Lb_MinVT.Name = "Lb_MinVT";
            Lb_MinVT.Size = new Size(150, 20);
            // 
            // Lb_MinVH
            // 
            Lb_MinVH.Location = new Point(848, 76);
            Lb_MinVH.Name = "Lb_MinVH";
            Lb_MinVH.Size = new Size(150, 20);
            // 
            // Lb_AverageT
            // 
            Lb_AverageT.Location = new Point(520, 98);
            Lb_AverageT.Name = "Lb_AverageT";
            Lb_AverageT.Size = new Size(170, 20);
            // 
            // Lb_AverageVT
            // 
            Lb_AverageVT.Location = new Point(694, 98);
            Lb_AverageVT.Name = "Lb_AverageVT";
            Lb_AverageVT.Size = new Size(150, 20);
            // 
            // Lb_AverageVH
            // 
            Lb_AverageVH.Location = new Point(848, 98);
            Lb_AverageVH.Name = "Lb_AverageVH";
            Lb_AverageVH.Size = new Size(150, 20);
            // 
            // lb_MTK
            // 
            lb_MTK.Location = new Point(520, 120);
            lb_MTK.Name = "lb_MTK";
            lb_MTK.Size = new Size(170, 20);
            // 
            // lb_MTKV
            // 
            lb_MTKV.Location = new Point(694, 120);
            lb_MTKV.Name = "lb_MTKV";
            lb_MTKV.Size = new Size(300, 20);
            // 
            // Lb_Begin
            // 
            Lb_Begin.Location = new Point(520, 142);
            Lb_Begin.Name = "Lb_Begin";
            Lb_Begin.Size = new Size(170, 20);
            // 
            // Lb_BeginV
            // 
            Lb_BeginV.Location = new Point(694, 142);
            Lb_BeginV.Name = "Lb_BeginV";
            Lb_BeginV.Size = new Size(300, 20);
            // 
            // Lb_End
            // 
            Lb_End.Location = new Point(520, 164);
            Lb_End.Name = "Lb_End";
            Lb_End.Size = new Size(170, 20);
            // 
            // Lb_EndV
            // 
            Lb_EndV.Location = new Point(694, 164);
            Lb_EndV.Name = "Lb_EndV";
            Lb_EndV.Size = new Size(300, 20);
            // 
            // Lb_ElapsedTime
            // 
            Lb_ElapsedTime.Location = new Point(520, 186);
            Lb_ElapsedTime.Name = "Lb_ElapsedTime";
            Lb_ElapsedTime.Size = new Size(170, 20);
            // 
            // Lb_ElapsedTimeV
            // 
            Lb_ElapsedTimeV.Location = new Point(694, 186);
            Lb_ElapsedTimeV.Name = "Lb_ElapsedTimeV";
            Lb_ElapsedTimeV.Size = new Size(300, 20);
            // 
            // lb_FirstAlarmTimeT
            // 
            lb_FirstAlarmTimeT.Location = new Point(520, 208);
            lb_FirstAlarmTimeT.Name = "lb_FirstAlarmTimeT";
            lb_FirstAlarmTimeT.Size = new Size(170, 20);
            // 
            // lb_FirstAlarmTimeV
            // 
            lb_FirstAlarmTimeV.Location = new Point(694, 208);
            lb_FirstAlarmTimeV.Name = "lb_FirstAlarmTimeV";
            lb_FirstAlarmTimeV.Size = new Size(300, 20);
            // 
            // lb_FirstAlarmTimeH
            // 
            lb_FirstAlarmTimeH.Location = new Point(520, 230);
            lb_FirstAlarmTimeH.Name = "lb_FirstAlarmTimeH";
            lb_FirstAlarmTimeH.Size = new Size(170, 20);
            // 
            // lb_FirstAlarmTimeHV
            // 
            lb_FirstAlarmTimeHV.Location = new Point(694, 230);
            lb_FirstAlarmTimeHV.Name = "lb_FirstAlarmTimeHV";
            lb_FirstAlarmTimeHV.Size = new Size(300, 20);
            // 
            // lb_Title3
            // 
            lb_Title3.BackColor = Color.DarkGreen;
            lb_Title3.Font = new Font("Arial", 9F, FontStyle.Bold);
            lb_Title3.Location = new Point(16, 330);
            lb_Title3.Name = "lb_Title3";
            lb_Title3.Size = new Size(230, 22);
            // 
            // Lb_AlarmDelay
            // 
            Lb_AlarmDelay.BackColor = Color.DarkGreen;
            Lb_AlarmDelay.Font = new Font("Arial", 9F, FontStyle.Bold);
            Lb_AlarmDelay.Location = new Point(250, 330);
            Lb_AlarmDelay.Name = "Lb_AlarmDelay";
            Lb_AlarmDelay.Size = new Size(110, 22);
            // 
            // Lb_AlarmType
            // 
            Lb_AlarmType.BackColor = Color.DarkGreen;
            Lb_AlarmType.Font = new Font("Arial", 9F, FontStyle.Bold);
            Lb_AlarmType.Location = new Point(364, 330);
            Lb_AlarmType.Name = "Lb_AlarmType";
            Lb_AlarmType.Size = new Size(90, 22);
            // 
            // lb_Title5
            // 
            lb_Title5.BackColor = Color.DarkGreen;
            lb_Title5.Font = new Font("Arial", 9F, FontStyle.Bold);
            lb_Title5.Location = new Point(458, 330);
            lb_Title5.Name = "lb_Title5";
            lb_Title5.Size = new Size(110, 22);
            // 
            // lb_Title4
            // 
            lb_Title4.BackColor = Color.DarkGreen;
            lb_Title4.Font = new Font("Arial", 9F, FontStyle.Bold);
            lb_Title4.Location = new Point(572, 330);
            lb_Title4.Name = "lb_Title4";
            lb_Title4.Size = new Size(90, 22);
            // 
            // lb_Title7
            // 
            lb_Title7.BackColor = Color.DarkGreen;
            lb_Title7.Font = new Font("Arial", 9F, FontStyle.Bold);
            lb_Title7.Location = new Point(666, 330);
            lb_Title7.Name = "lb_Title7";
            lb_Title7.Size = new Size(100, 22);
            // 
            // Lb_LimtUpT3
            // 
            Lb_LimtUpT3.Location = new Point(16, 356);
            Lb_LimtUpT3.Name = "Lb_LimtUpT3";
            Lb_LimtUpT3.Size = new Size(140, 20);
            // 
            // Lb_LimtUpTV3
            // 
            Lb_LimtUpTV3.Location = new Point(160, 356);
            Lb_LimtUpTV3.Name = "Lb_LimtUpTV3";
            Lb_LimtUpTV3.Size = new Size(86, 20);
            // 
            // Lb_AlarmDelayUp3
            // 
            Lb_AlarmDelayUp3.Location = new Point(250, 356);
            Lb_AlarmDelayUp3.Name = "Lb_AlarmDelayUp3";
            Lb_AlarmDelayUp3.Size = new Size(110, 20);
            // 
            // lb_AlarmTypeUp3
            // 
            lb_AlarmTypeUp3.Location = new Point(364, 356);
            lb_AlarmTypeUp3.Name = "lb_AlarmTypeUp3";
            lb_AlarmTypeUp3.Size = new Size(90, 20);
            // 
            // lb_TotalTUP3
            // 
            lb_TotalTUP3.Location = new Point(458, 356);
            lb_TotalTUP3.Name = "lb_TotalTUP3";
            lb_TotalTUP3.Size = new Size(110, 20);
            // 
            // lb_AlarmEventUp3
            // 
            lb_AlarmEventUp3.Location = new Point(572, 356);
            lb_AlarmEventUp3.Name = "lb_AlarmEventUp3";
            lb_AlarmEventUp3.Size = new Size(90, 20);
            // 
            // lb_AlarmStatusUp3
            // 
            lb_AlarmStatusUp3.Location = new Point(666, 356);
            lb_AlarmStatusUp3.Name = "lb_AlarmStatusUp3";
            lb_AlarmStatusUp3.Size = new Size(100, 20);
            // 
            // pnl_AlarmUp2
            // 
            pnl_AlarmUp2.Controls.Add(Lb_LimtUpT2);
            pnl_AlarmUp2.Controls.Add(Lb_LimtUpTV2);
            pnl_AlarmUp2.Controls.Add(Lb_AlarmDelayUp2);
            pnl_AlarmUp2.Controls.Add(lb_AlarmTypeUp2);
            pnl_AlarmUp2.Controls.Add(lb_TotalTUP2);
            pnl_AlarmUp2.Controls.Add(lb_AlarmEventUp2);
            pnl_AlarmUp2.Controls.Add(lb_AlarmStatusUp2);
            pnl_AlarmUp2.Location = new Point(0, 378);
            pnl_AlarmUp2.Name = "pnl_AlarmUp2";
            pnl_AlarmUp2.Size = new Size(770, 22);
            // 
            // Lb_LimtUpT2
            // 
            Lb_LimtUpT2.Location = new Point(16, 0);
            Lb_LimtUpT2.Name = "Lb_LimtUpT2";
            Lb_LimtUpT2.Size = new Size(140, 20);
            // 
            // Lb_LimtUpTV2
            // 
            Lb_LimtUpTV2.Location = new Point(160, 0);
            Lb_LimtUpTV2.Name = "Lb_LimtUpTV2";
            Lb_LimtUpTV2.Size = new Size(86, 20);
            // 
            // Lb_AlarmDelayUp2
            // 
            Lb_AlarmDelayUp2.Location = new Point(250, 0);
            Lb_AlarmDelayUp2.Name = "Lb_AlarmDelayUp2";
            Lb_AlarmDelayUp2.Size = new Size(110, 20);
            // 
            // lb_AlarmTypeUp2
            // 
            lb_AlarmTypeUp2.Location = new Point(364, 0);
            lb_AlarmTypeUp2.Name = "lb_AlarmTypeUp2";
            lb_AlarmTypeUp2.Size = new Size(90, 20);
            // 
            // lb_TotalTUP2
            // 
            lb_TotalTUP2.Location = new Point(458, 0);
            lb_TotalTUP2.Name = "lb_TotalTUP2";
            lb_TotalTUP2.Size = new Size(110, 20);
            // 
            // lb_AlarmEventUp2
            // 
            lb_AlarmEventUp2.Location = new Point(572, 0);
            lb_AlarmEventUp2.Name = "lb_AlarmEventUp2";
            lb_AlarmEventUp2.Size = new Size(90, 20);
            // 
            // lb_AlarmStatusUp2
            // 
            lb_AlarmStatusUp2.Location = new Point(666, 0);
            lb_AlarmStatusUp2.Name = "lb_AlarmStatusUp2";
            lb_AlarmStatusUp2.Size = new Size(100, 20);
            // 
            // Lb_LimtUpT1
            // 
            Lb_LimtUpT1.Location = new Point(16, 400);
            Lb_LimtUpT1.Name = "Lb_LimtUpT1";
            Lb_LimtUpT1.Size = new Size(140, 20);
            // 
            // Lb_LimtUpTV1
            // 
            Lb_LimtUpTV1.Location = new Point(160, 400);
            Lb_LimtUpTV1.Name = "Lb_LimtUpTV1";
            Lb_LimtUpTV1.Size = new Size(86, 20);
            // 
            // Lb_AlarmDelayUp1
            // 
            Lb_AlarmDelayUp1.Location = new Point(250, 400);
            Lb_AlarmDelayUp1.Name = "Lb_AlarmDelayUp1";
            Lb_AlarmDelayUp1.Size = new Size(110, 20);
            // 
            // lb_AlarmTypeUp1
            // 
            lb_AlarmTypeUp1.Location = new Point(364, 400);
            lb_AlarmTypeUp1.Name = "lb_AlarmTypeUp1";
            lb_AlarmTypeUp1.Size = new Size(90, 20);
            // 
            // lb_TotalTUP1
            // 
            lb_TotalTUP1.Location = new Point(458, 400);
            lb_TotalTUP1.Name = "lb_TotalTUP1";
            lb_TotalTUP1.Size = new Size(110, 20);
            // 
            // lb_AlarmEventUp1
            // 
            lb_AlarmEventUp1.Location = new Point(572, 400);
            lb_AlarmEventUp1.Name = "lb_AlarmEventUp1";
            lb_AlarmEventUp1.Size = new Size(90, 20);
            // 
            // lb_AlarmStatusUp1
            // 
            lb_AlarmStatusUp1.Location = new Point(666, 400);
            lb_AlarmStatusUp1.Name = "lb_AlarmStatusUp1";
            lb_AlarmStatusUp1.Size = new Size(100, 20);
            // 
            // Lb_LimtDownT1
            // 
            Lb_LimtDownT1.Location = new Point(16, 422);
            Lb_LimtDownT1.Name = "Lb_LimtDownT1";
            Lb_LimtDownT1.Size = new Size(140, 20);
            // 
            // Lb_LimtDownTV1
            // 
            Lb_LimtDownTV1.Location = new Point(160, 422);
            Lb_LimtDownTV1.Name = "Lb_LimtDownTV1";
            Lb_LimtDownTV1.Size = new Size(86, 20);
            // 
            // Lb_AlarmDelayDown1
            // 
            Lb_AlarmDelayDown1.Location = new Point(250, 422);
            Lb_AlarmDelayDown1.Name = "Lb_AlarmDelayDown1";
            Lb_AlarmDelayDown1.Size = new Size(110, 20);
            // 
            // lb_AlarmTypeDown1
            // 
            lb_AlarmTypeDown1.Location = new Point(364, 422);
            lb_AlarmTypeDown1.Name = "lb_AlarmTypeDown1";
            lb_AlarmTypeDown1.Size = new Size(90, 20);
            // 
            // lb_TotalDown1
            // 
            lb_TotalDown1.Location = new Point(458, 422);
            lb_TotalDown1.Name = "lb_TotalDown1";
            lb_TotalDown1.Size = new Size(110, 20);
            // 
            // lb_AlarmEventDown1
            // 
            lb_AlarmEventDown1.Location = new Point(572, 422);
            lb_AlarmEventDown1.Name = "lb_AlarmEventDown1";
            lb_AlarmEventDown1.Size = new Size(90, 20);
            // 
            // lb_AlarmStatusDown1
            // 
            lb_AlarmStatusDown1.Location = new Point(666, 422);
            lb_AlarmStatusDown1.Name = "lb_AlarmStatusDown1";
            lb_AlarmStatusDown1.Size = new Size(100, 20);
            // 
            // Lb_LimtDownT2
            // 
            Lb_LimtDownT2.Location = new Point(16, 444);
            Lb_LimtDownT2.Name = "Lb_LimtDownT2";
            Lb_LimtDownT2.Size = new Size(140, 20);
            // 
            // Lb_LimtDownTV2
            // 
            Lb_LimtDownTV2.Location = new Point(160, 444);
            Lb_LimtDownTV2.Name = "Lb_LimtDownTV2";
            Lb_LimtDownTV2.Size = new Size(86, 20);
            // 
            // Lb_AlarmDelayDown2
            // 
            Lb_AlarmDelayDown2.Location = new Point(250, 444);
            Lb_AlarmDelayDown2.Name = "Lb_AlarmDelayDown2";
            Lb_AlarmDelayDown2.Size = new Size(110, 20);
            // 
            // lb_AlarmTypeDown2
            // 
            lb_AlarmTypeDown2.Location = new Point(364, 444);
            lb_AlarmTypeDown2.Name = "lb_AlarmTypeDown2";
            lb_AlarmTypeDown2.Size = new Size(90, 20);
            // 
            // lb_TotalDown2
            // 
            lb_TotalDown2.Location = new Point(458, 444);
            lb_TotalDown2.Name = "lb_TotalDown2";
            lb_TotalDown2.Size = new Size(110, 20);
            // 
            // lb_AlarmEventDown2
            // 
            lb_AlarmEventDown2.Location = new Point(572, 444);
            lb_AlarmEventDown2.Name = "lb_AlarmEventDown2";
            lb_AlarmEventDown2.Size = new Size(90, 20);
            // 
            // lb_AlarmStatusDown2
            // 
            lb_AlarmStatusDown2.Location = new Point(666, 444);
            lb_AlarmStatusDown2.Name = "lb_AlarmStatusDown2";
            lb_AlarmStatusDown2.Size = new Size(100, 20);
            // 
            // lb_SZ
            // 
            lb_SZ.Location = new Point(16, 466);
            lb_SZ.Name = "lb_SZ";
            lb_SZ.Size = new Size(140, 20);
            // 
            // lb_SZ1
            // 
            lb_SZ1.Location = new Point(160, 466);
            lb_SZ1.Name = "lb_SZ1";
            lb_SZ1.Size = new Size(86, 20);
            // 
            // lb_SZAlarmDelay
            // 
            lb_SZAlarmDelay.Location = new Point(250, 466);
            lb_SZAlarmDelay.Name = "lb_SZAlarmDelay";
            lb_SZAlarmDelay.Size = new Size(110, 20);
            // 
            // lb_SZTotalTime
            // 
            lb_SZTotalTime.Location = new Point(458, 466);
            lb_SZTotalTime.Name = "lb_SZTotalTime";
            lb_SZTotalTime.Size = new Size(110, 20);
            // 
            // lb_szStatus
            // 
            lb_szStatus.Location = new Point(666, 466);
            lb_szStatus.Name = "lb_szStatus";
            lb_szStatus.Size = new Size(100, 20);
            // 
            // pnl_AlarmH
            // 
            pnl_AlarmH.Controls.Add(Lb_LimtUpH1);
            pnl_AlarmH.Controls.Add(Lb_LimtUpHV1);
            pnl_AlarmH.Controls.Add(Lb_AlarmDelayUp1H);
            pnl_AlarmH.Controls.Add(lb_AlarmTypeUp1H);
            pnl_AlarmH.Controls.Add(lb_TotalHUP1);
            pnl_AlarmH.Controls.Add(lb_AlarmEventUp1H);
            pnl_AlarmH.Controls.Add(lb_AlarmStatusUp1H);
            pnl_AlarmH.Controls.Add(Lb_LimtDownH1);
            pnl_AlarmH.Controls.Add(Lb_LimtDownHV1);
            pnl_AlarmH.Controls.Add(Lb_AlarmDelayDown1H);
            pnl_AlarmH.Controls.Add(lb_AlarmTypeDown1H);
            pnl_AlarmH.Controls.Add(lb_TotalDown1H);
            pnl_AlarmH.Controls.Add(lb_AlarmEventDown1H);
            pnl_AlarmH.Controls.Add(lb_AlarmStatusDown1H);
            pnl_AlarmH.Controls.Add(lb_SZH);
            pnl_AlarmH.Controls.Add(lb_SZ1H);
            pnl_AlarmH.Controls.Add(lb_SZAlarmDelayH);
            pnl_AlarmH.Controls.Add(lb_SZTotalTimeH);
            pnl_AlarmH.Location = new Point(0, 488);
            pnl_AlarmH.Name = "pnl_AlarmH";
            pnl_AlarmH.Size = new Size(770, 66);
            // 
            // Lb_LimtUpH1
            // 
            Lb_LimtUpH1.Location = new Point(16, 0);
            Lb_LimtUpH1.Name = "Lb_LimtUpH1";
            Lb_LimtUpH1.Size = new Size(140, 20);
            // 
            // Lb_LimtUpHV1
            // 
            Lb_LimtUpHV1.Location = new Point(160, 0);
            Lb_LimtUpHV1.Name = "Lb_LimtUpHV1";
            Lb_LimtUpHV1.Size = new Size(86, 20);
            // 
            // Lb_AlarmDelayUp1H
            // 
            Lb_AlarmDelayUp1H.Location = new Point(250, 0);
            Lb_AlarmDelayUp1H.Name = "Lb_AlarmDelayUp1H";
            Lb_AlarmDelayUp1H.Size = new Size(110, 20);
            // 
            // lb_AlarmTypeUp1H
            // 
            lb_AlarmTypeUp1H.Location = new Point(364, 0);
            lb_AlarmTypeUp1H.Name = "lb_AlarmTypeUp1H";
            lb_AlarmTypeUp1H.Size = new Size(90, 20);
            // 
            // lb_TotalHUP1
            // 
            lb_TotalHUP1.Location = new Point(458, 0);
            lb_TotalHUP1.Name = "lb_TotalHUP1";
            lb_TotalHUP1.Size = new Size(110, 20);
            // 
            // lb_AlarmEventUp1H
            // 
            lb_AlarmEventUp1H.Location = new Point(572, 0);
            lb_AlarmEventUp1H.Name = "lb_AlarmEventUp1H";
            lb_AlarmEventUp1H.Size = new Size(90, 20);
            // 
            // lb_AlarmStatusUp1H
            // 
            lb_AlarmStatusUp1H.Location = new Point(666, 0);
            lb_AlarmStatusUp1H.Name = "lb_AlarmStatusUp1H";
            lb_AlarmStatusUp1H.Size = new Size(100, 20);
            // 
            // Lb_LimtDownH1
            // 
            Lb_LimtDownH1.Location = new Point(16, 22);
            Lb_LimtDownH1.Name = "Lb_LimtDownH1";
            Lb_LimtDownH1.Size = new Size(140, 20);
            // 
            // Lb_LimtDownHV1
            // 
            Lb_LimtDownHV1.Location = new Point(160, 22);
            Lb_LimtDownHV1.Name = "Lb_LimtDownHV1";
            Lb_LimtDownHV1.Size = new Size(86, 20);
            // 
            // Lb_AlarmDelayDown1H
            // 
            Lb_AlarmDelayDown1H.Location = new Point(250, 22);
            Lb_AlarmDelayDown1H.Name = "Lb_AlarmDelayDown1H";
            Lb_AlarmDelayDown1H.Size = new Size(110, 20);
            // 
            // lb_AlarmTypeDown1H
            // 
            lb_AlarmTypeDown1H.Location = new Point(364, 22);
            lb_AlarmTypeDown1H.Name = "lb_AlarmTypeDown1H";
            lb_AlarmTypeDown1H.Size = new Size(90, 20);
            // 
            // lb_TotalDown1H
            // 
            lb_TotalDown1H.Location = new Point(458, 22);
            lb_TotalDown1H.Name = "lb_TotalDown1H";
            lb_TotalDown1H.Size = new Size(110, 20);
            // 
            // lb_AlarmEventDown1H
            // 
            lb_AlarmEventDown1H.Location = new Point(572, 22);
            lb_AlarmEventDown1H.Name = "lb_AlarmEventDown1H";
            lb_AlarmEventDown1H.Size = new Size(90, 20);
            // 
            // lb_AlarmStatusDown1H
            // 
            lb_AlarmStatusDown1H.Location = new Point(666, 22);
            lb_AlarmStatusDown1H.Name = "lb_AlarmStatusDown1H";
            lb_AlarmStatusDown1H.Size = new Size(100, 20);
            // 
            // lb_SZH
            // 
            lb_SZH.Location = new Point(16, 44);
            lb_SZH.Name = "lb_SZH";
            lb_SZH.Size = new Size(140, 20);
            // 
            // lb_SZ1H
            // 
            lb_SZ1H.Location = new Point(160, 44);
            lb_SZ1H.Name = "lb_SZ1H";
            lb_SZ1H.Size = new Size(86, 20);
            // 
            // lb_SZAlarmDelayH
            // 
            lb_SZAlarmDelayH.Location = new Point(250, 44);
            lb_SZAlarmDelayH.Name = "lb_SZAlarmDelayH";
            lb_SZAlarmDelayH.Size = new Size(110, 20);
            // 
            // lb_SZTotalTimeH
            // 
            lb_SZTotalTimeH.Location = new Point(458, 44);
            lb_SZTotalTimeH.Name = "lb_SZTotalTimeH";
            lb_SZTotalTimeH.Size = new Size(110, 20);
            // 
            // btn_AlarmModify
            // 
            btn_AlarmModify.BackColor = Color.DimGray;
            btn_AlarmModify.Location = new Point(16, 562);
            btn_AlarmModify.Name = "btn_AlarmModify";
            btn_AlarmModify.Size = new Size(130, 28);
            btn_AlarmModify.Text = Language.LNG_Modify;
            btn_AlarmModify.UseVisualStyleBackColor = false;
            btn_AlarmModify.Click += btn_AlarmModify_Click;
            // 
            // lb_MarkTitle
            // 
            lb_MarkTitle.BackColor = Color.DarkGreen;
            lb_MarkTitle.Font = new Font("Arial", 9F, FontStyle.Bold);
            lb_MarkTitle.Location = new Point(780, 330);
            lb_MarkTitle.Name = "lb_MarkTitle";
            lb_MarkTitle.Size = new Size(220, 22);
            lb_MarkTitle.Text = Language.LNG_MarkedEvents;
            // 
            // lb_Mark1
            // 
            lb_Mark1.Location = new Point(780, 356);
            lb_Mark1.Name = "lb_Mark1";
            lb_Mark1.Size = new Size(220, 20);
            // 
            // lb_Mark2
            // 
            lb_Mark2.Location = new Point(780, 378);
            lb_Mark2.Name = "lb_Mark2";
            lb_Mark2.Size = new Size(220, 20);
            // 
            // lb_Mark3
            // 
            lb_Mark3.Location = new Point(780, 400);
            lb_Mark3.Name = "lb_Mark3";
            lb_Mark3.Size = new Size(220, 20);
            // 
            // lb_Mark4
            // 
            lb_Mark4.Location = new Point(780, 422);
            lb_Mark4.Name = "lb_Mark4";
            lb_Mark4.Size = new Size(220, 20);
            // 
            // lb_Mark5
            // 
            lb_Mark5.Location = new Point(780, 444);
            lb_Mark5.Name = "lb_Mark5";
            lb_Mark5.Size = new Size(220, 20);
            // 
            // lb_Mark6
            // 
            lb_Mark6.Location = new Point(780, 466);
            lb_Mark6.Name = "lb_Mark6";
            lb_Mark6.Size = new Size(220, 20);
            // 
            // lb_Mark7
            // 
            lb_Mark7.Location = new Point(780, 488);
            lb_Mark7.Name = "lb_Mark7";
            lb_Mark7.Size = new Size(220, 20);
            // 
            // lb_Mark8
            // 
            lb_Mark8.Location = new Point(780, 510);
            lb_Mark8.Name = "lb_Mark8";
            lb_Mark8.Size = new Size(220, 20);
            // 
            // lb_Mark9
            // 
            lb_Mark9.Location = new Point(780, 532);
            lb_Mark9.Name = "lb_Mark9";
            lb_Mark9.Size = new Size(220, 20);
            // 
            // lb_Mark10
            // 
            lb_Mark10.Location = new Point(780, 554);
            lb_Mark10.Name = "lb_Mark10";
            lb_Mark10.Size = new Size(220, 20);
            // 
            // pnl_Curve
            // 
            pnl_Curve.Controls.Add(pnl_CurveHead);
            pnl_Curve.Controls.Add(picCurve);
            pnl_Curve.Controls.Add(pnl_End);
            pnl_Curve.Location = new Point(90, 76);
            pnl_Curve.Name = "pnl_Curve";
            pnl_Curve.Size = new Size(1010, 684);
            pnl_Curve.Visible = false;
            // 
            // pnl_CurveHead
            // 
            pnl_CurveHead.Controls.Add(btn_Log1);
            pnl_CurveHead.Controls.Add(btn_Log2);
            pnl_CurveHead.Controls.Add(btn_Log3);
            pnl_CurveHead.Controls.Add(btn_Log4);
            pnl_CurveHead.Controls.Add(btn_Log5);
            pnl_CurveHead.Controls.Add(btn_Log6);
            pnl_CurveHead.Controls.Add(btn_Log7);
            pnl_CurveHead.Controls.Add(btn_Log8);
            pnl_CurveHead.Controls.Add(btn_Log9);
            pnl_CurveHead.Controls.Add(btn_Log10);
            pnl_CurveHead.Controls.Add(btn_SpecialEvent);
            pnl_CurveHead.Controls.Add(pnl_Channel);
            pnl_CurveHead.Controls.Add(pnl_XAxis);
            pnl_CurveHead.Controls.Add(pic_ParFrm2);
            pnl_CurveHead.Controls.Add(pic_CuFrm2);
            pnl_CurveHead.Controls.Add(pic_DataFrm2);
            pnl_CurveHead.Location = new Point(0, 0);
            pnl_CurveHead.Name = "pnl_CurveHead";
            pnl_CurveHead.Size = new Size(1010, 64);
            // 
            // btn_Log1
            // 
            btn_Log1.BackColor = Color.DimGray;
            btn_Log1.ForeColor = Color.Snow;
            btn_Log1.Location = new Point(6, 4);
            btn_Log1.Name = "btn_Log1";
            btn_Log1.Size = new Size(96, 26);
            btn_Log1.UseVisualStyleBackColor = false;
            btn_Log1.Visible = false;
            btn_Log1.Click += chk_CheckedChanged;
            // 
            // btn_Log2
            // 
            btn_Log2.BackColor = Color.DimGray;
            btn_Log2.ForeColor = Color.Snow;
            btn_Log2.Location = new Point(106, 4);
            btn_Log2.Name = "btn_Log2";
            btn_Log2.Size = new Size(96, 26);
            btn_Log2.UseVisualStyleBackColor = false;
            btn_Log2.Visible = false;
            btn_Log2.Click += chk_CheckedChanged;
            // 
            // btn_Log3
            // 
            btn_Log3.BackColor = Color.DimGray;
            btn_Log3.ForeColor = Color.Snow;
            btn_Log3.Location = new Point(206, 4);
            btn_Log3.Name = "btn_Log3";
            btn_Log3.Size = new Size(96, 26);
            btn_Log3.UseVisualStyleBackColor = false;
            btn_Log3.Visible = false;
            btn_Log3.Click += chk_CheckedChanged;
            // 
            // btn_Log4
            // 
            btn_Log4.BackColor = Color.DimGray;
            btn_Log4.ForeColor = Color.Snow;
            btn_Log4.Location = new Point(306, 4);
            btn_Log4.Name = "btn_Log4";
            btn_Log4.Size = new Size(96, 26);
            btn_Log4.UseVisualStyleBackColor = false;
            btn_Log4.Visible = false;
            btn_Log4.Click += chk_CheckedChanged;
            // 
            // btn_Log5
            // 
            btn_Log5.BackColor = Color.DimGray;
            btn_Log5.ForeColor = Color.Snow;
            btn_Log5.Location = new Point(406, 4);
            btn_Log5.Name = "btn_Log5";
            btn_Log5.Size = new Size(96, 26);
            btn_Log5.UseVisualStyleBackColor = false;
            btn_Log5.Visible = false;
            btn_Log5.Click += chk_CheckedChanged;
            // 
            // btn_Log6
            // 
            btn_Log6.BackColor = Color.DimGray;
            btn_Log6.ForeColor = Color.Snow;
            btn_Log6.Location = new Point(506, 4);
            btn_Log6.Name = "btn_Log6";
            btn_Log6.Size = new Size(96, 26);
            btn_Log6.UseVisualStyleBackColor = false;
            btn_Log6.Visible = false;
            btn_Log6.Click += chk_CheckedChanged;
            // 
            // btn_Log7
            // 
            btn_Log7.BackColor = Color.DimGray;
            btn_Log7.ForeColor = Color.Snow;
            btn_Log7.Location = new Point(606, 4);
            btn_Log7.Name = "btn_Log7";
            btn_Log7.Size = new Size(96, 26);
            btn_Log7.UseVisualStyleBackColor = false;
            btn_Log7.Visible = false;
            btn_Log7.Click += chk_CheckedChanged;
            // 
            // btn_Log8
            // 
            btn_Log8.BackColor = Color.DimGray;
            btn_Log8.ForeColor = Color.Snow;
            btn_Log8.Location = new Point(706, 4);
            btn_Log8.Name = "btn_Log8";
            btn_Log8.Size = new Size(96, 26);
            btn_Log8.UseVisualStyleBackColor = false;
            btn_Log8.Visible = false;
            btn_Log8.Click += chk_CheckedChanged;
            // 
            // btn_Log9
            // 
            btn_Log9.BackColor = Color.DimGray;
            btn_Log9.ForeColor = Color.Snow;
            btn_Log9.Location = new Point(806, 4);
            btn_Log9.Name = "btn_Log9";
            btn_Log9.Size = new Size(96, 26);
            btn_Log9.UseVisualStyleBackColor = false;
            btn_Log9.Visible = false;
            btn_Log9.Click += chk_CheckedChanged;
            // 
            // btn_Log10
            // 
            btn_Log10.BackColor = Color.DimGray;
            btn_Log10.ForeColor = Color.Snow;
            btn_Log10.Location = new Point(906, 4);
            btn_Log10.Name = "btn_Log10";
            btn_Log10.Size = new Size(96, 26);
            btn_Log10.UseVisualStyleBackColor = false;
            btn_Log10.Visible = false;
            btn_Log10.Click += chk_CheckedChanged;
            // 
            // btn_SpecialEvent
            // 
            btn_SpecialEvent.BackColor = Color.DarkGray;
            btn_SpecialEvent.ForeColor = SystemColors.ControlText;
            btn_SpecialEvent.Location = new Point(6, 34);
            btn_SpecialEvent.Name = "btn_SpecialEvent";
            btn_SpecialEvent.Size = new Size(110, 26);
            btn_SpecialEvent.Text = Language.LNG_Special;
            btn_SpecialEvent.UseVisualStyleBackColor = false;
            btn_SpecialEvent.Click += chk_CheckedChanged;
            // 
            // pnl_Channel
            // 
            pnl_Channel.Controls.Add(rbt_TAndRH);
            pnl_Channel.Controls.Add(rbt_OnlyT);
            pnl_Channel.Controls.Add(rbt_OnlyRH);
            pnl_Channel.Location = new Point(124, 34);
            pnl_Channel.Name = "pnl_Channel";
            pnl_Channel.Size = new Size(340, 26);
            // 
            // rbt_TAndRH
            // 
            rbt_TAndRH.Location = new Point(0, 2);
            rbt_TAndRH.Name = "rbt_TAndRH";
            rbt_TAndRH.Size = new Size(150, 22);
            rbt_TAndRH.Text = Language.LNG_Temperature + "+" + Language.LNG_Humidity;
            rbt_TAndRH.CheckedChanged += rbt_TAndRH_CheckedChanged;
            // 
            // rbt_OnlyT
            // 
            rbt_OnlyT.Location = new Point(154, 2);
            rbt_OnlyT.Name = "rbt_OnlyT";
            rbt_OnlyT.Size = new Size(95, 22);
            rbt_OnlyT.Text = Language.LNG_Temperature;
            rbt_OnlyT.CheckedChanged += rbt_OnlyT_CheckedChanged;
            // 
            // rbt_OnlyRH
            // 
            rbt_OnlyRH.Location = new Point(252, 2);
            rbt_OnlyRH.Name = "rbt_OnlyRH";
            rbt_OnlyRH.Size = new Size(85, 22);
            rbt_OnlyRH.Text = Language.LNG_Humidity;
            rbt_OnlyRH.CheckedChanged += rbt_OnlyRH_CheckedChanged;
            // 
            // pnl_XAxis
            // 
            pnl_XAxis.Controls.Add(rbtnTime);
            pnl_XAxis.Controls.Add(rbtnID);
            pnl_XAxis.Location = new Point(470, 34);
            pnl_XAxis.Name = "pnl_XAxis";
            pnl_XAxis.Size = new Size(200, 26);
            // 
            // rbtnTime
            // 
            rbtnTime.Checked = true;
            rbtnTime.Location = new Point(0, 2);
            rbtnTime.Name = "rbtnTime";
            rbtnTime.Size = new Size(95, 22);
            rbtnTime.Text = Language.LNG_Time;
            rbtnTime.Visible = false;
            rbtnTime.CheckedChanged += rbtnTime_CheckedChanged;
            // 
            // rbtnID
            // 
            rbtnID.Location = new Point(100, 2);
            rbtnID.Name = "rbtnID";
            rbtnID.Size = new Size(95, 22);
            rbtnID.Text = Language.LNG_HeaderTextID;
            rbtnID.Visible = false;
            rbtnID.CheckedChanged += rbtnID_CheckedChanged;
            // 
            // pic_ParFrm2
            // 
            pic_ParFrm2.BackColor = Color.FromArgb(64, 64, 64);
            pic_ParFrm2.Location = new Point(920, 36);
            pic_ParFrm2.Name = "pic_ParFrm2";
            pic_ParFrm2.Size = new Size(26, 22);
            pic_ParFrm2.Click += pic_ParFrm2_Click;
            // 
            // pic_CuFrm2
            // 
            pic_CuFrm2.BackColor = Color.FromArgb(64, 64, 64);
            pic_CuFrm2.Location = new Point(950, 36);
            pic_CuFrm2.Name = "pic_CuFrm2";
            pic_CuFrm2.Size = new Size(26, 22);
            pic_CuFrm2.Click += pic_CuFrm2_Click;
            // 
            // pic_DataFrm2
            // 
            pic_DataFrm2.BackColor = Color.FromArgb(64, 64, 64);
            pic_DataFrm2.Location = new Point(980, 36);
            pic_DataFrm2.Name = "pic_DataFrm2";
            pic_DataFrm2.Size = new Size(26, 22);
            pic_DataFrm2.Click += pic_DataFrm2_Click;
            // 
            // picCurve
            // 
            picCurve.BackColor = Color.Black;
            picCurve.Controls.Add(pnl_MarkFrom);
            picCurve.Location = new Point(0, 64);
            picCurve.Name = "picCurve";
            picCurve.Size = new Size(1010, 580);
            picCurve.Click += picCurve_Click;
            picCurve.MouseClick += picCurve_MouseClick;
            picCurve.MouseDown += picCurve_MouseDown;
            picCurve.MouseMove += picCurve_MouseMove;
            picCurve.MouseUp += picCurve_MouseUp;
            // 
            // pnl_MarkFrom
            // 
            pnl_MarkFrom.Dock = DockStyle.Fill;
            pnl_MarkFrom.Name = "pnl_MarkFrom";
            pnl_MarkFrom.Visible = false;
            pnl_MarkFrom.Click += pnl_MarkFrom_Click;
            pnl_MarkFrom.MouseDown += pnl_MarkFrom_MouseDown;
            pnl_MarkFrom.MouseMove += pnl_MarkFrom_MouseMove;
            pnl_MarkFrom.MouseUp += pnl_MarkFrom_MouseUp;
            // 
            // pnl_End
            // 
            pnl_End.Controls.Add(pic_XStretch);
            pnl_End.Controls.Add(pic_XCompress);
            pnl_End.Controls.Add(pic_Largen);
            pnl_End.Controls.Add(pic_Diminish);
            pnl_End.Controls.Add(pic_Restore);
            pnl_End.Location = new Point(0, 644);
            pnl_End.Name = "pnl_End";
            pnl_End.Size = new Size(1010, 40);
            // 
            // pic_XStretch
            // 
            pic_XStretch.BackColor = Color.FromArgb(64, 64, 64);
            pic_XStretch.Image = Resources.Stretch1;
            pic_XStretch.Location = new Point(10, 4);
            pic_XStretch.Name = "pic_XStretch";
            pic_XStretch.Size = new Size(32, 32);
            pic_XStretch.Click += pic_XStretch_Click;
            pic_XStretch.MouseDown += pic_XStretch_MouseDown;
            pic_XStretch.MouseUp += pic_XStretch_MouseUp;
            // 
            // pic_XCompress
            // 
            pic_XCompress.BackColor = Color.FromArgb(64, 64, 64);
            pic_XCompress.Image = Resources.Compress1;
            pic_XCompress.Location = new Point(50, 4);
            pic_XCompress.Name = "pic_XCompress";
            pic_XCompress.Size = new Size(32, 32);
            pic_XCompress.Click += pic_XCompress_Click;
            pic_XCompress.MouseDown += pic_XCompress_MouseDown;
            pic_XCompress.MouseUp += pic_XCompress_MouseUp;
            // 
            // pic_Largen
            // 
            pic_Largen.BackColor = Color.FromArgb(64, 64, 64);
            pic_Largen.Image = Resources.Largen1;
            pic_Largen.Location = new Point(90, 4);
            pic_Largen.Name = "pic_Largen";
            pic_Largen.Size = new Size(32, 32);
            pic_Largen.Click += pic_Largen_Click;
            pic_Largen.MouseDown += pic_Largen_MouseDown;
            pic_Largen.MouseUp += pic_Largen_MouseUp;
            // 
            // pic_Diminish
            // 
            pic_Diminish.BackColor = Color.FromArgb(64, 64, 64);
            pic_Diminish.Image = Resources.Diminish1;
            pic_Diminish.Location = new Point(130, 4);
            pic_Diminish.Name = "pic_Diminish";
            pic_Diminish.Size = new Size(32, 32);
            pic_Diminish.Click += pic_Diminish_Click;
            pic_Diminish.MouseDown += pic_Diminish_MouseDown;
            pic_Diminish.MouseUp += pic_Diminish_MouseUp;
            // 
            // pic_Restore
            // 
            pic_Restore.BackColor = Color.FromArgb(64, 64, 64);
            pic_Restore.Image = Resources.PRestore1;
            pic_Restore.Location = new Point(170, 4);
            pic_Restore.Name = "pic_Restore";
            pic_Restore.Size = new Size(32, 32);
            pic_Restore.Click += pic_Restore_Click;
            pic_Restore.MouseDown += pic_Restore_MouseDown;
            pic_Restore.MouseUp += pic_Restore_MouseUp;
            // 
            // pnl_DataDetail
            // 
            pnl_DataDetail.Controls.Add(lb_showDeviceID);
            pnl_DataDetail.Controls.Add(pic_ParFrm3);
            pnl_DataDetail.Controls.Add(pic_CurFrm3);
            pnl_DataDetail.Controls.Add(pic_DataFrm3);
            pnl_DataDetail.Controls.Add(dgvPaging);
            pnl_DataDetail.Controls.Add(pbFirst);
            pnl_DataDetail.Controls.Add(pbPrev);
            pnl_DataDetail.Controls.Add(lblCurrentPage);
            pnl_DataDetail.Controls.Add(lb_PageOf);
            pnl_DataDetail.Controls.Add(lblPageCount);
            pnl_DataDetail.Controls.Add(pbNext);
            pnl_DataDetail.Controls.Add(pbEnd);
            pnl_DataDetail.Controls.Add(txtPageNum);
            pnl_DataDetail.Controls.Add(pbGo);
            pnl_DataDetail.Controls.Add(lb_TotalTitle);
            pnl_DataDetail.Controls.Add(lblTotalCount);
            pnl_DataDetail.Location = new Point(90, 76);
            pnl_DataDetail.Name = "pnl_DataDetail";
            pnl_DataDetail.Size = new Size(1010, 684);
            pnl_DataDetail.Visible = false;
            // 
            // lb_showDeviceID
            // 
            lb_showDeviceID.Location = new Point(6, 4);
            lb_showDeviceID.Name = "lb_showDeviceID";
            lb_showDeviceID.Size = new Size(400, 20);
            // 
            // pic_ParFrm3
            // 
            pic_ParFrm3.BackColor = Color.FromArgb(64, 64, 64);
            pic_ParFrm3.Location = new Point(920, 2);
            pic_ParFrm3.Name = "pic_ParFrm3";
            pic_ParFrm3.Size = new Size(26, 22);
            pic_ParFrm3.Click += pic_ParFrm3_Click;
            // 
            // pic_CurFrm3
            // 
            pic_CurFrm3.BackColor = Color.FromArgb(64, 64, 64);
            pic_CurFrm3.Location = new Point(950, 2);
            pic_CurFrm3.Name = "pic_CurFrm3";
            pic_CurFrm3.Size = new Size(26, 22);
            pic_CurFrm3.Click += pic_CurFrm3_Click;
            // 
            // pic_DataFrm3
            // 
            pic_DataFrm3.BackColor = Color.FromArgb(64, 64, 64);
            pic_DataFrm3.Location = new Point(980, 2);
            pic_DataFrm3.Name = "pic_DataFrm3";
            pic_DataFrm3.Size = new Size(26, 22);
            pic_DataFrm3.Click += pic_DataFrm3_Click;
            // 
            // dgvPaging
            // 
            dgvPaging.AllowUserToAddRows = false;
            dgvPaging.AllowUserToDeleteRows = false;
            dgvPaging.AllowUserToResizeRows = false;
            dgvPaging.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvPaging.BackgroundColor = Color.Black;
            dgvPaging.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvPaging.ColumnHeadersHeight = 25;
            dgvPaging.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvPaging.Columns.AddRange(new DataGridViewColumn[] {
            colId1,
            colTime1,
            colTem1,
            colHum1,
            colId2,
            colTime2,
            colTem2,
            colHum2,
            colId3,
            colTime3,
            colTem3,
            colHum3,
            colId4,
            colTime4,
            colTem4,
            colHum4});
            dgvPaging.DefaultCellStyle.BackColor = Color.Black;
            dgvPaging.DefaultCellStyle.ForeColor = Color.White;
            dgvPaging.EnableHeadersVisualStyles = false;
            dgvPaging.GridColor = Color.DimGray;
            dgvPaging.Location = new Point(0, 26);
            dgvPaging.Name = "dgvPaging";
            dgvPaging.ReadOnly = true;
            dgvPaging.RowHeadersVisible = false;
            dgvPaging.RowTemplate.Height = 22;
            dgvPaging.Size = new Size(1010, 614);
            dgvPaging.RowCount = 25;
            dgvPaging.CellPainting += CellPainting;
            // 
            // pbFirst
            // 
            pbFirst.BackColor = Color.FromArgb(64, 64, 64);
            pbFirst.Location = new Point(10, 642);
            pbFirst.Name = "pbFirst";
            pbFirst.Size = new Size(32, 32);
            pbFirst.Click += pbFirst_Click;
            pbFirst.MouseDown += pbFirst_MouseDown;
            pbFirst.MouseUp += pbFirst_MouseUp;
            // 
            // pbPrev
            // 
            pbPrev.BackColor = Color.FromArgb(64, 64, 64);
            pbPrev.Location = new Point(48, 642);
            pbPrev.Name = "pbPrev";
            pbPrev.Size = new Size(32, 32);
            pbPrev.Click += pbPrev_Click;
            pbPrev.MouseDown += pbPrev_MouseDown;
            pbPrev.MouseUp += pbPrev_MouseUp;
            // 
            // lblCurrentPage
            // 
            lblCurrentPage.Location = new Point(86, 649);
            lblCurrentPage.Name = "lblCurrentPage";
            lblCurrentPage.Size = new Size(50, 20);
            lblCurrentPage.TextAlign = ContentAlignment.TopRight;
            // 
            // lb_PageOf
            // 
            lb_PageOf.Location = new Point(136, 649);
            lb_PageOf.Name = "lb_PageOf";
            lb_PageOf.Size = new Size(14, 20);
            lb_PageOf.Text = "/";
            // 
            // lblPageCount
            // 
            lblPageCount.Location = new Point(150, 649);
            lblPageCount.Name = "lblPageCount";
            lblPageCount.Size = new Size(50, 20);
            // 
            // pbNext
            // 
            pbNext.BackColor = Color.FromArgb(64, 64, 64);
            pbNext.Location = new Point(206, 642);
            pbNext.Name = "pbNext";
            pbNext.Size = new Size(32, 32);
            pbNext.Click += pbNext_Click;
            pbNext.MouseDown += pbNext_MouseDown;
            pbNext.MouseUp += pbNext_MouseUp;
            // 
            // pbEnd
            // 
            pbEnd.BackColor = Color.FromArgb(64, 64, 64);
            pbEnd.Location = new Point(244, 642);
            pbEnd.Name = "pbEnd";
            pbEnd.Size = new Size(32, 32);
            pbEnd.Click += pbEnd_Click;
            pbEnd.MouseDown += pbEnd_MouseDown;
            pbEnd.MouseUp += pbEnd_MouseUp;
            // 
            // txtPageNum
            // 
            txtPageNum.Location = new Point(300, 647);
            txtPageNum.Name = "txtPageNum";
            txtPageNum.Size = new Size(50, 22);
            txtPageNum.KeyPress += txtPageNum_KeyPress;
            txtPageNum.TextChanged += txtPageNum_TextChanged;
            // 
            // pbGo
            // 
            pbGo.BackColor = Color.FromArgb(64, 64, 64);
            pbGo.Location = new Point(356, 642);
            pbGo.Name = "pbGo";
            pbGo.Size = new Size(32, 32);
            pbGo.Click += pbGo_Click;
            pbGo.MouseDown += pbGo_MouseDown;
            pbGo.MouseUp += pbGo_MouseUp;
            // 
            // lb_TotalTitle
            // 
            lb_TotalTitle.Location = new Point(420, 649);
            lb_TotalTitle.Name = "lb_TotalTitle";
            lb_TotalTitle.Size = new Size(130, 20);
            lb_TotalTitle.Text = Language.LNG_RecordAll;
            // 
            // lblTotalCount
            // 
            lblTotalCount.Location = new Point(555, 649);
            lblTotalCount.Name = "lblTotalCount";
            lblTotalCount.Size = new Size(80, 20);
            // 
            // col_Par0
            // 
            col_Par0.Name = "col_Par0";
            col_Par0.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_Par0.Width = 200;
            // 
            // colId1
            // 
            colId1.FillWeight = 14F;
            colId1.HeaderText = Language.LNG_HeaderTextID;
            colId1.Name = "colId1";
            colId1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTime1
            // 
            colTime1.FillWeight = 48F;
            colTime1.HeaderText = Language.LNG_Time;
            colTime1.Name = "colTime1";
            colTime1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTem1
            // 
            colTem1.FillWeight = 20F;
            colTem1.HeaderText = "T";
            colTem1.Name = "colTem1";
            colTem1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colHum1
            // 
            colHum1.FillWeight = 18F;
            colHum1.HeaderText = Language.LNG_Humidity;
            colHum1.Name = "colHum1";
            colHum1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colId2
            // 
            colId2.FillWeight = 14F;
            colId2.HeaderText = Language.LNG_HeaderTextID;
            colId2.Name = "colId2";
            colId2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTime2
            // 
            colTime2.FillWeight = 48F;
            colTime2.HeaderText = Language.LNG_Time;
            colTime2.Name = "colTime2";
            colTime2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTem2
            // 
            colTem2.FillWeight = 20F;
            colTem2.HeaderText = "T";
            colTem2.Name = "colTem2";
            colTem2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colHum2
            // 
            colHum2.FillWeight = 18F;
            colHum2.HeaderText = Language.LNG_Humidity;
            colHum2.Name = "colHum2";
            colHum2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colId3
            // 
            colId3.FillWeight = 14F;
            colId3.HeaderText = Language.LNG_HeaderTextID;
            colId3.Name = "colId3";
            colId3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTime3
            // 
            colTime3.FillWeight = 48F;
            colTime3.HeaderText = Language.LNG_Time;
            colTime3.Name = "colTime3";
            colTime3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTem3
            // 
            colTem3.FillWeight = 20F;
            colTem3.HeaderText = "T";
            colTem3.Name = "colTem3";
            colTem3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colHum3
            // 
            colHum3.FillWeight = 18F;
            colHum3.HeaderText = Language.LNG_Humidity;
            colHum3.Name = "colHum3";
            colHum3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colId4
            // 
            colId4.FillWeight = 14F;
            colId4.HeaderText = Language.LNG_HeaderTextID;
            colId4.Name = "colId4";
            colId4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTime4
            // 
            colTime4.FillWeight = 48F;
            colTime4.HeaderText = Language.LNG_Time;
            colTime4.Name = "colTime4";
            colTime4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTem4
            // 
            colTem4.FillWeight = 20F;
            colTem4.HeaderText = "T";
            colTem4.Name = "colTem4";
            colTem4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colHum4
            // 
            colHum4.FillWeight = 18F;
            colHum4.HeaderText = Language.LNG_Humidity;
            colHum4.Name = "colHum4";
            colHum4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // tim_UsbComm
            // 
            tim_UsbComm.Interval = 1000;
            tim_UsbComm.Tick += tim_UsbComm_Tick;
            // 
            // tim_Cruve
            // 
            tim_Cruve.Interval = 100;
            tim_Cruve.Tick += tim_Cruve_Tick;
            // 
            // tim_CurveRefresh
            // 
            tim_CurveRefresh.Interval = 300;
            tim_CurveRefresh.Tick += tim_CurveRefresh_Tick;
            // 
            // tim_Progress
            // 
            tim_Progress.Interval = 50;
            tim_Progress.Tick += tim_Progress_Tick;
            // 
            // toolTip1
            // 
            toolTip1.SetToolTip(picUpLoad, Language.LNG_UploadData);
            toolTip1.SetToolTip(picInquery, Language.LNG_HistoricalRecord);
            toolTip1.SetToolTip(picSaveData, Language.LNG_SaveToDB);
            toolTip1.SetToolTip(picExport, Language.LNG_Export);
            toolTip1.SetToolTip(picSet, Language.LNG_SetParameter);
            toolTip1.SetToolTip(pic_Stop, Language.LNG_StopRecording);
            toolTip1.SetToolTip(picMark, Language.LNG_Mark);
            toolTip1.SetToolTip(pic_SaveMark, Language.LNG_Save);
            toolTip1.SetToolTip(pic_modfiy, Language.LNG_AlarmSet);
            toolTip1.SetToolTip(picAbout, Language.LNG_About);
            toolTip1.SetToolTip(picHelp, Language.LNG_Help);
            toolTip1.SetToolTip(pic_Close, Language.LNG_Exit);
            toolTip1.SetToolTip(pic_ParFrm1, Language.LNG_ParameterInformation);
            toolTip1.SetToolTip(pic_CurveFrm1, Language.LNG_CurveGraph);
            toolTip1.SetToolTip(pic_DataFrm1, Language.LNG_CurveTable);
            toolTip1.SetToolTip(pic_ParFrm2, Language.LNG_ParameterInformation);
            toolTip1.SetToolTip(pic_CuFrm2, Language.LNG_CurveGraph);
            toolTip1.SetToolTip(pic_DataFrm2, Language.LNG_CurveTable);
            toolTip1.SetToolTip(pic_XStretch, Language.LNG_HorizontalTensile);
            toolTip1.SetToolTip(pic_XCompress, Language.LNG_HorizontalContraction);
            toolTip1.SetToolTip(pic_Largen, Language.LNG_Enlarge);
            toolTip1.SetToolTip(pic_Diminish, Language.LNG_Contraction);
            toolTip1.SetToolTip(pic_Restore, Language.LNG_Restore);
            toolTip1.SetToolTip(pic_ParFrm3, Language.LNG_ParameterInformation);
            toolTip1.SetToolTip(pic_CurFrm3, Language.LNG_CurveGraph);
            toolTip1.SetToolTip(pic_DataFrm3, Language.LNG_CurveTable);
            toolTip1.SetToolTip(pbFirst, Language.LNG_First);
            toolTip1.SetToolTip(pbGo, Language.LNG_Search);
            toolTip1.SetToolTip(pbEnd, Language.LNG_Last);
            // 
            // FrmMain1
            // 
            BackColor = Color.Black;
            ClientSize = new Size(1100, 760);
            Controls.Add(pnl_DataDetail);
            Controls.Add(pnl_Curve);
            Controls.Add(pnl_Parameter);
            Controls.Add(pnl_LeftTool);
            Controls.Add(panel2);
            Controls.Add(pnl_Title);
            Font = new Font("Arial", 9F);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            Icon = Resources.DataRecord;
            Name = "FrmMain1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Language.LNG_ProductName;
            FormClosing += FrmMain1_FormClosing;
            MouseDown += FrmMain1_MouseDown;
            MouseMove += FrmMain1_MouseMove;
            pnl_DataDetail.ResumeLayout(false);
            pnl_DataDetail.PerformLayout();
            pnl_End.ResumeLayout(false);
            pnl_XAxis.ResumeLayout(false);
            pnl_Channel.ResumeLayout(false);
            pnl_CurveHead.ResumeLayout(false);
            pnl_Curve.ResumeLayout(false);
            pnl_AlarmH.ResumeLayout(false);
            pnl_AlarmUp2.ResumeLayout(false);
            pnlComplex.ResumeLayout(false);
            pnlSingle.ResumeLayout(false);
            pnl_Parameter.ResumeLayout(false);
            pnl_LeftTool.ResumeLayout(false);
            panel2.ResumeLayout(false);
            pnl_Title.ResumeLayout(false);
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)picMinimize).EndInit();
            ((ISupportInitialize)picClose).EndInit();
            ((ISupportInitialize)pic_ParFrm).EndInit();
            ((ISupportInitialize)pic_CurveFrm).EndInit();
            ((ISupportInitialize)pic_DataFrm).EndInit();
            ((ISupportInitialize)picYM).EndInit();
            ((ISupportInitialize)picLast).EndInit();
            ((ISupportInitialize)pic_Belsavia).EndInit();
            ((ISupportInitialize)picUpLoad).EndInit();
            ((ISupportInitialize)picInquery).EndInit();
            ((ISupportInitialize)picSaveData).EndInit();
            ((ISupportInitialize)picExport).EndInit();
            ((ISupportInitialize)picSet).EndInit();
            ((ISupportInitialize)pic_Stop).EndInit();
            ((ISupportInitialize)picMark).EndInit();
            ((ISupportInitialize)pic_SaveMark).EndInit();
            ((ISupportInitialize)pic_modfiy).EndInit();
            ((ISupportInitialize)picAbout).EndInit();
            ((ISupportInitialize)picHelp).EndInit();
            ((ISupportInitialize)pic_Min).EndInit();
            ((ISupportInitialize)pic_Close).EndInit();
            ((ISupportInitialize)pic_ParFrm1).EndInit();
            ((ISupportInitialize)pic_CurveFrm1).EndInit();
            ((ISupportInitialize)pic_DataFrm1).EndInit();
            ((ISupportInitialize)dgv_ComplexPar).EndInit();
            ((ISupportInitialize)pic_ParFrm2).EndInit();
            ((ISupportInitialize)pic_CuFrm2).EndInit();
            ((ISupportInitialize)pic_DataFrm2).EndInit();
            ((ISupportInitialize)picCurve).EndInit();
            ((ISupportInitialize)pic_XStretch).EndInit();
            ((ISupportInitialize)pic_XCompress).EndInit();
            ((ISupportInitialize)pic_Largen).EndInit();
            ((ISupportInitialize)pic_Diminish).EndInit();
            ((ISupportInitialize)pic_Restore).EndInit();
            ((ISupportInitialize)pic_ParFrm3).EndInit();
            ((ISupportInitialize)pic_CurFrm3).EndInit();
            ((ISupportInitialize)pic_DataFrm3).EndInit();
            ((ISupportInitialize)dgvPaging).EndInit();
            ((ISupportInitialize)pbFirst).EndInit();
            ((ISupportInitialize)pbPrev).EndInit();
            ((ISupportInitialize)pbNext).EndInit();
            ((ISupportInitialize)pbEnd).EndInit();
            ((ISupportInitialize)pbGo).EndInit();
            ResumeLayout(false);
        }

        private Panel pnl_Title;
        private PictureBox pictureBox2;
        private Label lb_FormTitle;
        private PictureBox picMinimize;
        private PictureBox picClose;
        private Panel panel2;
        private PictureBox pic_ParFrm;
        private PictureBox pic_CurveFrm;
        private PictureBox pic_DataFrm;
        private Label lb_ModelV;
        private PictureBox picYM;
        private PictureBox picLast;
        private PictureBox pic_Belsavia;
        private Panel pnl_LeftTool;
        private PictureBox picUpLoad;
        private PictureBox picInquery;
        private PictureBox picSaveData;
        private PictureBox picExport;
        private PictureBox picSet;
        private PictureBox pic_Stop;
        private PictureBox picMark;
        private PictureBox pic_SaveMark;
        private PictureBox pic_modfiy;
        private PictureBox picAbout;
        private PictureBox picHelp;
        private PictureBox pic_Min;
        private PictureBox pic_Close;
        private Panel pnl_Parameter;
        private PictureBox pic_ParFrm1;
        private PictureBox pic_CurveFrm1;
        private PictureBox pic_DataFrm1;
        private Panel pnlSingle;
        private Panel pnlComplex;
        private DataGridView dgv_ComplexPar;
        private Label lb_Title1;
        private Label Lb_Serial;
        private Label Lb_SerialV;
        private Label lb_TravelIDT;
        private Label lb_TravelIDV;
        private Label lb_TravelDSCT;
        private Label lb_TravelDSCV;
        private Label Lb_StartDelay;
        private Label Lb_StartDelayV;
        private Label Lb_Interval;
        private Label Lb_IntervalV;
        private Label lb_StartMode;
        private Label lb_StartModeV;
        private Label lb_StopModeSet;
        private Label lb_StopModeSetV;
        private Label lb_StopModeActual;
        private Label lb_StopModeActualV;
        private Label Lb_TimeZone;
        private Label Lb_TimeZoneV;
        private Label Lb_ContinuousWork;
        private Label Lb_ContinuousWorkV;
        private Label Lb_BufferRing;
        private Label lbBufferRingV;
        private Label Lb_ProbeModeT;
        private Label Lb_ProbeModeTV;
        private Label lb_TemporaryPDF;
        private Label lb_Title2;
        private Label Lb_DataSum;
        private Label Lb_DataSumV;
        private Label Lb_MaxT;
        private Label Lb_MaxVT;
        private Label Lb_MaxVH;
        private Label Lb_MinT;
        private Label Lb_MinVT;
        private Label Lb_MinVH;
        private Label Lb_AverageT;
        private Label Lb_AverageVT;
        private Label Lb_AverageVH;
        private Label lb_MTK;
        private Label lb_MTKV;
        private Label Lb_Begin;
        private Label Lb_BeginV;
        private Label Lb_End;
        private Label Lb_EndV;
        private Label Lb_ElapsedTime;
        private Label Lb_ElapsedTimeV;
        private Label lb_FirstAlarmTimeT;
        private Label lb_FirstAlarmTimeV;
        private Label lb_FirstAlarmTimeH;
        private Label lb_FirstAlarmTimeHV;
        private Label lb_Title3;
        private Label Lb_AlarmDelay;
        private Label Lb_AlarmType;
        private Label lb_Title5;
        private Label lb_Title4;
        private Label lb_Title7;
        private Label Lb_LimtUpT3;
        private Label Lb_LimtUpTV3;
        private Label Lb_AlarmDelayUp3;
        private Label lb_AlarmTypeUp3;
        private Label lb_TotalTUP3;
        private Label lb_AlarmEventUp3;
        private Label lb_AlarmStatusUp3;
        private Panel pnl_AlarmUp2;
        private Label Lb_LimtUpT2;
        private Label Lb_LimtUpTV2;
        private Label Lb_AlarmDelayUp2;
        private Label lb_AlarmTypeUp2;
        private Label lb_TotalTUP2;
        private Label lb_AlarmEventUp2;
        private Label lb_AlarmStatusUp2;
        private Label Lb_LimtUpT1;
        private Label Lb_LimtUpTV1;
        private Label Lb_AlarmDelayUp1;
        private Label lb_AlarmTypeUp1;
        private Label lb_TotalTUP1;
        private Label lb_AlarmEventUp1;
        private Label lb_AlarmStatusUp1;
        private Label Lb_LimtDownT1;
        private Label Lb_LimtDownTV1;
        private Label Lb_AlarmDelayDown1;
        private Label lb_AlarmTypeDown1;
        private Label lb_TotalDown1;
        private Label lb_AlarmEventDown1;
        private Label lb_AlarmStatusDown1;
        private Label Lb_LimtDownT2;
        private Label Lb_LimtDownTV2;
        private Label Lb_AlarmDelayDown2;
        private Label lb_AlarmTypeDown2;
        private Label lb_TotalDown2;
        private Label lb_AlarmEventDown2;
        private Label lb_AlarmStatusDown2;
        private Label lb_SZ;
        private Label lb_SZ1;
        private Label lb_SZAlarmDelay;
        private Label lb_SZTotalTime;
        private Label lb_szStatus;
        private Panel pnl_AlarmH;
        private Label Lb_LimtUpH1;
        private Label Lb_LimtUpHV1;
        private Label Lb_AlarmDelayUp1H;
        private Label lb_AlarmTypeUp1H;
        private Label lb_TotalHUP1;
        private Label lb_AlarmEventUp1H;
        private Label lb_AlarmStatusUp1H;
        private Label Lb_LimtDownH1;
        private Label Lb_LimtDownHV1;
        private Label Lb_AlarmDelayDown1H;
        private Label lb_AlarmTypeDown1H;
        private Label lb_TotalDown1H;
        private Label lb_AlarmEventDown1H;
        private Label lb_AlarmStatusDown1H;
        private Label lb_SZH;
        private Label lb_SZ1H;
        private Label lb_SZAlarmDelayH;
        private Label lb_SZTotalTimeH;
        private Button btn_AlarmModify;
        private Label lb_MarkTitle;
        private Label lb_Mark1;
        private Label lb_Mark2;
        private Label lb_Mark3;
        private Label lb_Mark4;
        private Label lb_Mark5;
        private Label lb_Mark6;
        private Label lb_Mark7;
        private Label lb_Mark8;
        private Label lb_Mark9;
        private Label lb_Mark10;
        private Panel pnl_Curve;
        private Panel pnl_CurveHead;
        private Button btn_Log1;
        private Button btn_Log2;
        private Button btn_Log3;
        private Button btn_Log4;
        private Button btn_Log5;
        private Button btn_Log6;
        private Button btn_Log7;
        private Button btn_Log8;
        private Button btn_Log9;
        private Button btn_Log10;
        private Button btn_SpecialEvent;
        private Panel pnl_Channel;
        private RadioButton rbt_TAndRH;
        private RadioButton rbt_OnlyT;
        private RadioButton rbt_OnlyRH;
        private Panel pnl_XAxis;
        private RadioButton rbtnTime;
        private RadioButton rbtnID;
        private PictureBox pic_ParFrm2;
        private PictureBox pic_CuFrm2;
        private PictureBox pic_DataFrm2;
        private PictureBox picCurve;
        private Panel pnl_MarkFrom;
        private Panel pnl_End;
        private PictureBox pic_XStretch;
        private PictureBox pic_XCompress;
        private PictureBox pic_Largen;
        private PictureBox pic_Diminish;
        private PictureBox pic_Restore;
        private Panel pnl_DataDetail;
        private Label lb_showDeviceID;
        private PictureBox pic_ParFrm3;
        private PictureBox pic_CurFrm3;
        private PictureBox pic_DataFrm3;
        private DataGridView dgvPaging;
        private PictureBox pbFirst;
        private PictureBox pbPrev;
        private Label lblCurrentPage;
        private Label lb_PageOf;
        private Label lblPageCount;
        private PictureBox pbNext;
        private PictureBox pbEnd;
        private TextBox txtPageNum;
        private PictureBox pbGo;
        private Label lb_TotalTitle;
        private Label lblTotalCount;
        private DataGridViewTextBoxColumn col_Par0;
        private DataGridViewTextBoxColumn colId1;
        private DataGridViewTextBoxColumn colTime1;
        private DataGridViewTextBoxColumn colTem1;
        private DataGridViewTextBoxColumn colHum1;
        private DataGridViewTextBoxColumn colId2;
        private DataGridViewTextBoxColumn colTime2;
        private DataGridViewTextBoxColumn colTem2;
        private DataGridViewTextBoxColumn colHum2;
        private DataGridViewTextBoxColumn colId3;
        private DataGridViewTextBoxColumn colTime3;
        private DataGridViewTextBoxColumn colTem3;
        private DataGridViewTextBoxColumn colHum3;
        private DataGridViewTextBoxColumn colId4;
        private DataGridViewTextBoxColumn colTime4;
        private DataGridViewTextBoxColumn colTem4;
        private DataGridViewTextBoxColumn colHum4;
        private Timer tim_UsbComm;
        private Timer tim_Cruve;
        private Timer tim_CurveRefresh;
        private Timer tim_Progress;
        private ToolTip toolTip1;
    }
}
