/*
 * Sets up the main form's text, parameter grid and button images from the active language.
 * InitializeFrm first puts the window in a normal, borderless state. It then copies localized
 * strings from Language into the summary labels and builds a 61-row grid whose row headers name
 * each value. It styles that grid white on black and finally loads either the EN or the CN set of
 * images from Resources into the form's image fields. Any exception is swallowed, so setup stops
 * quietly at the failing step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RC.Properties;

namespace RC {
  public partial class FrmMain1 : Form {

    private void InitializeFrm() {
      // Every step sits inside one try with an empty catch, so a failure part way leaves the later
      // labels, rows and images unset and nothing is shown or logged.
      try {
       
        // The form is forced to a normal, borderless window, so the standard title bar and sizing
        // frame do not appear.
        WindowState = FormWindowState.Normal;
        FormBorderStyle = FormBorderStyle.None;

        // Each caption is read from a static Language string, so the text shown depends on which
        // language strings are loaded before this runs.
        Lb_Serial.Text = Language.LNG_Number;

        lb_TravelIDT.Text = Language.LNG_TravelID;
        lb_TravelDSCT.Text = Language.LNG_TravelDSC;
        Lb_StartDelay.Text = Language.LNG_DelayTime;
        Lb_Interval.Text = Language.LNG_Interval;
        Lb_DataSum.Text = Language.LNG_DataPoint;
        Lb_AverageT.Text = Language.LNG_Average;
        Lb_MaxT.Text = Language.LNG_HighestTem;
        Lb_MinT.Text = Language.LNG_LowTemp;
        Lb_Begin.Text = Language.LNG_BeginTime;
        Lb_End.Text = Language.LNG_EndTime;
        Lb_AlarmDelay.Text = Language.LNG_AlarmDelay;
        Lb_AlarmType.Text = Language.LNG_AlarmMode;
        Lb_BufferRing.Text = Language.LNG_BufferRing;
        Lb_ElapsedTime.Text = Language.LNG_ElapsedTime;
        lb_StopModeActual.Text = Language.LNG_StopModeActual;
        lb_StopModeSet.Text = Language.LNG_StopModeSet;
        lb_MTK.Text = Language.LNG_MKT;

        lb_Title1.Text = Language.LNG_DeviceInfo;
        lb_Title2.Text = Language.LNG_LogSummary;
        lb_Title3.Text = Language.LNG_AlarmSetting;
        lb_Title4.Text = Language.LNG_AlarmEvents;
        lb_Title5.Text = Language.LNG_TotalTime;
        lb_Title7.Text = Language.LNG_AlarmStatus;

        // Limit captions join a limit name with the shared "over" text, so the three upper
        // temperature limits differ only in their first part.
        Lb_LimtUpT1.Text = Language.LNG_Up1 + Language.LNG_HOver;
        Lb_LimtUpT2.Text = Language.LNG_Up2 + Language.LNG_HOver;
        Lb_LimtUpT3.Text = Language.LNG_Up3 + Language.LNG_HOver;

        // The lower-limit labels use LNG_LBelow, while the grid rows for the same limits further
        // down use LNG_below, so the two places can show different wording.
        Lb_LimtDownT1.Text = Language.LNG_Below1 + Language.LNG_LBelow;
        Lb_LimtDownT2.Text = Language.LNG_Below2 + Language.LNG_LBelow;

        lb_SZ.Text = Language.LNG_SZ;
        lb_FirstAlarmTimeT.Text = Language.LNG_FirstTiggered;
        lb_FirstAlarmTimeH.Text = Language.LNG_FirstTiggeredH;
        Lb_LimtUpH1.Text = Language.LNG_UpH + Language.LNG_HOver;
        Lb_LimtDownH1.Text = Language.LNG_BelowH + Language.LNG_LBelow;
        lb_SZH.Text = Language.LNG_SZ;
        lb_StartMode.Text = Language.LNG_StartMode;
        Lb_TimeZone.Text = Language.LNG_TimeZone;
        lb_TemporaryPDF.Text = Language.LNG_TemporaryPdf;
        Lb_ContinuousWork.Text = Language.LNG_MultipleSS;
        Lb_ProbeModeT.Text = Language.LNG_ProbeMode;

        // Rows.Add(61) appends 61 rows, and the code below addresses indices 0 to 60 directly, so
        // the layout assumes the grid starts empty.
        dgv_ComplexPar.Rows.Add(61);
        // The header column is widened to 160 pixels because the labels themselves sit in the row
        // headers rather than in a cell column.
        dgv_ComplexPar.RowHeadersWidth = 160;

       //0
        dgv_ComplexPar.Rows[0].HeaderCell.Value = Language.LNG_DeviceInfo;
        // Rows 0, 9, 12 and 25 act as section titles, each given bold Arial 9 on dark green, while
        // the rows between them hold values.
        dgv_ComplexPar.Rows[0].HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);
        dgv_ComplexPar.Rows[0].HeaderCell.Style.BackColor = Color.DarkGreen;

       //1
        dgv_ComplexPar.Rows[1].HeaderCell.Value = Language.LNG_Number;
        // Rows 1 to 8 label the device settings that follow the device-info title in row 0.
        dgv_ComplexPar.Rows[2].HeaderCell.Value = Language.LNG_MultipleSS;
        dgv_ComplexPar.Rows[3].HeaderCell.Value = Language.LNG_Interval;
        dgv_ComplexPar.Rows[4].HeaderCell.Value = Language.LNG_StartMode;
        dgv_ComplexPar.Rows[5].HeaderCell.Value = Language.LNG_DelayStart;
        dgv_ComplexPar.Rows[6].HeaderCell.Value = Language.LNG_StopModeSet;
        dgv_ComplexPar.Rows[7].HeaderCell.Value = Language.LNG_TimeZone;
        dgv_ComplexPar.Rows[8].HeaderCell.Value = Language.LNG_TemUnit;

        //2
        dgv_ComplexPar.Rows[9].HeaderCell.Value = Language.LNG_TravelInformation;
        dgv_ComplexPar.Rows[9].HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);
        dgv_ComplexPar.Rows[9].HeaderCell.Style.BackColor = Color.DarkGreen;
         //3
        dgv_ComplexPar.Rows[10].HeaderCell.Value = Language.LNG_TravelID;
        dgv_ComplexPar.Rows[11].HeaderCell.Value = Language.LNG_TravelDSC;
       
        //4
        dgv_ComplexPar.Rows[12].HeaderCell.Value = Language.LNG_LogSummary;
        dgv_ComplexPar.Rows[12].HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);
        dgv_ComplexPar.Rows[12].HeaderCell.Style.BackColor = Color.DarkGreen;
       
        // Summary headers are built as name plus bracketed quantity. For example, LNG_Max and
        // LNG_Temperature give the form "Max(Temperature)" when those strings hold those words.
        dgv_ComplexPar.Rows[13].HeaderCell.Value = Language.LNG_Max + "(" + Language.LNG_Temperature + ")";
        dgv_ComplexPar.Rows[14].HeaderCell.Value = Language.LNG_Min + "(" + Language.LNG_Temperature + ")";
        dgv_ComplexPar.Rows[15].HeaderCell.Value = Language.LNG_Average + "(" + Language.LNG_Temperature + ")";
        dgv_ComplexPar.Rows[16].HeaderCell.Value = Language.LNG_MKT;
        dgv_ComplexPar.Rows[17].HeaderCell.Value = Language.LNG_Max + "(" + Language.LNG_Humidity + ")";
        dgv_ComplexPar.Rows[18].HeaderCell.Value = Language.LNG_Min + "(" + Language.LNG_Humidity + ")";
        dgv_ComplexPar.Rows[19].HeaderCell.Value = Language.LNG_Average + "(" + Language.LNG_Humidity + ")";
        // Rows 20 to 24 label the log's start and end times, data point count, elapsed time and
        // first triggered alarm.
        dgv_ComplexPar.Rows[20].HeaderCell.Value = Language.LNG_StartTime;
        dgv_ComplexPar.Rows[21].HeaderCell.Value = Language.LNG_EndTime;
        dgv_ComplexPar.Rows[22].HeaderCell.Value = Language.LNG_DataPoint;
        dgv_ComplexPar.Rows[23].HeaderCell.Value = Language.LNG_ElapsedTime;
        dgv_ComplexPar.Rows[24].HeaderCell.Value = Language.LNG_FirstTiggered;

        //5
        dgv_ComplexPar.Rows[25].HeaderCell.Value = Language.LNG_AlarmSetting;
        dgv_ComplexPar.Rows[25].HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);
        dgv_ComplexPar.Rows[25].HeaderCell.Style.BackColor = Color.DarkGreen;

        //6
        dgv_ComplexPar.Rows[26].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_HOver;
        dgv_ComplexPar.Rows[27].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmDelay;
        dgv_ComplexPar.Rows[28].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_TotalTime;
        dgv_ComplexPar.Rows[29].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmEvents;
        dgv_ComplexPar.Rows[30].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmStatus;

       //7
        dgv_ComplexPar.Rows[31].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_HOver;
        dgv_ComplexPar.Rows[32].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmDelay;
        dgv_ComplexPar.Rows[33].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_TotalTime;
        dgv_ComplexPar.Rows[34].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmEvents;
        dgv_ComplexPar.Rows[35].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmStatus;
       
       //8
        dgv_ComplexPar.Rows[36].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_HOver;
        dgv_ComplexPar.Rows[37].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmDelay;
        dgv_ComplexPar.Rows[38].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_TotalTime;
        dgv_ComplexPar.Rows[39].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmEvents;
        dgv_ComplexPar.Rows[40].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmStatus;

       //9
        dgv_ComplexPar.Rows[41].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_below;
        dgv_ComplexPar.Rows[42].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmDelay;
        dgv_ComplexPar.Rows[43].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_TotalTime;
        dgv_ComplexPar.Rows[44].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmEvents;
        dgv_ComplexPar.Rows[45].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmStatus;
      
       //10
        dgv_ComplexPar.Rows[46].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_below;
        dgv_ComplexPar.Rows[47].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmDelay;
        dgv_ComplexPar.Rows[48].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_TotalTime;
        dgv_ComplexPar.Rows[49].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmEvents;
        dgv_ComplexPar.Rows[50].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmStatus;
      
       //11
        dgv_ComplexPar.Rows[51].HeaderCell.Value = Language.LNG_UpH + Language.LNG_HOver;
        dgv_ComplexPar.Rows[52].HeaderCell.Value = Language.LNG_UpH + Language.LNG_AlarmDelay;
        dgv_ComplexPar.Rows[53].HeaderCell.Value = Language.LNG_UpH + Language.LNG_TotalTime;
        dgv_ComplexPar.Rows[54].HeaderCell.Value = Language.LNG_UpH + Language.LNG_AlarmEvents;
        dgv_ComplexPar.Rows[55].HeaderCell.Value = Language.LNG_UpH + Language.LNG_AlarmStatus;
      
      //12
        dgv_ComplexPar.Rows[56].HeaderCell.Value = Language.LNG_BelowH + Language.LNG_below;
        dgv_ComplexPar.Rows[57].HeaderCell.Value = Language.LNG_BelowH + Language.LNG_AlarmDelay;
        dgv_ComplexPar.Rows[58].HeaderCell.Value = Language.LNG_BelowH + Language.LNG_TotalTime;
        dgv_ComplexPar.Rows[59].HeaderCell.Value = Language.LNG_BelowH + Language.LNG_AlarmEvents;
        dgv_ComplexPar.Rows[60].HeaderCell.Value = Language.LNG_BelowH + Language.LNG_AlarmStatus;

        // Header visual styles must be turned off, or Windows draws the headers with the system
        // theme and ignores the dark green and white colors set here.
        dgv_ComplexPar.EnableHeadersVisualStyles = false;
        dgv_ComplexPar.RowHeadersDefaultCellStyle.ForeColor = Color.White;
        dgv_ComplexPar.BackgroundColor = Color.Black;
        // FromArgb(0, 0, 0) is opaque black, matching the grid background, so empty cells and the
        // area around them look the same.
        dgv_ComplexPar.DefaultCellStyle.BackColor = Color.FromArgb(0, 0, 0);
        dgv_ComplexPar.DefaultCellStyle.ForeColor = Color.White;

        // The check is an exact, case-sensitive comparison. A value other than "EN" or "CN" leaves
        // every image field as it was before the call.
        if (Language.LNG_Language == "EN") {
          // Most buttons get a pair of images, numbered 1 and 2, each held in its own field.
          picSummarySource1 = Resources.EN_Summary1;
          picSummarySource2 = Resources.EN_Summary2;

          picGraphSource1 = Resources.EN_Graph1;
          picGraphSource2 = Resources.EN_Graph2;

          picTableSource1 = Resources.EN_Table1;
          picTableSource2 = Resources.EN_Table2;

          // The About image is a single field with no second image.
          picAboutSource = Resources.EN_About;
          picUpLoadSource1 = Resources.EN_Upload1;
          picUpLoadSource2 = Resources.EN_Upload2;

          picSaveDataSource1 = Resources.EN_DataSave1;
          picSaveDataSource2 = Resources.EN_DataSave2;

          picInquerySource1 = Resources.EN_DataBase1;
          picInquerySource2 = Resources.EN_DataBase2;

          picExportSource1 = Resources.EN_Export1;
          picExportSource2 = Resources.EN_Export2;

          // The logger setup and stop recording buttons follow the same two-image pattern as the
          // others.
          picSetSource1 = Resources.EN_LoggerSetup1;
          picSetSource2 = Resources.EN_LoggerSetup2;

          picStopSource1 = Resources.EN_StopRecording1;
          picStopSource2 = Resources.EN_StopRecording2;

          picMarkSource1 = Resources.EN_Mark1;
          picMarkSource2 = Resources.EN_Mark2;

          picSaveMarkSource1 = Resources.EN_SaveSmall1;
          picSaveMarkSource2 = Resources.EN_SaveSmall2;

          // The four navigation buttons (first, back, next, end) and Go each get their own image
          // pair.
          picFirstSource1 = Resources.EN_First1;
          picFirstSource2 = Resources.EN_First2;

          picPrevSource1 = Resources.EN_Back1;
          picPrevSource2 = Resources.EN_Back2;

          picNextSource1 = Resources.EN_Next1;
          picNextSource2 = Resources.EN_Next1;

          picEndSource1 = Resources.EN_End1;
          picEndSource2 = Resources.EN_End2;

          picGoSource1 = Resources.EN_Go1;
          picGoSource2 = Resources.EN_Go2;

          // Help, like About, has only one image.
          picHelpSource = Resources.EN_Help;

        }
        else if (Language.LNG_Language == "CN") {
          // The CN branch fills exactly the same fields as the EN branch with the CN resources, so
          // code that reads these fields works the same in either language.
          picSummarySource1 = Resources.CN_Summary1;
          picSummarySource2 = Resources.CN_Summary2;

          picGraphSource1 = Resources.CN_Graph1;
          picGraphSource2 = Resources.CN_Graph2;

          picTableSource1 = Resources.CN_Table1;
          picTableSource2 = Resources.CN_Table2;

          // As in the EN branch, About and Help each take one CN image.
          picAboutSource = Resources.CN_About;

          picUpLoadSource1 = Resources.CN_Upload1;
          picUpLoadSource2 = Resources.CN_Upload2;

          picSaveDataSource1 = Resources.CN_DataSave1;
          picSaveDataSource2 = Resources.CN_DataSave2;

          picInquerySource1 = Resources.CN_DataBase1;
          picInquerySource2 = Resources.CN_DataBase2;

          picExportSource1 = Resources.CN_Export1;
          picExportSource2 = Resources.CN_Export2;

          picSetSource1 = Resources.CN_LoggerSetup1;
          picSetSource2 = Resources.CN_LoggerSetup2;

          picStopSource1 = Resources.CN_StopRecording1;
          picStopSource2 = Resources.CN_StopRecording2;

          picMarkSource1 = Resources.CN_Mark1;
          picMarkSource2 = Resources.CN_Mark2;

          picSaveMarkSource1 = Resources.CN_SaveSmall1;
          picSaveMarkSource2 = Resources.CN_SaveSmall2;

          // The CN navigation images mirror the EN ones field for field.
          picFirstSource1 = Resources.CN_First1;
          picFirstSource2 = Resources.CN_First2;

          picPrevSource1 = Resources.CN_Back1;
          picPrevSource2 = Resources.CN_Back2;

          picNextSource1 = Resources.CN_Next1;
          picNextSource2 = Resources.CN_Next1;

          picEndSource1 = Resources.CN_End1;
          picEndSource2 = Resources.CN_End2;

          picGoSource1 = Resources.CN_Go1;
          picGoSource2 = Resources.CN_Go2;

          // This is the last image set. Nothing else in the method runs after the language branch.
          picHelpSource = Resources.CN_Help;
        }

      }
      catch (Exception) {

      }



    }

  }
}
