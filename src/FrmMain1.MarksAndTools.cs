/*
 * Lets the user mark the curve and runs the toolbar around it. In mark mode, a drag on
 * pnl_MarkFrom, whose background is the curve frame bmp_Frame, becomes a markControl placed at the
 * top-left corner of the drag box. pic_SaveMark_Click then collects each mark's CFG, and drawMark
 * draws arrows, boxes and text onto a copy of the frame, saves it as mark.bmp and hands that file
 * to FrmExport. The other handlers swap toolbar images between pressed and released states, keep
 * the page box to three digits, save the current upload, open the help document, send a
 * stop-recording report over USB HID, paint grid header cells and redraw the curve when an axis or
 * curve radio button changes. bmp_Frame, graph_pic and isMark are shared by these handlers, and
 * picMark_Click refuses to start marking until bmp_Frame exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RC.Properties;
using System.Drawing.Printing;
using MarkControl;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        private delegate void delClosePro();  //关于Porgress窗口的委托
        public delegate void delProcess(int nowvalue, int total1, int total2);  //进度条窗口中process的Delegate
        
        #region 标记
        /// <summary>
        /// Ends a rubber-band drag on the mark panel. It releases mouse capture and the cursor
        /// clip, and erases the last dashed frame. If the drag is more than 20 pixels both wide and
        /// tall, it creates a markControl covering the dragged box. Smaller drags create nothing,
        /// and MouseRect is reset in either case.
        /// </summary>
        private void pnl_MarkFrom_MouseUp(object sender, MouseEventArgs e)
        {
            // Setting Cursor.Clip to an empty rectangle removes the limit that DrawStart put on
            // the cursor.
            pnl_MarkFrom.Capture = false;
            Cursor.Clip = new Rectangle();
            MouseIsDown = false;
            // DrawReversibleFrame inverts the screen pixels it touches, so drawing the same
            // MouseRect a second time erases the frame left by the drag.
            DrawRectangle();
            // Width and height are absolute values, so the size test does not depend on the drag
            // direction. The sign of each difference is checked below.
            int width = Math.Abs(e.Location.X - markControlStart.X);
            int height = Math.Abs(e.Location.Y - markControlStart.Y);
            // width、height、mouseup.x、mouseup.y、mousedown.x、mosedown.y
            if (width > 20 && height > 20)
            {
                // direction records which way the drag went: 0 is right and down, 1 is left and
                // down, 2 is right and up, 3 is left and up. For the cases going left or up,
                // markControlStart is moved back to the top-left corner of the box. After such a
                // move the matching difference becomes 0, so none of the later tests match again.
                if (e.Location.X - markControlStart.X > 0 & e.Location.Y - markControlStart.Y > 0)    
                    direction = 0;
                if (e.Location.X - markControlStart.X < 0 & e.Location.Y - markControlStart.Y > 0)    
                {
                    // Worked example: a drag from (100,80) to (40,150) gives width 60 and height
                    // 70. The start's X becomes 100-60=40, which is the mouse-up X, and direction
                    // is 1. The mark then sits at (40,80) with a size of 60x70.
                    markControlStart.X = markControlStart.X - width;
                    direction = 1;
                }
                if (e.Location.X - markControlStart.X > 0 & e.Location.Y - markControlStart.Y < 0)    
                {
                    markControlStart.Y = markControlStart.Y - height;
                    direction = 2;
                }
                if (e.Location.X - markControlStart.X < 0 & e.Location.Y - markControlStart.Y < 0)   
                {
                    markControlStart.X = markControlStart.X - width;
                    markControlStart.Y = markControlStart.Y - height;
                    direction = 3;
                }
                // The constructor receives the corrected top-left start, the raw mouse-up point,
                // the direction and the panel size, so the mark can place its arrow inside the
                // box.
                markObject = new markControl(height, width, markControlStart, e.Location, direction, pnl_MarkFrom.Size);
                // The mark's delete event is routed to deleteMarkControl, which removes the mark
                // whose text box has focus.
                markObject.eventDelete += deleteMarkControl;
//窗体确定坐标
                markObject.Location = new System.Drawing.Point(markControlStart.X, markControlStart.Y);
                markObject.Width = width;
                markObject.Height = height;
                // Setting Parent adds the mark to pnl_MarkFrom.Controls. pic_SaveMark_Click and
                // deleteMarkControl look for marks in that collection.
                markObject.Parent = pnl_MarkFrom;
                markCount++;
                // markCount only ever goes up, so a deleted mark's number is not reused for a
                // later name.
                markObject.Name = Language.LNG_Mark + markCount.ToString();
                markObject.Focus();
            }
            MouseRect = new Rectangle();
        }

        private void pnl_MarkFrom_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// resize rectangle
        /// </summary>
        /// <param name="p"></param>
        private void ResizeToRectangle(Point p)
        {
        }

        /// <summary>
        /// draw rectangle
        /// </summary>
        private void DrawRectangle()
        {
            // MouseRect is in panel coordinates, but DrawReversibleFrame needs screen coordinates,
            // so the rectangle is converted first.
            Rectangle r = pnl_MarkFrom.RectangleToScreen(MouseRect);
            ControlPaint.DrawReversibleFrame(r,Color.White,FrameStyle.Dashed);
        }

        /// <summary>
        /// Set invariants
        /// </summary>
        /// <param name="StartPoint"></param>
        private void DrawStart(Point StartPoint)
        {
            // Begins a drag. Capturing the mouse keeps MouseUp on this panel even if the pointer
            // leaves it. The clip uses the form's ClientSize measured from the panel's origin, and
            // MouseRect starts as a zero-size box at the press point.
            pnl_MarkFrom.Capture = true;
            // set mouse clip
            Cursor.Clip = pnl_MarkFrom.RectangleToScreen(new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
            // rectangle start point
            MouseRect = new Rectangle(StartPoint.X, StartPoint.Y, 0, 0);
        }

        //delete markcontrol
        private void deleteMarkControl()
        {
            // Removes each markControl on the panel that has a focused RichTextBox child. Marks
            // without a focused text box are left in place.
            foreach (Control c in pnl_MarkFrom.Controls)
            {
                if (c is markControl)
                {
                    foreach (Control cc in c.Controls)
                    {
                        if (cc is RichTextBox && cc.Focused)
                        {
                            pnl_MarkFrom.Controls.Remove(c);
                        }
                    }
                  
                }
            }
        }

        /// <summary>
        /// Draws every mark config onto a copy of the current frame and writes the result to
        /// mark.bmp in the startup folder. The frame is first written to tmp.bmp, then reloaded and
        /// scaled to the panel's size, so the coordinates in each config, which are relative to the
        /// panel, land in the right place.
        /// </summary>
        private void drawMark(List<markControl.markControlCFG> markCFGCollection)
        {
            // The arrow cap goes only on arrowPen, which draws the arrow line. The four box edges
            // use plain pens.
            AdjustableArrowCap lineCap = new AdjustableArrowCap(4, 4, false);
            Pen arrowPen = new Pen(Color.Red, 2);
            arrowPen.CustomEndCap = lineCap;
            bmp_Frame.Save(System.IO.Path.Combine(Application.StartupPath, "tmp.bmp"), ImageFormat.Jpeg);
            Image image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "tmp.bmp"));
            Bitmap tmpBitmap = new Bitmap(image, pnl_MarkFrom.Width, pnl_MarkFrom.Height);
            Graphics tmpGraph = Graphics.FromImage(tmpBitmap);
            tmpGraph.SmoothingMode = SmoothingMode.AntiAlias;
            // These point pairs are declared outside the loop. A direction outside 0 to 3 sets
            // none of them, so that entry reuses the box from the previous entry.
            Point startPoint = new Point(), stopPoint = new Point();
            Point startPoint1 = new Point(), stopPoint1 = new Point();
            Point startPoint2 = new Point(), stopPoint2 = new Point();
            Point startPoint3 = new Point(), stopPoint3 = new Point();
            Point float_start = new Point();
            foreach (markControl.markControlCFG cfg in markCFGCollection)
            {
                // A null entry returns at once, so later entries are not drawn and mark.bmp is not
                // written on this call.
                if (cfg == null) return;
                // 箭头起点在面板中的位置
                int x = cfg.parentPoint.X + cfg.arrStart.X;
                int y = cfg.parentPoint.Y + cfg.arrStart.Y;
                // (x,y) is the arrow start in panel coordinates, and direction picks which corner
                // of a txtWidth x txtHeight text box sits there. The four pairs are the top,
                // bottom, left and right edges, and float_start is the box's top-left corner.
                // Example for case 3 with x=200, y=150, width 80 and height 40: the box spans
                // (120,110) to (200,150), and text starts at (120,110).
                switch (cfg.direction)
                {
                    case 0:
                        startPoint.X = x; startPoint.Y = y;
                        stopPoint.X = x + cfg.txtWidth; stopPoint.Y = y;
                        startPoint1.X = x; startPoint1.Y = y + cfg.txtHeight;
                        stopPoint1.X = x + cfg.txtWidth; stopPoint1.Y = y + cfg.txtHeight;
                        startPoint2.X = x; startPoint2.Y = y;
                        stopPoint2.X = x; stopPoint2.Y = y + cfg.txtHeight;
                        startPoint3.X = x + cfg.txtWidth; startPoint3.Y = y;
                        stopPoint3.X = x + cfg.txtWidth; stopPoint3.Y = y + cfg.txtHeight;
                        float_start.X = x; float_start.Y = y;
                        break;
                    case 1:
                        startPoint.X = x - cfg.txtWidth; startPoint.Y = y;
                        stopPoint.X = x; stopPoint.Y = y;
                        startPoint1.X = x - cfg.txtWidth; startPoint1.Y = y + cfg.txtHeight;
                        stopPoint1.X = x; stopPoint1.Y = y + cfg.txtHeight;
                        startPoint2.X = x - cfg.txtWidth; startPoint2.Y = y;
                        stopPoint2.X = x - cfg.txtWidth; stopPoint2.Y = y + cfg.txtHeight;
                        startPoint3.X = x; startPoint3.Y = y;
                        stopPoint3.X = x; stopPoint3.Y = y + cfg.txtHeight;
                        float_start.X = x - cfg.txtWidth; float_start.Y = y;
                        break;
                    case 2:
                        startPoint.X = x; startPoint.Y = y - cfg.txtHeight;
                        stopPoint.X = x + cfg.txtWidth; stopPoint.Y = y - cfg.txtHeight;
                        startPoint1.X = x; startPoint1.Y = y;
                        stopPoint1.X = x + cfg.txtWidth; stopPoint1.Y = y;
                        startPoint2.X = x; startPoint2.Y = y - cfg.txtHeight;
                        stopPoint2.X = x; stopPoint2.Y = y;
                        startPoint3.X = x + cfg.txtWidth; startPoint3.Y = y - cfg.txtHeight;
                        stopPoint3.X = x + cfg.txtWidth; stopPoint3.Y = y;
                        float_start.X = x; float_start.Y = y - cfg.txtHeight;
                        break;
                    case 3:
                        startPoint.X = x - cfg.txtWidth; startPoint.Y = y - cfg.txtHeight;
                        stopPoint.X = x; stopPoint.Y = y - cfg.txtHeight;
                        startPoint1.X = x - cfg.txtWidth; startPoint1.Y = y;
                        stopPoint1.X = x; stopPoint1.Y = y;
                        startPoint2.X = x - cfg.txtWidth; startPoint2.Y = y - cfg.txtHeight;
                        stopPoint2.X = x - cfg.txtWidth; stopPoint2.Y = y;
                        startPoint3.X = x; startPoint3.Y = y - cfg.txtHeight;
                        stopPoint3.X = x; stopPoint3.Y = y;
                        float_start.X = x - cfg.txtWidth; float_start.Y = y - cfg.txtHeight;
                        break;
                }
                // The arrow runs from arrStart to arrStop, each offset by parentPoint, and the cap
                // is drawn at the arrStop end.
                tmpGraph.DrawLine(arrowPen, cfg.parentPoint.X + cfg.arrStart.X, cfg.parentPoint.Y + cfg.arrStart.Y, cfg.parentPoint.X + cfg.arrStop.X, cfg.parentPoint.Y + cfg.arrStop.Y);
                tmpGraph.DrawLine(new Pen(Color.Red, 2), startPoint.X, startPoint.Y, stopPoint.X, stopPoint.Y);
                tmpGraph.DrawLine(new Pen(Color.Red, 2), startPoint1.X, startPoint1.Y, stopPoint1.X, stopPoint1.Y);
                tmpGraph.DrawLine(new Pen(Color.Red, 2), startPoint2.X, startPoint2.Y, stopPoint2.X, stopPoint2.Y);
                tmpGraph.DrawLine(new Pen(Color.Red, 2), startPoint3.X, startPoint3.Y, stopPoint3.X, stopPoint3.Y);
                // Each text line is drawn fontHeight pixels below the previous one, starting at
                // the box's top-left corner, in red 8-point Arial.
                for (int i = 0; i < cfg.txtList.Count; i++)
                    tmpGraph.DrawString(cfg.txtList[i].ToString(), new Font("Arial", 8), new Pen(Color.Red, 5).Brush, float_start.X, float_start.Y + i * cfg.fontHeight);
            }
            image.Dispose();
            // mark.bmp is the file that pic_SaveMark_Click passes to FrmExport, so this save must
            // finish before that dialog opens.
            tmpBitmap.Save(System.IO.Path.Combine(Application.StartupPath, "mark.bmp"), ImageFormat.Bmp);
            tmpBitmap.Dispose();
            tmpGraph.Dispose();
        }
        #endregion


        #region pic点击
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 设置报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_modfiy_Click(object sender, EventArgs e)  // 20110314 报警重构
        {
            // Opens the alarm setting dialog modally. Its modify event is hooked to loadData
            // before the dialog is shown, so a change raised while it is open reloads the data.
            FrmModify alarmModify = new FrmModify(); 
            // 修改时重新报警
            alarmModify.eventAlarmModify += new AlarmModify(loadData);
            alarmModify.StartPosition = FormStartPosition.CenterScreen;
            alarmModify.ShowDialog();
        }
        
        private void pic_SaveMark_Click(object sender, EventArgs e)
        {
            // An empty panel shows the no-mark message. A panel holding only controls that are not
            // marks leaves markCollection empty, and the method returns below without any message.
            if(pnl_MarkFrom.Controls.Count==0)
            {
                MessageBox.Show(Language.LNG_NoMark);
                return;
            }
            // markCollection is rebuilt from the panel's current marks each time, so marks deleted
            // earlier are not drawn.
            markCollection.Clear();
            foreach (Control c in pnl_MarkFrom.Controls)
            {
               
                if (c is markControl)
                {
                    markCollection.Add((c as markControl).CFG);
                }
            }
            if (markCollection.Count == 0) return;
            // drawMark writes mark.bmp in the startup folder, and the export dialog below opens
            // that same path.
            drawMark(markCollection);

            //弹出打印选择对话框
            FrmExport frm = new FrmExport(Application.StartupPath + "\\mark.bmp", false, true);
            // refreshData is hooked before ShowDialog, so the export dialog can ask the main form
            // to refresh while it is open.
            frm.eventRefresh += new dgExport(refreshData);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        /// <summary>
        /// Turns mark mode on and off: on, pnl_MarkFrom lies over the curve with the curve's frame
        /// as its background, and its mouse handlers draw the marks.
        /// </summary>
        private void picMark_Click(object sender, EventArgs e)
        {
            if (bmp_Frame == null) return;
            // The panel's current visibility decides the new state, so each click flips between
            // marking and normal mode. The curve-head and end panels are disabled while marking.
            isMark = !pnl_MarkFrom.Visible;
            pnl_End.Enabled = pnl_CurveHead.Enabled = !isMark;
            // The background is reassigned on every toggle, so marking always starts on the latest
            // bmp_Frame produced by a redraw.
            pnl_MarkFrom.BackgroundImage = bmp_Frame;
            pnl_MarkFrom.Visible = isMark;
            picMark.Image = isMark ? picMarkSource2 : picMarkSource1;
        }

        #endregion

        /// <summary>
        /// Each pair of toolbar MouseDown and MouseUp handlers shows the pressed image (Source2 or
        /// the resource ending in 2) while the button is held, and the normal image when it is
        /// released.
        /// </summary>
        private void picUpLoad_MouseDown(object sender, MouseEventArgs e)
        {
            picUpLoad.Image = picUpLoadSource2;
        }

        private void picUpLoad_MouseUp(object sender, MouseEventArgs e)
        {
            picUpLoad.Image = picUpLoadSource1;
        }

        private void picInquery_MouseDown(object sender, MouseEventArgs e)
        {
            picInquery.Image = picInquerySource2;
        }

        private void picInquery_MouseUp(object sender, MouseEventArgs e)
        {
            picInquery.Image = picInquerySource1;
        }

        private void picExport_MouseDown(object sender, MouseEventArgs e)
        {
            picExport.Image = picExportSource2;
        }

        private void picExport_MouseUp(object sender, MouseEventArgs e)
        {
            picExport.Image = picExportSource1;
        }

        private void picSet_MouseDown(object sender, MouseEventArgs e)
        {
            picSet.Image = picSetSource2;
        }

        private void picSet_MouseUp(object sender, MouseEventArgs e)
        {
            picSet.Image = picSetSource1;
        }

        private void pic_XStretch_MouseDown(object sender, MouseEventArgs e)
        {
            pic_XStretch.Image = Resources.Stretch2;
        }

        private void pic_XStretch_MouseUp(object sender, MouseEventArgs e)
        {
            pic_XStretch.Image = Resources.Stretch1;
        }

        private void pic_XCompress_MouseDown(object sender, MouseEventArgs e)
        {
            pic_XCompress.Image = Resources.Compress2;
        }

        private void pic_XCompress_MouseUp(object sender, MouseEventArgs e)
        {
            pic_XCompress.Image = Resources.Compress1;
        }

        private void pic_Largen_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Largen.Image = Resources.Largen2;
        }

        private void pic_Largen_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Largen.Image = Resources.Largen1;
        }

        private void pic_Diminish_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Diminish.Image = Resources.Diminish2;
        }

        private void pic_Diminish_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Diminish.Image = Resources.Diminish1;
        }

        private void pic_Restore_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Restore.Image = Resources.PRestore2;
        }

        private void pic_Restore_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Restore.Image = Resources.PRestore1;
        }

        private void pbFirst_MouseDown(object sender, MouseEventArgs e)
        {
            pbFirst.Image = picFirstSource2;
        }

        private void pbFirst_MouseUp(object sender, MouseEventArgs e)
        {
            pbFirst.Image = picFirstSource1;
        }

        private void pbPrev_MouseDown(object sender, MouseEventArgs e)
        {
            pbPrev.Image = picPrevSource2;
        }

        private void pbPrev_MouseUp(object sender, MouseEventArgs e)
        {
            pbPrev.Image = picPrevSource1;
        }

        private void pbNext_MouseDown(object sender, MouseEventArgs e)
        {
            pbNext.Image = picNextSource2;
        }

        private void pbNext_MouseUp(object sender, MouseEventArgs e)
        {
            pbNext.Image = picNextSource1;
        }

        private void pbEnd_MouseDown(object sender, MouseEventArgs e)
        {
            pbEnd.Image = picEndSource2;
        }

        private void pbEnd_MouseUp(object sender, MouseEventArgs e)
        {
            pbEnd.Image = picEndSource1;
        }

        /// <summary>
        /// Only the digits 0 to 9 and backspace (character 8) reach the text box. Every other typed
        /// key is marked handled and dropped.
        /// </summary>
        private void txtPageNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字和锁格
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar== 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cuts the trimmed text to its first three characters, so the page number is at most 999.
        /// Setting Text raises TextChanged again, but the text is then three characters long and is
        /// left as it is.
        /// </summary>
        private void txtPageNum_TextChanged(object sender, EventArgs e)
        {
            if (txtPageNum.Text.Trim() != null)
            {
                if (txtPageNum.Text.Trim().Length >3)
                {
                    txtPageNum.Text = txtPageNum.Text.Trim().Substring(0, 3);
                }
            }
        }

        private void pic_modfiy_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pic_modfiy_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void pic_SaveMark_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pic_SaveMark_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void pbGo_MouseDown(object sender, MouseEventArgs e)
        {
            pbGo.Image = picGoSource2;
        }

        private void pbGo_MouseUp(object sender, MouseEventArgs e)
        {
            pbGo.Image = picGoSource1;
        }

        private void picSaveData_MouseDown(object sender, MouseEventArgs e)
        {
            picSaveData.Image = picSaveDataSource2;
        }

        private void picSaveData_MouseUp(object sender, MouseEventArgs e)
        {
            picSaveData.Image = picSaveDataSource1;
        }

        /// <summary>
        /// 保存数据 20110422
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSaveData_Click(object sender, EventArgs e)
        {
            // Nothing is saved while FrmQuery.dtStart has a value.
            if (FrmQuery.dtStart.HasValue) 
                return;
            isMark = true;
            // A save happens only while uploading or inserting. Any other work state shows the
            // no-data message.
            if (Communal.nowWork == Language.LNG_UploadData || Communal.nowWork == Language.LNG_Insert)
            {
                string fileName;
                // The file name comes from the first DicInformation entry: the serial alone, or
                // serial_travel when a travel number is present. For example, serial A1 with
                // travel 7 gives A1_7.
                if (Communal.DicInformation[0].TravelNum.Trim() == "")
                {
                    fileName = Communal.DicInformation[0].SerialNum;
                }
                else
                {
                    fileName = Communal.DicInformation[0].SerialNum + "_" + Communal.DicInformation[0].TravelNum;
                }
                Communal.ManualSave(fileName);
            }
            else
            {
                MessageBox.Show(Language.LNG_NoData);
            }
        }

        /// <summary>
        /// 帮助说明 20110116
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The language code "CN" opens the Chinese help document, and any other code opens
                // the English one. Process.Start hands the .doc file to the program associated
                // with that file type.
                if (Language.LNG_Language == "CN")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\RC51HCN.doc");
                }
                else
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\RC51HEN.doc");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The time and ID buttons set the X axis style to 0 and 1. Each one rebuilds bmp_Frame and
        /// paints it straight onto picCurve through a new Graphics object, disposing the previous
        /// one first.
        /// </summary>
        private void rbtnTime_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTime.Checked)
            {
                curveXAsixStyle = 0;
                DrawCurve.XAxisStyle = 0;
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve,drawSpecialEvent);
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
        }

        private void rbtnID_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnID.Checked)
            {
                curveXAsixStyle = 1;
                DrawCurve.XAxisStyle = 1;
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve,drawSpecialEvent);
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
        }

        private void picCurve_Click(object sender, EventArgs e)
        {
           
        }

        private void CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Paints header cells only. Row -1 is the column header row and gets a gradient from
            // blackRed to DimGray. Column -1 is the row header column and gets solid DimGray. The
            // top-left cell has both indexes at -1 and takes the column-header gradient, because
            // the row test comes first.
            DataGridView dgv = sender as DataGridView;
            StringFormat stringStyle = new StringFormat();
            // r1 is the cell bounds moved one pixel left and made one pixel shorter, and it is
            // used for both the fill and the grid border.
            Rectangle r1 = new Rectangle(e.CellBounds.X-1, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height-1);
            System.Drawing.Drawing2D.LinearGradientBrush centerBrush = null;
            try
            {
                if (e.RowIndex == -1)
                {
                    centerBrush = new System.Drawing.Drawing2D.LinearGradientBrush(r1,blackRed,
                        Color.DimGray, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                }
                else if (e.ColumnIndex == -1)
                {
                    centerBrush = new System.Drawing.Drawing2D.LinearGradientBrush(r1,Color.DimGray,
                        Color.DimGray, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                }
                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    e.Graphics.FillRectangle(centerBrush, r1);
                    //恢复报表的边界线  
                    using (Pen gridPen = new Pen(dgv.GridColor))
                        e.Graphics.DrawRectangle(gridPen, r1);
                    //填充内容  
                    e.PaintContent(e.CellBounds);
                    // Handled set to true stops the grid's default painting for header cells. Data
                    // cells never reach this branch, so they keep the default painting.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The brush is disposed in finally, so it is released even when painting throws
                // and the error message is shown.
                if (centerBrush != null) centerBrush.Dispose();
            }
        }

        /// <summary>
        /// 停止记录 20110604
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                // A stop request is sent only when every check passes: the work state is upload,
                // the upload parameters say recording, the HID device is open and the user
                // confirms. Each failed check shows its own message.
                if (Communal.nowWork == Language.LNG_UploadData)
                {
                    if (Communal.RCParUpLoad != null && Communal.RCParUpLoad.StateText ==
                        Language.LNG_Recording)
                    {
                        if (hid.deviceOpened)
                        {
                            if (MessageBox.Show(Language.LNG_StopPrompt, "",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Int16 sum = 0;
                                // The request is a 64-byte report. The first 12 bytes are a fixed
                                // command, and byte 12 is a checksum.
                                Byte[] strwrite = new Byte[64];
                                strwrite[0] = 0x33;
                                strwrite[1] = 0xCC;
                                strwrite[2] = 0;
                                strwrite[3] = 0x0D;
                                strwrite[4] = 0xC0;
                                strwrite[5] = 0x03;
                                strwrite[6] = 0x00;
                                strwrite[7] = 0x00;
                                strwrite[8] = 0x00;
                                strwrite[9] = 0x00;
                                strwrite[10] = 0x01;
                                strwrite[11] = 0x00;
                                // The checksum is the sum of bytes 0 to 11, keeping only the low
                                // byte. For example, a sum of 0x1F4 stores 0xF4. Twelve bytes add
                                // up to at most 3060, so the Int16 cannot overflow.
                                for (int i = 0; i < 12; i++)
                                {
                                    sum = (Int16)(sum + strwrite[i]);
                                }
                                strwrite[12] = (Byte)sum;
                                // Bytes 13 to 63 are set to zero.
                                for (int j = 13; j < 64; j++)
                                {
                                    strwrite[j] = 0x00;
                                }
                                report rpData = new report(0, strwrite);
                                // commandType is set before Write, so the stop-recording command
                                // is already recorded when the device replies.
                                RCParameter.commandType = Language.LNG_StopRecording;
                                Comm.usbHid.Write(rpData, Language.LNG_StopRecording);
                            }
                        }
                        else
                        {
                            MessageBox.Show(Language.LNG_NoConnected);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Language.LNG_NotStopped);
                    }
                }
                else
                {
                    MessageBox.Show(Language.LNG_NoConnected);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Language.LNG_NoConnected);
            }
        }

        private void pic_Stop_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Stop.Image = picStopSource1;
        }

        private void pic_Stop_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Stop.Image = picStopSource2;
        }

        /// <summary>
        /// Curve display type 1 is set by rbt_OnlyT, 0 by rbt_TAndRH and 2 by rbt_OnlyRH. Each
        /// handler then rebuilds bmp_Frame and paints it onto picCurve, and does nothing when
        /// DrawCurve is null.
        /// </summary>
        private void rbt_OnlyT_CheckedChanged(object sender, EventArgs e)
        {
            if (rbt_OnlyT.Checked)
            {
                if (DrawCurve != null)
                {
                    DrawCurve.CurveShowType = 1;
                    bmp_Frame = DrawCurve.getGraph(allowDrawCurve,drawSpecialEvent);
                    if (graph_pic != null) graph_pic.Dispose();
                    graph_pic = picCurve.CreateGraphics();
                    graph_pic.DrawImage(bmp_Frame, 0, 0);
                }
            }
        }

        private void rbt_TAndRH_CheckedChanged(object sender, EventArgs e)
        {
            if (rbt_TAndRH.Checked)
            {
                if (DrawCurve != null)
                {
                    DrawCurve.CurveShowType = 0;
                    bmp_Frame = DrawCurve.getGraph(allowDrawCurve,drawSpecialEvent);
                    if (graph_pic != null) graph_pic.Dispose();
                    graph_pic = picCurve.CreateGraphics();
                    graph_pic.DrawImage(bmp_Frame, 0, 0);
                }
            }
        }

        private void rbt_OnlyRH_CheckedChanged(object sender, EventArgs e)
        {
            if (rbt_OnlyRH.Checked)
            {
                if (DrawCurve != null)
                {
                    DrawCurve.CurveShowType = 2;
                    bmp_Frame = DrawCurve.getGraph(allowDrawCurve,drawSpecialEvent);
                    if (graph_pic != null) graph_pic.Dispose();
                    graph_pic = picCurve.CreateGraphics();
                    graph_pic.DrawImage(bmp_Frame, 0, 0);
                }
            }
        }
    }
}
