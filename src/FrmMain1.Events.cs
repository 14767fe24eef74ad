/*
 * Handles the main window's user actions: switching among the parameter, curve and data-detail
 * panels, paging one record's table into a grid, opening the settings, export, about and alarm
 * dialogs, dragging and closing the window, and zooming, panning and reading the curve. Data
 * reaches the grid like this: pic_DataFrm_Click calls showDetailData, which picks one entry of
 * Communal.DicInformation from curveState. selectData then fetches that page's rows by id range,
 * and refreshDGV writes them into four-cell groups and colours them by alarm limits. The paging
 * buttons share currentPage, countPage, chkDisplayIndex and displayRows, so showDetailData must
 * run first. The curve handlers replace bmp_Frame with a new DrawCurve bitmap and paint it through
 * graph_pic, which picCurve_MouseMove reuses to draw the cursor line and value text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using MarkControl;


namespace RC
{
    public partial class FrmMain1 : Form
    {
        #region 事件响应
        #region panel显示操作
        /// <summary>
        /// Shows only the curve panel. Unlike pic_CurveFrm_Click, it leaves the three tab images
        /// unchanged.
        /// </summary>
        private void pic_CurFrm3_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;
        }
        /// <summary>
        /// Same panel switch as pic_CurFrm3_Click; the tab images are not updated.
        /// </summary>
        private void pic_CurveFrm1_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;
        }
        /// <summary>
        /// Delegates to pic_DataFrm_Click, so the buttons, tab images and grid reload behave the
        /// same as the main data tab.
        /// </summary>
        private void pic_DataFrm1_Click(object sender, EventArgs e)
        {
            pic_DataFrm_Click(sender, e);
        }
        /// <summary>
        /// Same panel switch as the other curve buttons, again without touching the tab images.
        /// </summary>
        private void pic_CuFrm2_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;

        }
        /// <summary>
        /// Delegates to pic_DataFrm_Click for the full data-tab behaviour.
        /// </summary>
        private void pic_DataFrm2_Click(object sender, EventArgs e)
        {
            pic_DataFrm_Click(sender, e);
        }
        /// <summary>
        /// Shows the parameter panel. Unlike pic_ParFrm_Click, it does not swap the tab images or
        /// set isMark.
        /// </summary>
        private void pic_ParFrm2_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
        }
        /// <summary>
        /// Delegates to pic_DataFrm_Click for the full data-tab behaviour.
        /// </summary>
        private void pic_DataFrm3_Click(object sender, EventArgs e)
        {
            pic_DataFrm_Click(sender, e);
        }
        #endregion
        #region 表格数据
        /*
         * 功能：表格显示数据
         */
        void showDetailData()
        {
            #region 清空表格
            //清空dgv
            foreach (DataGridViewRow row in dgvPaging.Rows)
            {
                // Blanks every cell of the existing rows instead of removing rows. refreshDGV
                // later indexes dgvPaging.Rows directly, so the rows must still exist.
                for (int cellCount = 0; cellCount < dgvPaging.ColumnCount; cellCount++)
                {
                    row.Cells[cellCount].Value = string.Empty;
                }
            }
            // Resets the labels first, so a rejected or empty selection leaves zero counts on
            // screen.
            lblTotalCount.Text = "0";               /*清空控件显示*/
            lblPageCount.Text = "0";
            lblCurrentPage.Text = "0";
            #endregion
            int chkCurveState;
            // With no loaded records, the message is shown and all paging buttons are disabled.
            // The method then ends without changing chkDisplayIndex or currentPage.
            if (Communal.DicInformation.Count == 0)
            {
               
                MessageBox.Show(Language.LNG_OnlyOne);
                pbFirst.Enabled = false;           /*设置按钮状态*/
                pbPrev.Enabled = false;
                pbNext.Enabled = false;
                pbEnd.Enabled = false;
                pbGo.Enabled = false;
                
            }
            else
            {
                #region 确认当前读取数据温度卡
                // With exactly one loaded record, that record is shown whatever curveState holds.
                if (Communal.DicInformation.Count == 1)
                {
                    chkDisplayIndex = 0;
                }
                else if (Communal.DicInformation.Count > 1)
                {
                    // Adds the ten curveState entries. When each entry is 0 or 1, the sum is the
                    // number of selected curves.
                    chkCurveState = Communal.curveState[0] + Communal.curveState[1]
                        + Communal.curveState[2] + Communal.curveState[3] + Communal.curveState[4] +
                        Communal.curveState[5] + Communal.curveState[6] + Communal.curveState[7] +
                        Communal.curveState[8] + Communal.curveState[9];
                    // No selection or several selections: the device label is cleared, the paging
                    // buttons are disabled, and the method returns before any paging state
                    // changes.
                    if (chkCurveState == 0 || chkCurveState > 1)
                    {
                        lb_showDeviceID.Text = string.Empty;
                       
                        MessageBox.Show(Language.LNG_OnlyOne);
                        pbFirst.Enabled = false;           /*设置按钮状态*/
                        pbPrev.Enabled = false;
                        pbNext.Enabled = false;
                        pbEnd.Enabled = false;
                        pbGo.Enabled = false;
                        return;
                    }
                    // Weights each flag by its 1-based position. Since exactly one flag is set
                    // here, the sum is that flag's position. Example: only curveState[3] is 1, so
                    // the sum is 4.
                    chkDisplayIndex = Communal.curveState[0] + Communal.curveState[1] * 2 +
                        Communal.curveState[2] * 3 + Communal.curveState[3] * 4 +
                        Communal.curveState[4] * 5 + Communal.curveState[5] * 6 +
                        Communal.curveState[6] * 7 + Communal.curveState[7] * 8 +
                        Communal.curveState[8] * 9 + Communal.curveState[9] * 10;
                    // Converts the 1-based position to the 0-based key used with DicInformation;
                    // in the example, 4 becomes 3.
                    chkDisplayIndex--;
                }
                #endregion
                // Every fresh display starts at page 1.
                currentPage = 1;
                if (Communal.DicInformation.Count == 0)
                    return;
                // A record whose RecordDT is null leaves the grid blank and the labels at zero.
                if (Communal.DicInformation[chkDisplayIndex].RecordDT != null)
                {
                    // The page rows are kept in displayRows, the same field the paging buttons
                    // overwrite.
                    displayRows = selectData(Communal.DicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);  /*显示符合条件的记录*/
                    // Only the first element of each limit array is passed on. The alarm mode text
                    // and model decide the colouring and what the humidity cell shows.
                    refreshDGV(displayRows, pageSize, totalColumn, Communal.DicInformation[chkDisplayIndex].UpLimitT[0], Communal.DicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.DicInformation[chkDisplayIndex].AlarmModeTText, Communal.DicInformation[chkDisplayIndex].UpLimitH[0], Communal.DicInformation[chkDisplayIndex].DownLimitH[0], Communal.DicInformation[chkDisplayIndex].Model);
                    lb_showDeviceID.Text = Communal.DicInformation[chkDisplayIndex].SerialNum + "_" + Communal.DicInformation[chkDisplayIndex].TravelNum;
                    lblTotalCount.Text = Communal.DicInformation[chkDisplayIndex].DT_DataCount.ToString();
                    #region 计算分页数量
                    // Ceiling division of the record count by page size. Example: 250 records with
                    // pageSize 100 gives 2 and remainder 50, so 3 pages. 200 records gives exactly
                    // 2. With 0 records, countPage becomes 0.
                    if ((Communal.DicInformation[chkDisplayIndex].DT_DataCount % pageSize) > 0)
                    {
                        countPage = Communal.DicInformation[chkDisplayIndex].DT_DataCount / pageSize + 1;
                    }
                    else
                    {
                        countPage = Communal.DicInformation[chkDisplayIndex].DT_DataCount / pageSize;
                    }
                    lblPageCount.Text = countPage.ToString();
                    lblCurrentPage.Text = currentPage.ToString();
                    #endregion
                    // Page 1 disables Prev and enables Next even when there is only one page. In
                    // that case pbNext_Click disables Next on its first click.
                    pbPrev.Enabled = false;
                    pbNext.Enabled = true;
                    // Clears the default highlight the grid places on its first row.
                    dgvPaging.Rows[0].Selected = false;
                }
                
            }
        }       

        /*
         * 功能：根据分页数量currentPage和每页长度pagesize，显示在弹出datatable中
         */
        private DataRow[] selectData(DataTable DT, int pagesize, int currentpage)
        {
            DataRow[] array_row;
            // 设置查询条件
            StringBuilder sb_filter = new StringBuilder();
            // The sort string makes the returned rows ascend by id, so refreshDGV fills the grid
            // in record order.
            StringBuilder sb_secondFilter = new StringBuilder();
            // Builds the id range for the page. Example: currentpage 3 with pagesize 100 gives
            // "id>=201 and id<=300". The range assumes ids run consecutively, so any gap yields
            // fewer rows on that page.
            sb_filter.Append("id>=" + ((currentpage - 1) * pagesize + 1) + " and id<=" + currentpage * pagesize);
            sb_secondFilter.Append("id asc");
            // 执行一次查询
            array_row = DT.Select(sb_filter.ToString(), sb_secondFilter.ToString());

            // DataTable.Select returns an empty array when no id falls in the range, for example
            // on a page past the end. refreshDGV then only clears the grid.
            return array_row;
        }

        /*
         * 功能：根据分页数量currentPage和每页长度pagesize，显示在表格上，这里的表格列数为总列数
         */
        private void refreshDGV(DataRow[] arrayRows, int pagesize, int dgvColumnCount, float upAlarm, float downAlarm, int dgvRowCount, String alarmType, float upAlarmH, float downAlarmH, string model)
        {
            // Any exception while filling or styling ends the loop and is caught below. The grid
            // then keeps whatever cells were written before it.
            try
            {
                #region 显示前初始化参数
                //清空表格行内容
                for (int row = 0; row < dgvPaging.RowCount; row++)
                {
                    for (int col = 0; col < dgvPaging.ColumnCount; col++)
                    {
                        // Cells are set to null here, while showDetailData blanks them with empty
                        // strings.
                        dgvPaging.Rows[row].Cells[col].Value = null;
                    }
                }
                //更改表格列名，显示温度的单位
                dgvPaging.Columns["colTem1"].HeaderText = "T" + Communal.TemUnit;
                // All four temperature column headers carry the current unit from
                // Communal.TemUnit.
                dgvPaging.Columns["colTem2"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem3"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem4"].HeaderText = "T" + Communal.TemUnit;
                #endregion
                //将记录显示在DataGridView上
                for (int count = 0; count < arrayRows.Length; count++)
                {
                    #region 显示参数初始化
                    // Records fill down a column group before moving right, and each group is four
                    // cells: id, time, temperature, humidity. Example: with dgvRowCount 25, record
                    // 30 goes to row 5, group 1, cells 4 to 7.
                    int row = count % dgvRowCount;  //取得行的索引
                    int col = count / dgvRowCount;
                    //其他变量
                    DataRow dataRows = arrayRows[count];   //获取当前循环的行数据
                    #endregion
                    #region 取得数据
                    // The first cell of each group is always the record id, whatever the record's
                    // state.
                    dgvPaging.Rows[row].Cells[col * 4].Value = dataRows["Id"];
                    
                    
                    // A Temp equal to the configured LOW value replaces the time cell with the
                    // LNG_LOWBA text instead of a timestamp.
                    if ((float)dataRows["Temp"] == Properties.Settings.Default.LOW)
                    {
                        dgvPaging.Rows[row].Cells[col * 4 + 1].Value = Language.LNG_LOWBA;
                    }
                    else
                    {
                        dgvPaging.Rows[row].Cells[col * 4 + 1].Value = dataRows["Time"];                    
                    }
                    // The Pause flag is checked before any temperature value, so a paused record
                    // shows pause text in both value cells even if its Temp matches a configured
                    // marker.
                    if ((bool)dataRows["Pause"])
                    {
                        dgvPaging.Rows[row].Cells[col * 4 + 2].Value = Language.LNG_Pause;
                        dgvPaging.Rows[row].Cells[col * 4 + 3].Value = Language.LNG_Pause;
                    }
                    else
                    {
                            // The configured USBTemp, LOW and ErrorTempNegative values are
                            // compared with exact float equality, so only those exact stored
                            // values count as markers.
                            if ((float)dataRows["Temp"] == Properties.Settings.Default.USBTemp)
                            {
                                dgvPaging.Rows[row].Cells[col * 4 + 2].Value = Language.LNG_USB;   //导出表格时候能获取到数据，且下面的判断更简单
                                dgvPaging.Rows[row].Cells[col * 4 + 3].Value = Language.LNG_USB;
                            }
                            else if ((float)dataRows["Temp"] == Properties.Settings.Default.LOW)
                            {
                                // For LOW records both value cells are left empty, since the time
                                // cell already carries the text.
                                dgvPaging.Rows[row].Cells[col * 4 + 2].Value = "";   
                                dgvPaging.Rows[row].Cells[col * 4 + 3].Value = "";
                            }
                            else if ((float)dataRows["Temp"] == Properties.Settings.Default.ErrorTempNegative)
                            {
                                dgvPaging.Rows[row].Cells[col * 4 + 2].Value = Language.LNG_NC;   
                                dgvPaging.Rows[row].Cells[col * 4 + 3].Value = Language.LNG_NC;
                            }
                            else
                            {
                                // A real reading. The humidity value is shown only for the two
                                // named models; any other model shows the LNG_NA text.
                                dgvPaging.Rows[row].Cells[col * 4 + 2].Value = dataRows["Temp"];
                                if (model=="RC-51H"||model=="MSL-51H")
                                {
                                    dgvPaging.Rows[row].Cells[col * 4 + 3].Value = dataRows["Hum"];
                                }
                                else
                                {
                                    dgvPaging.Rows[row].Cells[col * 4 + 3].Value = Language.LNG_NA;
                                }
                            }
                    }

                    #endregion
                    #region 数据显示颜色与样式
                    //首先对不合法数据进行颜色样式调整
                    if ((float)dataRows["Temp"] == Properties.Settings.Default.ErrorTempNegative |
                        (float)dataRows["Temp"] == Properties.Settings.Default.USBTemp|
                        (float)dataRows["Temp"] == Properties.Settings.Default.LOW  |
                        (bool)dataRows["Pause"])
                    {
                        // Paused or marker records get pause_color and font2 on the time and value
                        // cells. The id cell is never restyled.
                        dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.pause_color;
                        dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.pause_color;
                        dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.pause_color;
                        dgvPaging.Rows[row].Cells[col * 4 + 1].Style.Font = font2;
                        dgvPaging.Rows[row].Cells[col * 4 + 2].Style.Font = font2;
                        dgvPaging.Rows[row].Cells[col * 4 + 3].Style.Font = font2;
                    }
                    else 
                    {
                        // Ordinary readings get font1, then a colour chosen by the alarm limits
                        // below.
                        dgvPaging.Rows[row].Cells[col * 4 + 1].Style.Font = font1;
                        dgvPaging.Rows[row].Cells[col * 4 + 2].Style.Font = font1;
                        dgvPaging.Rows[row].Cells[col * 4 + 3].Style.Font = font1;

                        // When the alarm mode text equals LNG_NoAlarm, no limit is checked and
                        // every ordinary reading uses Curve1_color.
                        if (alarmType == Language.LNG_NoAlarm)      //没有报警
                        {
                            dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.Curve1_color;
                            dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.Curve1_color;
                            dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.Curve1_color;
                        }
                        else
                        {
                            // Reads the temperature back from the cell. This works because this
                            // branch is reached only when the cell was just set from
                            // dataRows["Temp"]. Temperature wins over humidity. Example: with
                            // upAlarm 8, a reading of 9.5 gets AlarmTUp_color even if its humidity
                            // is below downAlarmH.
                            if ((float)(dgvPaging.Rows[row].Cells[col * 4 + 2].Value) > upAlarm)   //高报警
                            {
                                dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.AlarmTUp_color;
                                dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.AlarmTUp_color;
                                dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.AlarmTUp_color;
                            }
                            else if ((float)(dgvPaging.Rows[row].Cells[col * 4 + 2].Value) < downAlarm) //低报警
                            {
                                dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.AlarmTDown_color;
                                dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.AlarmTDown_color;
                                dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.AlarmTDown_color;
                            }
                            else
                            {
                                //相对湿度分类报警
                                if (model == "RC-51H"||model == "MSL-51H")
                                {
                                    // Humidity is checked only when the temperature is within
                                    // limits, and it uses the same up and down colours as
                                    // temperature. The colour alone does not show which quantity
                                    // crossed a limit.
                                    if ((float)(dgvPaging.Rows[row].Cells[col * 4 + 3].Value) > upAlarmH)      //相对湿度上限报警
                                    {
                                        dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.AlarmTUp_color;
                                        dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.AlarmTUp_color;
                                        dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.AlarmTUp_color;
                                    }
                                    else if ((float)(dgvPaging.Rows[row].Cells[col * 4 + 3].Value) < downAlarmH) //相对湿度为下限报警
                                    {
                                        dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.AlarmTDown_color;
                                        dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.AlarmTDown_color;
                                        dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.AlarmTDown_color;
                                    }
                                    else
                                    {
                                        dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.Curve1_color;
                                        dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.Curve1_color;
                                        dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.Curve1_color;
                                    }
                                }
                                else
                                {
                                    // Models without humidity get the normal colour once the
                                    // temperature is within limits.
                                    dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.Curve1_color;
                                    dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.Curve1_color;
                                    dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.Curve1_color;
                                }
                            }
                        }
                    }
                    // The Mark flag is applied last, so its colour and font override pause, marker
                    // and alarm styling.
                    if ((bool)dataRows["Mark"])
                    {
                        dgvPaging.Rows[row].Cells[col * 4 + 1].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[row].Cells[col * 4 + 2].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[row].Cells[col * 4 + 3].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[row].Cells[col * 4 + 1].Style.Font = font2;
                        dgvPaging.Rows[row].Cells[col * 4 + 2].Style.Font = font2;
                        dgvPaging.Rows[row].Cells[col * 4 + 3].Style.Font = font2;
                    }
                    #endregion
                }
                // Repaints the grid at once so the new values and styles appear together.
                dgvPaging.Refresh();    //刷新dataGridView界面
            }
            catch (Exception)
            {
                
            }
        }      
        #endregion
        /// <summary>
        /// 读取模式选择按钮
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void picLast_Click_1(object sender, EventArgs e)
        {
            // Toggles readAllow, which this file only flips; any effect depends on where the flag
            // is read.
            if (readAllow)
            {
                readAllow = false;
               
            }
            else
            {
                readAllow = true;
                
            }
        }
        /// <summary>
        /// 进入设置界面的一系列操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSet_Click(object sender, EventArgs e)
        {
            try
            {
                isMark = true;           //初始状态下标记块不标记
                FrmParamete frmP = new FrmParamete();
                // The first visit creates the hid object and hooks its close event. Later visits
                // detach usb_DataReceived from DataReceived instead. Removing through a new
                // delegate works because delegates compare equal by target and method.
                if (Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);
                }
                else
                {
                    Comm.usbHid.DataReceived -= new EventHandler<report>(usb_DataReceived);
                }
                // The dialog can call thisShow through returnFrmData while it is open.
                frmP.returnFrmData += new DelReturnP(thisShow);
                frmP.StartPosition = FormStartPosition.CenterScreen;
                // The USB timer is stopped and the main form hidden before the modal dialog opens.
                // After ShowDialog returns, this method only disposes the dialog, so showing the
                // form and restarting the timer depend on thisShow.
                tim_UsbComm.Enabled = false;
                this.Hide();
                frmP.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                frmP.Dispose();
            }
            catch (Exception)
            {
                
            }

        }

        private void pic_ParFrm_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
            // The active tab shows its Source1 image and the other two show their Source2 images;
            // the curve and data handlers follow the same pattern.
            pic_ParFrm.Image = picSummarySource1;
            pic_CurveFrm.Image = picGraphSource2;
            pic_DataFrm.Image = picTableSource2;
            isMark = true;           //初始状态下标记块不标记
        }

        private void pic_CurveFrm_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;
            pic_ParFrm.Image = picSummarySource2;
            pic_CurveFrm.Image = picGraphSource1;
            pic_DataFrm.Image = picTableSource2;
        }

        /// <summary>
        /// Switches to the data panel and updates the tab images so the data tab shows as active.
        /// </summary>
        private void pic_DataFrm_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = true;
            pic_ParFrm.Image = picSummarySource2;
            pic_CurveFrm.Image = picGraphSource2;
            pic_DataFrm.Image = picTableSource1;
            // All paging buttons are enabled before showDetailData, which disables them again if
            // no single record can be shown.
            pbFirst.Enabled = true;
            pbPrev.Enabled = true;
            pbNext.Enabled = true;
            pbEnd.Enabled = true;
            pbGo.Enabled = true;
            // Clears the page box so an old page number is not reused by pbGo.
            txtPageNum.Text = string.Empty;
            // The grid is reloaded and reset to page 1 on every click of this tab.
            showDetailData();
            isMark = true;           //初始状态下标记块不标记
        }

        /*
         * 第一页
         */
        private void pbFirst_Click(object sender, EventArgs e)
        {
            // Checks only that records exist. The record shown comes from chkDisplayIndex as last
            // set by showDetailData.
            if (Communal.DicInformation.Count != 0)
            {        
                currentPage = 1;
                displayRows = selectData(Communal.DicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(displayRows, pageSize, totalColumn, Communal.DicInformation[chkDisplayIndex].UpLimitT[0], Communal.DicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.DicInformation[chkDisplayIndex].AlarmModeTText,Communal.DicInformation[chkDisplayIndex].UpLimitH[0]
                           ,Communal.DicInformation[chkDisplayIndex].DownLimitH[0],Communal.DicInformation[chkDisplayIndex].Model);
                lblCurrentPage.Text = currentPage.ToString();
                // The first page cannot go back but can always try to go forward.
                pbPrev.Enabled = false;
                pbNext.Enabled = true;
            }
        }

        /*
         * 前一页
         */
        private void pbPrev_Click(object sender, EventArgs e)
        {
            if (Communal.DicInformation.Count != 0)
            {      
                // At page 1 this only disables Prev; the grid is not reloaded.
                if ((currentPage - 1) < 1)
                {
                    pbPrev.Enabled = false;
                }
                else
                {
                    currentPage--;
                    displayRows = selectData(Communal.DicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                    refreshDGV(displayRows, pageSize, totalColumn, Communal.DicInformation[chkDisplayIndex].UpLimitT[0], Communal.DicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.DicInformation[chkDisplayIndex].AlarmModeTText, Communal.DicInformation[chkDisplayIndex].UpLimitH[0]
                             , Communal.DicInformation[chkDisplayIndex].DownLimitH[0], Communal.DicInformation[chkDisplayIndex].Model);
                    lblCurrentPage.Text = currentPage.ToString();
                    // Next is enabled again only when a later page exists. Example: with countPage
                    // 3, stepping back from 3 to 2 enables Next.
                    if (currentPage < countPage) pbNext.Enabled = true;
                }
            }
        }

        /*
         * 下一页
         */
        private void pbNext_Click(object sender, EventArgs e)
        {
            if (Communal.DicInformation.Count != 0)
            {       
                // At the last page this only disables Next. Example: with countPage 3 at page 3,
                // page 4 is refused.
                if ((currentPage + 1) > countPage)
                {
                    pbNext.Enabled = false;
                }
                else
                {
                    currentPage++;
                    displayRows = selectData(Communal.DicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                    refreshDGV(displayRows, pageSize, totalColumn, Communal.DicInformation[chkDisplayIndex].UpLimitT[0], Communal.DicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.DicInformation[chkDisplayIndex].AlarmModeTText, Communal.DicInformation[chkDisplayIndex].UpLimitH[0]
                             , Communal.DicInformation[chkDisplayIndex].DownLimitH[0], Communal.DicInformation[chkDisplayIndex].Model);
                    lblCurrentPage.Text = currentPage.ToString();
                    // Prev is enabled once the page is past 1.
                    if (currentPage > 1) pbPrev.Enabled = true;
                }
            }
        }

        /*
         * 最后一页
         */
        private void pbEnd_Click(object sender, EventArgs e)
        {
            if (Communal.DicInformation.Count != 0)
            {       
                // Jumps to countPage. When the table is empty, countPage is 0, so with pageSize
                // 100 the filter asks for ids from -99 to 0.
                currentPage = countPage;
                displayRows = selectData(Communal.DicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(displayRows, pageSize, totalColumn, Communal.DicInformation[chkDisplayIndex].UpLimitT[0], Communal.DicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.DicInformation[chkDisplayIndex].AlarmModeTText, Communal.DicInformation[chkDisplayIndex].UpLimitH[0]
                             , Communal.DicInformation[chkDisplayIndex].DownLimitH[0], Communal.DicInformation[chkDisplayIndex].Model);
                lblCurrentPage.Text = currentPage.ToString();
                // At the last page, Prev is enabled and Next disabled, including when there is
                // only one page.
                pbPrev.Enabled = true;
                pbNext.Enabled = false;
            }
        }

        /*
         * 跳转到指定页
         */
        private void pbGo_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank input is ignored. Non-numeric text makes Convert.ToInt32 throw, and the
                // handler below shows that exception text.
                if (txtPageNum.Text.Trim() == string.Empty) return;
                int pageNum = Convert.ToInt32(txtPageNum.Text.Trim());
                // Pages outside 1..countPage are refused with a message and the current page is
                // kept.
                if (pageNum < 1 || pageNum > countPage)
                {
                   
                    MessageBox.Show(Language.LNG_SearchError);
                    return;
                }
                currentPage = pageNum;
                displayRows = selectData(Communal.DicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(displayRows, pageSize, totalColumn, Communal.DicInformation[chkDisplayIndex].UpLimitT[0], Communal.DicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.DicInformation[chkDisplayIndex].AlarmModeTText, Communal.DicInformation[chkDisplayIndex].UpLimitH[0]
                         , Communal.DicInformation[chkDisplayIndex].DownLimitH[0], Communal.DicInformation[chkDisplayIndex].Model);
                lblCurrentPage.Text = currentPage.ToString();
                // Both buttons are set from the new page. With a single page, both Prev and Next
                // end up disabled.
                if (currentPage <= 1)
                {
                    pbPrev.Enabled = false;
                }
                else
                {
                    pbPrev.Enabled = true;
                }
                if (currentPage >= countPage)
                {
                    pbNext.Enabled = false;
                }
                else
                {
                    pbNext.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                
                // Shows the full exception text, including conversion errors from the page box.
                MessageBox.Show(exception.ToString());
            }
        }
        /// <summary>
        /// 导出界面的弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picExport_Click(object sender, EventArgs e)
        {
            isMark = true;           //初始状态下标记块不标记
            // The export dialog gets the path of tmp.bmp in the startup folder and two flags. It
            // calls back into loadData and refreshData through its events.
            FrmExport frmE = new FrmExport(Application.StartupPath + "\\tmp.bmp", true, false);
            frmE.eventLoad += new dgLoad(loadData);
            frmE.eventRefresh += new dgExport(refreshData);
            frmE.StartPosition = FormStartPosition.CenterScreen;
            frmE.ShowDialog();

        }
        private void picAbout_Click(object sender, EventArgs e)
        {
            // Shows the about dialog modally, centred on screen.
            isMark = true;           //初始状态下标记块不标记
            FrmAbout frmA = new FrmAbout();
            frmA.StartPosition = FormStartPosition.CenterScreen;
            frmA.ShowDialog();
        }
        /// <summary>
        /// 退出后杀死进程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request passes through this prompt, including Close() from
            // pic_Close_Click. OK writes "0" through Communal.writeTxt before the process ends.
            // Cancel keeps the window open by setting e.Cancel.
            if (MessageBox.Show(Language.LNG_ExitSaveWarm, Language.LNG_Prompts, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                // Ends the process at once after confirmation, as picClose_Click does, so no
                // further closing handling runs.
                Communal.writeTxt("0");
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Close_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the exit prompt above decides whether the window
            // actually closes.
            Close();
        }
        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Min_Click(object sender, EventArgs e)
        {
            // Minimizes the window without closing it, so the exit prompt is not shown.
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 框体移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain1_MouseMove(object sender, MouseEventArgs e)
        {
            // Drags the window while the left button is held. The move is the pointer's offset
            // from downPoint, so the grab point stays under the pointer. Example: with downPoint
            // (10,10) and the pointer at (15,12), the window moves by (5,2).
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new Point(this.Location.X + e.X - this.downPoint.X, this.Location.Y + e.Y - this.downPoint.Y);
            }
        }

        private void FrmMain1_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the grab point in client coordinates for FrmMain1_MouseMove.
            this.downPoint = new Point(e.X, e.Y);
        }
        #region 画图界面事件响应
        #region 图像操作函数
        /*
         * 拉伸函数
         */
        private void pic_XStretch_Click(object sender, EventArgs e)
        {
            try
            {
                // Each view change replaces bmp_Frame with a new DrawCurve bitmap, disposes the
                // old graph_pic and draws through a new one. Drawing from CreateGraphics is not
                // kept, so the next repaint of picCurve erases it.
                bmp_Frame = DrawCurve.curveXStretch(1, allowDrawCurve);
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {
                
            }
        }

        /*
         * 压缩函数
         */
        private void pic_XCompress_Click(object sender, EventArgs e)
        {
            try
            {
                // Same steps as the stretch handler, using DrawCurve.curveXCompress.
                bmp_Frame = DrawCurve.curveXCompress(1, allowDrawCurve);
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {
                
            }
        }

        /*
         * 放大函数
         */
        private void pic_Largen_Click(object sender, EventArgs e)
        {
            try
            {
                // Same steps as the stretch handler, using DrawCurve.curveLargen.
                bmp_Frame = DrawCurve.curveLargen(1, allowDrawCurve);
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {
                
              
            }
        }

        /*
         * 缩小函数
         */
        private void pic_Diminish_Click(object sender, EventArgs e)
        {
            try
            {
                // Same steps as the stretch handler, using DrawCurve.curveDiminish.
                bmp_Frame = DrawCurve.curveDiminish(1, allowDrawCurve);
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {
                
            }
        }

        /*
         * 恢复函数
         */
        private void pic_Restore_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores the view with a full redraw from getGraph, which also takes
                // drawSpecialEvent, rather than undoing the earlier steps.
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve,drawSpecialEvent);
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {
                
            }
        }
        #endregion
        #region 图像光标操作事件
        private void picCurve_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Once a curve is loaded, a right click toggles pic_line, which controls whether
                // picCurve_MouseMove draws the cursor line.
                if (Pic_Load)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        if (pic_line)
                        {
                            pic_line = false;
                        }
                        else
                        {
                            pic_line = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void picCurve_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Stores the left-button start point for the pan done in picCurve_MouseUp. This
                // runs even before Pic_Load is set.
                if (e.Button == MouseButtons.Left)
                {
                    e_mouse_down.X = e.X;
                    e_mouse_down.Y = e.Y;
                    picCurve.Cursor = Cursors.SizeAll;
                }
            }
            catch (Exception)
            {
                
            }
            
        }

        private void picCurve_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (Pic_Load)
                {
                    // The value text is placed 20 pixels below the pointer by default.
                    immediateX = e.X;
                    immediateY = e.Y + 20;

                    // Keeps the cursor line inside the plot area, from 5% to 95% of the width.
                    // Example: width 800 gives bounds 40 and 760. x 30 becomes 41, x 500 stays
                    // 500, and x 790 becomes 760.
                    if ((e.X > Math.Truncate((double)(picCurve.Width) * 0.05)) && (e.X < (int)(picCurve.Width * 0.95)))
                    {
                        cur_x = e.X;
                    }
                    else if (e.X <= Math.Truncate((double)(picCurve.Width) * 0.05))
                    {
                        cur_x = (int)(Math.Truncate((double)(picCurve.Width) * 0.05) + 1);
                    }
                    else
                    {
                        cur_x = (int)(Math.Truncate((double)(picCurve.Width) * 0.95));
                    }

                    // The value text is drawn only while the pointer is inside the plot area, with
                    // 5 extra pixels above and below. Example: height 500 allows y from 45 to 455.
                    if ((e.X >= Math.Truncate((double)(picCurve.Width) * 0.05)) && (e.X <= (int)(picCurve.Width * 0.95)) && (e.Y >= Math.Truncate((double)(picCurve.Height) * 0.1 - 5)) && (e.Y <= (int)(picCurve.Height * 0.9 + 5)))
                    {
                        DrawTem = true;
                    }
                    else
                    {
                        DrawTem = false;
                    }

                    // Near the right edge the text shifts 80 pixels left. Example: width 800
                    // shifts it for x above 680.
                    if (e.X > Math.Truncate((double)(picCurve.Width) * 0.95 - 80))
                    {
                        immediateX = e.X - 80;
                    }

                    // Near the bottom the text moves 50 pixels above the pointer. Example: height
                    // 500 moves it for y above 400.
                    if (e.Y > Math.Truncate((double)(picCurve.Height) * 0.9 - 50))
                    {
                        immediateY = e.Y - 50;
                    }

                    // Redraws the base bitmap first, which erases the line and text from the
                    // previous move.
                    graph_pic.DrawImage(bmp_Frame, 0, 0);

                    // The line is drawn only when it is toggled on, no pan is being applied, and
                    // entry 0's table exists. The check always uses entry 0, not chkDisplayIndex.
                    if ((pic_line) & (Pic_NoMoving) & ((Communal.DicInformation[0].RecordDT) != null))
                    {
                        graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);
                        
                        // Nothing is drawn while DrawCurve.ImmediateTem is empty, or while the
                        // pointer is outside the plot area.
                        if ((DrawCurve.ImmediateTem != string.Empty) && (DrawTem))
                        {
                            PointF immediateShow = new PointF(immediateX, immediateY);
                            // The text stacks the number, value and time from DrawCurve on three
                            // lines.
                            drawImmediatelyValue = DrawCurve.ImmediateNum + Environment.NewLine + DrawCurve.ImmediateTem + Environment.NewLine + DrawCurve.ImmediateTime;
                            using (Font font = new Font("Arial", 8))
                                graph_pic.DrawString(drawImmediatelyValue, font, Brushes.Red, immediateShow);
                        }
                    }

                    // DrawCurve's values are updated for cur_x after drawing, so the text drawn on
                    // the next move uses what is computed here.
                    DrawCurve.immediateData(cur_x);
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void picCurve_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (Pic_Load)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // The offset is the start point minus the release point. Example: pressing
                        // at (100,50) and releasing at (130,40) gives (-30,10).
                        Point mouseMove = new Point(e_mouse_down.X - e.X, e_mouse_down.Y - e.Y);
                        // A click with no movement leaves the curve as it is.
                        if ((mouseMove.X != 0) || (mouseMove.Y != 0))
                        {
                            // Pic_NoMoving is false while the pan is applied, which stops
                            // picCurve_MouseMove from drawing the cursor overlay. It is set back
                            // once the new frame is drawn.
                            Pic_NoMoving = false;
                            bmp_Frame = DrawCurve.curveMove(1, allowDrawCurve, mouseMove);
                            if (graph_pic != null) graph_pic.Dispose();
                            graph_pic = picCurve.CreateGraphics();
                            graph_pic.DrawImage(bmp_Frame, 0, 0);
                            Pic_NoMoving = true;
                        }

                        // The default cursor returns on every left release, moved or not.
                        picCurve.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        
        #endregion
        #endregion
        private void btn_AlarmModify_Click(object sender, EventArgs e)
        {
            FrmModify frmModify = new FrmModify();
            frmModify.eventAlarmModify += new AlarmModify(loadData);  //把界面修改的数据传入
            frmModify.StartPosition = FormStartPosition.CenterScreen;
            // The alarm dialog opens modally; any values it sends back arrive through loadData
            // while it is open.
            frmModify.ShowDialog();
        }

        private void pnl_MarkFrom_MouseMove(object sender, MouseEventArgs e)
        {


            // MouseIsDown is set by pnl_MarkFrom_MouseDown. While it is true, each move resizes
            // the selection rectangle to the pointer.
            if (MouseIsDown) ResizeToRectangle(e.Location);
        }

        private void pnl_MarkFrom_MouseDown(object sender, MouseEventArgs e)
        {
            MouseIsDown = true;
            // The pressed point starts the rectangle and is also stored in markControlStart as the
            // mark block's top-left corner.
            DrawStart(e.Location);                        //以当前点作为起点
            markControlStart.X = e.Location.X;  //给标记块左上角赋值
            markControlStart.Y = e.Location.Y;

        }
        #endregion
    }
}
