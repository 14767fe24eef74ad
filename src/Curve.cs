/********
 * 绘图类
 *******/
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
namespace RC
{
    //高温记录仪记录的曲线参数
    class Curve
    {
        //内存区
        private Bitmap bmp_Curve;   //绘图图片
        /// <summary>
        /// The image handed back by every public drawing call. It is rebuilt on each redraw: axes,
        /// legend, labels and mark numbers are drawn straight onto it, and then the cropped curve
        /// image is copied over it.
        /// </summary>
        private Bitmap bmp_Frame;   //图像框
        /// <summary>
        /// Bound to the curve bitmap and replaced on every redraw. Curve segments, error runs and
        /// the vertical mark lines go here, so anything outside the plot box is cut off when it is
        /// copied onto the frame.
        /// </summary>
        public Graphics graph_Curve;    //绘图GDI对象
        public Graphics graph_Frame;   //图像框GDI对象

        /// <summary>
        /// The temperature value for one percent of bitmap height. drawCurve maps a value v to y =
        /// (50 + (middle_Y_T - v) / y_Interval_T) × height / 100, so the band middle ± 40 units
        /// fills 10% to 90% of the height. Example: max 30 and min 10 give 0.25, with 30 at 10% and
        /// 10 at 90%.
        /// </summary>
        private float y_Interval_T = 0f;              //温湿度曲线高度的每个像素点代表的温度值数值
        private float y_Interval_H = 0f;              //温湿度曲线高度的每个像素点代表的湿度值数值
        /// <summary>
        /// The number of dashed grid lines in combined temperature and humidity mode. The 80% band
        /// is cut into this count plus one equal steps, so 6 gives 7 steps.
        /// </summary>
        private int Y_SeparateNumbre_TRH = 6;

        /// <summary>
        /// Replaced by the constructor argument. Its Width and Height size both bitmaps and feed
        /// every pixel position, so resizing the control only takes effect on the next redraw.
        /// </summary>
        private PictureBox pictureForm = new PictureBox();  //绘图控件
        /// <summary>
        /// Channels keyed 0 to n-1. Many paths read only entry 0 (title, limits, combined mode,
        /// hover values), so that entry must always exist.
        /// </summary>
        private Dictionary<int, RC.RCParameter> logPar = new Dictionary<int, RC.RCParameter>();//RC参数

        /// <summary>
        /// Seconds in time mode, or ID units in ID mode, per horizontal unit. XWidth of these units
        /// spans the full bitmap width, so halving this value doubles the horizontal zoom.
        /// </summary>
        private float x_invertal;           //X显示值间隔时间
        /// <summary>
        /// The temperature value drawn at exactly half the bitmap height. Dragging shifts it; the
        /// zoom methods leave it alone.
        /// </summary>
        private float middle_Y_T;           //Y中间线的值
        private float middle_Y_H;           //Y中间线的值
        /// <summary>
        /// The valid temperature range, filled by limitTem in the constructor. A reading outside
        /// it, or a paused row, is drawn as part of a dotted error run, not as a curve segment.
        /// </summary>
        private float MaxT = 0f, MinT = 0f;
        /// <summary>
        /// The fixed valid humidity range, 0 to 100. Humidity readings outside it are handled as
        /// errors in the same way as temperatures outside MaxT/MinT.
        /// </summary>
        private float MaxH = 100.0f, MinH = 0f;//这是为处理采集时为错而设置的

        private Color frameColor = Color.Black;    //绘图控件背景色
        private Color fontColor=Color.FromArgb(230,230,230);

        /// <summary>
        /// drawGraph makes this pen dotted before any curve is drawn. It joins the last good point
        /// before an error run to the held end point of that run.
        /// </summary>
        private Pen ErrorPen = new Pen(Color.DarkGray, 2.0f);   //记录错误的画笔

        /// <summary>
        /// drawFrame sets this pen to dashed before the grid lines are drawn.
        /// </summary>
        private Pen pen_xuxian = new Pen(Color.FromArgb(255, 185, 185, 185), 1);   //画虚线用的画笔
        private Pen pen_AlarmLineUP = new Pen(Color.Red, 1.5f);         //报警线用的画笔
        /// <summary>
        /// These pens read static colour fields declared further down. Static initialisers run
        /// before any instance is built, so the colours are already set when these field
        /// initialisers run.
        /// </summary>
        private Pen pen_AlarmLineDown = new Pen(alarmDown_color_T, 1.5f);
        /// <summary>
        /// Thick 6-pixel pens used only for the short legend swatches next to the temperature and
        /// humidity titles.
        /// </summary>
        private Pen LineT = new Pen(normal_color_T, 6f);
        private Pen LineH = new Pen(normal_color_H, 6f);

        /// <summary>
        /// XScaleValue is the number of horizontal units that fill the plot box (90, 360 or 720).
        /// XWidth is the number of units across the whole bitmap (100, 400 or 800). Each pair puts
        /// the full data span between 5% and 95% of the width. Example: (50 − 45) / 100 = 5%, and
        /// (400 − 360) / 800 = 5%.
        /// </summary>
        private float XScaleValue = 0;  //X轴的值
        private float XWidth = 0;       //X轴的标识的宽度

        //温度统计
        private float statisticalAverageT = 0.0f;   //温度统计平均值
        /// <summary>
        /// Filled with the DT_MaxVTime of the channel holding the highest temperature, but only
        /// when getCruveParamete runs in temperature mode. Until then it keeps this initial value.
        /// </summary>
        private DateTime statisticalMaxTimeT = new DateTime(2001, 1, 1, 1, 1, 1);    //温度统计最大值出现时间
        private DateTime statisticalMinTimeT = new DateTime(2001, 1, 1, 1, 1, 1);    //温度统计最小值出现时间
        /// <summary>
        /// Holds the channel's SerialNum and TravelNum joined by "_", set together with the
        /// matching time field.
        /// </summary>
        private string statisticalMaxSerialT = string.Empty;    //温度统计最大值出现时的小车号
        private string statisticalMinSerialT = string.Empty;    //温度统计最小值出现时的小车号

        /// <summary>
        /// Copied from the getGraph argument. drawCurve checks it, or Communal.export, before
        /// drawing numbered mark lines.
        /// </summary>
        private bool drawSpecialEvent = true; //是否画特殊事件

        //温湿度
        private string dateFormat = "yyyy-MM-dd";
        /// <summary>
        /// The format string for the first (date) line of each time-axis label.
        /// </summary>
        public string DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; }
        }
        private string timeFormat = "HH:mm:ss";
        /// <summary>
        /// The format string for the second line of each time-axis label. The hover readout in
        /// immediateData does not use it; it uses its own fixed format.
        /// </summary>
        public string TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }

        /// <summary>
        /// The running mark counter. drawCurve starts it at MarkRecord.Count − MarkCount and adds
        /// one per marked row. It is both the printed label and the label's slot: the label sits at
        /// width × 0.9 / 10 × markNumber.
        /// </summary>
        private int markNumber = 0;
        //用于鼠标放在曲线上时显示即时值
        private string immediateTem = string.Empty;
        //用于鼠标放在曲线上时显示时间
        private string immediateTime = string.Empty;
        //用于鼠标放在曲线上时显示ID
        private string immediateNum = string.Empty;

        //是否是温度曲线图
        //0为温湿度曲线图, 1为温度曲线图, 2为湿度曲线图
        private int curveShowType = 0;

        //曲线的颜色
        private static Color
            normal_color_T = Color.WhiteSmoke,
            normal_color_H = Color.Green,
            curve3_color = Color.SteelBlue, 
            curve4_color = Color.YellowGreen,
            curve5_color = Color.Purple, 
            curve6_color = Color.Brown, 
            curve7_color = Color.LightSalmon,
            curve8_color = Color.BlueViolet, 
            curve9_color = Color.Olive,
            curve10_color = Color.Khaki,
            specialEvent_color = Color.LimeGreen, 
            pause_color = Color.DarkGray,   //暂停
            alarmUp_color_T = Color.Red, 
            alarmDown_color_T = Color.DodgerBlue,
            alarmUp_color_H = Color.DarkRed,
            alarmDown_color_H = Color.DarkBlue,
            alarmLine_color = Color.Red,
            ErrorColor = Color.DarkGray;    //错误记录

        /// <summary>
        /// Reads and writes the same field as ChannelType. The value takes effect for scaling only
        /// when getGraph recomputes the axes; later drag or zoom calls keep the old scales.
        /// </summary>
        public int CurveShowType
        {
            get { return curveShowType; }
            set { curveShowType = value; }
        }
        /// <summary>
        /// Replacing the dictionary here skips the index copy made in the constructor, so the new
        /// dictionary must also be keyed 0 to n-1.
        /// </summary>
        public Dictionary<int, RC.RCParameter> LogPar
        {
            get { return logPar; }
            set { logPar = value; }
        }

        /// <summary>
        /// Filled by immediateData and cleared at the start of each of its calls.
        /// </summary>
        public string ImmediateTem
        {
            get { return immediateTem; }
            set { immediateTem = value; }
        }

        public string ImmediateTime
        {
            get { return immediateTime; }
            set { immediateTime = value; }
        }

        public string ImmediateNum
        {
            get { return immediateNum; }
            set { immediateNum = value; }
        }

        //1为温度, 2为湿度, 0为全部
        public int ChannelType
        {
            // Another name for curveShowType. Setting it changes the same display mode as
            // CurveShowType.
            get { return curveShowType; }
            set { curveShowType = value; }
        }

        //0为着时间为横轴, 1为这ID为横轴
        int xAxisStyle = 0;
        /// <summary>
        /// The draw and hover code read this at once. The axis ranges for the new style are only
        /// worked out by getCruveParamete, which runs from getGraph. Call getGraph after changing
        /// it, before any move or zoom.
        /// </summary>
        public int XAxisStyle
        {
            get { return xAxisStyle; }
            set { xAxisStyle = value; }
        }

        /// <summary>
        /// The time placed at the horizontal centre of the bitmap. Every x position is worked out
        /// as an offset in seconds from this instant, and dragging moves it.
        /// </summary>
        private DateTime xAxis_centre_Time;//X坐标的中间对应的时间值
        private int xAxis_centre_ID;    //X坐标的中间对应的ID值
        /// <summary>
        /// The number of interval steps across the data: in time mode, span in seconds divided by
        /// the smallest interval; in ID mode, the largest row count. The x-axis label loops walk
        /// indices 0 to this value minus 1.
        /// </summary>
        private int x_record_count;    //X坐标的记录总数

        private DateTime xAxis_Time_Min;   //X坐标的最小时间
        private DateTime xAxis_Time_Max;   //X坐标的最大时间
        private int xAxis_ID_Min;          //X坐标的最小ID
        private int xAxis_ID_Max;          //X坐标的最大ID
        /// <summary>
        /// The smallest logging interval over all channels. In time mode it is both the label grid
        /// step and the limit that stops zooming in.
        /// </summary>
        private int xAxis_Interval_Min;    //最小记录间隔

        /// <summary>
        /// The temperature extremes that set the vertical scale. The StatisticalMaxT and
        /// StatisticalMinT properties read and write these fields too, so getGraph overwrites any
        /// value set through them.
        /// </summary>
        private float y_MaxV_T;            //最高值      
        private float y_MaxV_H;            //最高值
        private float y_MinV_T;            //最低值          
        private float y_MinV_H;            //最低值

        //初始的坐标参数
        private DateTime original_X_Middle_Time;
        private int original_X_Middle_ID;
        private float original_Y_Middle;
        private float original_X_Interval;
        private float original_Y_Interval;

        //温度统计
        public float StatisticalMaxT    //温度统计最大值
        {
            // Writes the same field getCruveParamete uses for the vertical scale. The next
            // getGraph replaces it.
            set { y_MaxV_T = value; }
            get { return y_MaxV_T; }
        }
        public float StatisticalMinT    //温度统计最小值
        {
            set { y_MinV_T = value; }
            get { return y_MinV_T; }
        }
        /// <summary>
        /// Holds the sum divided by the count of valid temperatures over all channels, computed
        /// only in temperature mode.
        /// </summary>
        public float StatisticalAverageV     //温湿度统计平均值
        {
            set { statisticalAverageT = value; }
            get { return statisticalAverageT; }
        }
        public DateTime StatisticalMaxTimeT   //温湿度最大值对应的时间
        {
            set { statisticalMaxTimeT = value; }
            get { return statisticalMaxTimeT; }
        }
        public DateTime StatisticalMinTimeT   //温湿度最小值对应的时间
        {
            set { statisticalMinTimeT = value; }
            get { return statisticalMinTimeT; }
        }

        public string StatisticalMaxSerialT   //温湿度最大值对应的时间的序列号
        {
            set { statisticalMaxSerialT = value; }
            get { return statisticalMaxSerialT; }
        }
        public string StatisticalMinSerialT   //温湿度最小值对应的时间的序列号
        {
            set { statisticalMinSerialT = value; }
            get { return statisticalMinSerialT; }
        }
        /// <summary>
        /// Par must hold keys 0 to Count-1. Each is copied by index, so any gap throws
        /// KeyNotFoundException. An empty Par fails when limitTem reads entry 0, because the
        /// constructor does not catch it.
        /// </summary>
        public Curve(PictureBox Pic, Dictionary<int, RC.RCParameter> Par, int channelT, string dType, string tType,int XStyle)
        {
            // Clears the default dictionary made by the field initialiser, so only the copied
            // channels remain.
            logPar.Clear();
            dateFormat = dType;
            timeFormat = tType;
            pictureForm = Pic;
            xAxisStyle = XStyle;
            curveShowType = channelT;

            // Copies entries one by one, so later changes to Par's membership do not reach this
            // instance. The RCParameter objects themselves are shared.
            for (int i = 0; i < Par.Count; i++)
            {
                logPar.Add(i, Par[i]);
            }
            // The valid temperature range comes only from the first channel's unit and probe mode,
            // and is then used for every channel.
            limitTem(logPar[0].TemType, logPar[0].ProbeModeTText, ref MaxT, ref MinT);
        }

        /// <summary>
        /// The entry point that must run first. It computes all axis ranges and scales, then draws.
        /// The move and zoom methods only change the fields set here, then redraw.
        /// </summary>
        public Bitmap getGraph(bool[] allowDrawC, bool diplaySpecialEvent)
        {
            drawSpecialEvent = diplaySpecialEvent;
            // Recomputes the scale from the data, so any earlier drag or zoom is discarded.
            getCruveParamete(1, xAxisStyle);
            drawGraph(allowDrawC, xAxisStyle);      
            return bmp_Frame;
        }

        /// <summary>
        /// Pans the view by the mouse movement. Any exception, including one before the redraw,
        /// returns the previous frame unchanged.
        /// </summary>
        public Bitmap curveMove(int X, bool[] allowDrawC, Point point_change)
        {
            try
            {
                if (xAxisStyle == 0)
                {
                    // Drag distance as a share of the control width times the XWidth axis units, each
                    // x_invertal seconds, as the curve is drawn. Example: width 800, drag 80 px,
                    // XWidth 100, x_invertal 36 gives 10% × 100 × 36 = 360 s shift.
                    xAxis_centre_Time = xAxis_centre_Time.AddSeconds((int)((float)point_change.X / (float)pictureForm.Width * XWidth * x_invertal));
                }
                else
                {
                    // The same proportion applied to IDs. The cast to int drops fractional ID
                    // shifts, so a very small drag at a fine zoom moves nothing.
                    xAxis_centre_ID += (int)((float)point_change.X / (float)pictureForm.Width * XWidth * x_invertal);
                }
                // A vertical move as a share of the control height, times the 100 percent units,
                // times the value per unit. Example: height 400, 40-pixel move, y_Interval_T 0.25
                // gives 10% × 100 × 0.25 = 2.5 degrees. Humidity shifts in the same proportion
                // with its own scale.
                middle_Y_T -= (float)point_change.Y / (float)pictureForm.Height * 100.0F * y_Interval_T;
                middle_Y_H -= (float)point_change.Y / (float)pictureForm.Height * 100.0F * y_Interval_H;
                drawGraph(allowDrawC, xAxisStyle);
                // The frame is new after drawGraph. The caller should take this return value, not
                // keep the earlier bitmap.
                return bmp_Frame;
            }
            catch (Exception)
            {
                return bmp_Frame;
            }
        }

        /// <summary>
        /// Zooms the horizontal axis in by 1.5 per call and leaves the vertical scale alone.
        /// </summary>
        public Bitmap curveXStretch(int X, bool[] allowDrawC)
        {
            try
            {
                // Stops once 100 horizontal units would cover fewer than 3 smallest intervals.
                // Example: 60-second interval, x_invertal 1.7 gives 170 < 180, so the view stays
                // as it is.
                if (x_invertal * 100 < (3 * xAxis_Interval_Min))
                {
                    return bmp_Frame;
                }
                x_invertal = x_invertal / 1.5f;
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;
            }
            catch (Exception)
            {
                return bmp_Frame;
            }
        }

        /// <summary>
        /// Zooms the horizontal axis out by 1.5 per call and leaves the vertical scale alone.
        /// </summary>
        public Bitmap curveXCompress(int X, bool[] allowDrawC)
        {
            try
            {
                if (xAxisStyle == 0)
                {
                    // DateDiff in seconds over the full data span. Example: a 3600-second span
                    // stops compressing once x_invertal × 20 passes 3600, that is once x_invertal
                    // exceeds 180.
                    if (x_invertal * 20 > Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, xAxis_Time_Min, xAxis_Time_Max)) //如果压缩超过一个屏幕显示的时间则返回
                    {
                        return bmp_Frame;
                    }
                }
                else
                {
                    // The ID-mode limit, using the ID range in place of the time span.
                    if (x_invertal * 20 > (xAxis_ID_Max - xAxis_ID_Min))     //如果压缩超过一个屏幕显示的时间则返回
                    {
                        return bmp_Frame;
                    }
                }
                // Because each step multiplies by 1.5, the last allowed step can carry x_invertal
                // past the limit tested above.
                x_invertal = x_invertal * 1.5f;
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;
            }
            catch (Exception)
            {
                return bmp_Frame;
            }
        }

        /// <summary>
        /// Zooms both axes in by 1.5 together. Only the temperature scale shrinks, so in humidity
        /// mode the vertical view does not change.
        /// </summary>
        public Bitmap curveLargen(int X, bool[] allowDrawC)
        {
            try
            {
                // The visible band is 80 units tall, so this stops once it would show less than 2
                // degrees. Example: 0.03 × 80 = 2.4 passes, then 0.02 × 80 = 1.6 would be refused
                // next time.
                if (y_Interval_T * 80 < 2f * 1) //温度最大温度和最小温度相差小于2则返回
                {
                    return bmp_Frame;
                }
                if (xAxisStyle == 0)
                {
                    // Stops once 100 horizontal units would be less than one smallest interval.
                    // The time and ID branches run the same test.
                    if (x_invertal * 100 < (xAxis_Interval_Min))    //最大放画曲线值为100个，放大的时间倍率应小于存储的最小时间间隔
                    {
                        return bmp_Frame;
                    }
                }
                else
                {
                    if (x_invertal * 100 < (xAxis_Interval_Min)) //最大放画曲线值为100个，放大的时间倍率应小于存储的最小时间间隔
                    {
                        return bmp_Frame;
                    }
                }
                x_invertal = x_invertal / 1.5f;
                // Only the temperature scale changes; y_Interval_H keeps its value.
                y_Interval_T = y_Interval_T / 1.5f;
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;
            }
            catch (Exception)
            {
                return bmp_Frame;
            }
        }

        /// <summary>
        /// Zooms both axes out by 1.5, with the same temperature-only vertical change as
        /// curveLargen.
        /// </summary>
        public Bitmap curveDiminish(int X, bool[] allowDrawC)
        {
            try
            {
                // Refuses to widen the visible temperature band beyond 110 degrees (80 units ×
                // y_Interval_T, truncated).
                if (Math.Truncate(y_Interval_T * 80) > 110) //温度最大温度和最小温度相差大于110则返回
                {
                    return bmp_Frame;
                }
                if (xAxisStyle == 0)
                {
                    // The same full-span limit as curveXCompress, so both axes stop together when
                    // the time axis would exceed the data.
                    if (x_invertal * 20 > Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, xAxis_Time_Min, xAxis_Time_Max))
                    {
                        return bmp_Frame;
                    }
                }
                else
                {
                    if (x_invertal * 20 > (xAxis_ID_Max - xAxis_ID_Min))
                    {
                        return bmp_Frame;
                    }
                }
                x_invertal = x_invertal * 1.5f;
                // Only the temperature scale grows here; humidity keeps its scale.
                y_Interval_T = y_Interval_T * 1.5f;
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;
            }
            catch (Exception)
            {
                return bmp_Frame;
            }
        }

        //画出曲线图的的框架和曲线图
        //allowDrawC用于判断需要画的通道
        private void drawGraph(bool[] allowDrawC, int xStyle)
        {
            // Sets the shared error pen to dotted before any drawCurve call uses it.
            ErrorPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Two bitmaps are needed. Curves are drawn on their own image so they can be cropped
            // to the plot box when copied; otherwise segments far outside the view would run over
            // the axes and labels.
            bmp_Curve = new System.Drawing.Bitmap(pictureForm.Width, pictureForm.Height);  //曲线图形的Bitmap（需与框架图形的Bitmap分开）
            bmp_Frame = new System.Drawing.Bitmap(pictureForm.Width, pictureForm.Height);

            graph_Curve = Graphics.FromImage(bmp_Curve);    //将画板设置在内存Bitmap上，曲线数据均画在该对象上
            graph_Frame = Graphics.FromImage(bmp_Frame);

            graph_Frame.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graph_Curve.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Only the frame gets the background colour, so the frame's black shows through
            // wherever no curve pixel was drawn.
            graph_Frame.Clear(frameColor);

            //如果没有曲线，则返回空的框
            try
            {
                // The non-short-circuit | evaluates Rows.Count even when RecordDT is null. That
                // throws, and the catch below returns. A missing key 0 throws in the same way, so
                // the caller gets an empty black frame.
                if (logPar[0].RecordDT == null | logPar[0].RecordDT.Rows.Count == 0)
                    return;
            }
            catch (Exception)
            {
                return;
            }

            //画框架
            drawFrame(xStyle);

            //画曲线
            try
            {
                // A single channel gets the full scheme: separate temperature and humidity
                // colours, plus alarm-colour pens for readings beyond the limits.
                if (logPar.Count == 1)
                {
                    // Communal.export draws the channel even when its check box is off.
                    if (allowDrawC[0] || Communal.export)
                        //普通曲线颜色， 温度和湿度一样的线宽, 报警上限温度，温度报警下限，湿度报警上限，湿度报警下限
                        drawCurve(logPar[0], curveShowType, new Pen(normal_color_T, 1F), new Pen(normal_color_H, 1F), new Pen(alarmUp_color_T, 1f), new Pen(alarmDown_color_T, 1F), new Pen(alarmUp_color_H, 1f), new Pen(alarmDown_color_H, 1F), ErrorPen, xStyle);
                }
                else if (logPar.Count > 1)  //开通道数
                {
                    // With several channels, each one uses a single colour for normal and alarm
                    // segments alike. Only indices 0 to 9 have a case, so an eleventh channel is
                    // skipped. An allowDrawC shorter than the channel count throws into the catch
                    // below, and the curve image is then never copied.
                    for (int didao = 0; didao < logPar.Count; didao++)
                    {
                        switch (didao)
                        {
                            case 0:
                                if (allowDrawC[0] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(normal_color_T, 1F), new Pen(normal_color_T, 1F), new Pen(normal_color_T, 1f), new Pen(normal_color_T, 1F), new Pen(normal_color_T, 1f), new Pen(normal_color_T, 1F), ErrorPen, xStyle);
                                break;
                            case 1:
                                if (allowDrawC[1] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(normal_color_H, 1F), new Pen(normal_color_H, 1F), new Pen(normal_color_H, 1f), new Pen(normal_color_H, 1F), new Pen(normal_color_H, 1F), new Pen(normal_color_H, 1F), ErrorPen, xStyle);
                                break;
                            case 2:
                                if (allowDrawC[2] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(curve3_color, 1F), new Pen(curve3_color, 1F), new Pen(curve3_color, 1), new Pen(curve3_color, 1F), new Pen(curve3_color, 1), new Pen(curve3_color, 1F), ErrorPen, xStyle);
                                break;
                            case 3:
                                if (allowDrawC[3] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(curve4_color, 1F), new Pen(curve4_color, 1F), new Pen(curve4_color, 1), new Pen(curve4_color, 1F), new Pen(curve4_color, 1), new Pen(curve4_color, 1F), ErrorPen, xStyle);
                                break;
                            case 4:
                                if (allowDrawC[4] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(curve5_color, 1F), new Pen(curve5_color, 1F), new Pen(curve5_color, 1), new Pen(curve5_color, 1F), new Pen(curve5_color, 1), new Pen(curve5_color, 1F), ErrorPen, xStyle);
                                break;
                            case 5:
                                if (allowDrawC[5] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(curve6_color, 1F), new Pen(curve6_color, 1F), new Pen(curve6_color, 1), new Pen(curve6_color, 1F), new Pen(curve6_color, 1), new Pen(curve6_color, 1F), ErrorPen, xStyle);
                                break;
                            case 6:
                                if (allowDrawC[6] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(curve7_color, 1F), new Pen(curve7_color, 1F), new Pen(curve7_color, 1), new Pen(curve7_color, 1F), new Pen(curve7_color, 1), new Pen(curve7_color, 1F), ErrorPen, xStyle);
                                break;
                            case 7:
                                if (allowDrawC[7] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(curve8_color, 1F), new Pen(curve8_color, 1F), new Pen(curve8_color, 1), new Pen(curve8_color, 1F), new Pen(curve8_color, 1), new Pen(curve8_color, 1F), ErrorPen, xStyle);
                                break;
                            case 8:
                                if (allowDrawC[8] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(curve9_color, 1F), new Pen(curve9_color, 1F), new Pen(curve9_color, 1), new Pen(curve9_color, 1F), new Pen(curve9_color, 1), new Pen(curve9_color, 1F), ErrorPen, xStyle);
                                break;
                            case 9:
                                if (allowDrawC[9] || Communal.export)
                                    drawCurve(logPar[didao], curveShowType, new Pen(curve10_color, 1F), new Pen(curve10_color, 1F), new Pen(curve10_color, 1), new Pen(curve10_color, 1F), new Pen(curve10_color, 1), new Pen(curve10_color, 1F), ErrorPen, xStyle);
                                break;
                        }
                    }
                }
                // Source and destination rectangles are the same, so the copy is a crop with no
                // scaling. Example: 800×400 gives x 41, y 37, width 719, height 325, just inside
                // the white border lines.
                Rectangle  initialS = new Rectangle((int)(pictureForm.Width * 0.05 + 1), (int)(pictureForm.Height * 0.1 - 3), (int)(Math.Truncate(pictureForm.Width * 0.9)-1), (int)(Math.Truncate(pictureForm.Height * 0.8)+5));
                Rectangle used = new Rectangle((int)(pictureForm.Width * 0.05 + 1), (int)(pictureForm.Height * 0.1 - 3), (int)(Math.Truncate(pictureForm.Width * 0.9)-1)
                    ,            (int)(Math.Truncate(pictureForm.Height * 0.8)+5));
                // Pixels of the curve image that were never drawn copy onto the frame without
                // hiding it.
                graph_Frame.DrawImage(bmp_Curve, initialS, used, GraphicsUnit.Pixel);   //将曲线图画到框架上

            }
            catch (Exception)
            {
                return;
            }

        }
        //画曲线图的框架
        public void drawFrame(int XStyle)
        {
            try
            {
                //纵轴间隔
                float Y_Interval_DisplayValue = 0f;   //Y轴刻度间隔

                // The four white border lines enclose 5% to 95% of the width and 10% − 5 to 90% +
                // 5 of the height. That is a few pixels taller than the 80% band the values map
                // into.
                graph_Frame.DrawLine(System.Drawing.Pens.White, (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.1)-5,
                    (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.9)+5);
                graph_Frame.DrawLine(System.Drawing.Pens.White, (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.1)-5,
                    (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.1)-5);
                graph_Frame.DrawLine(System.Drawing.Pens.White, (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.9)+5,
                    (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.9)+5);
                graph_Frame.DrawLine(System.Drawing.Pens.White, (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.1)-5,
                    (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.9)+5);
                double TLY_Up = 0;       //左侧温度上限值
                double TLY_Down = 0;     //左侧温度下限值
                double stepHLY;
                double stepTLY;
                int YLRltName;
                float realY;
                // Humidity mode takes its tick spacing from the humidity scale; the other modes
                // use temperature.
                if (curveShowType == 2)
                {
                    realY = y_Interval_H;
                }
                else
                {
                    realY = y_Interval_T;
                }
                // The test reads y_Interval_T while the thresholds use realY. Tick spacing follows
                // the visible span realY × 80. Example: a span of 20 is above 10 but not above 40,
                // so ticks are 5 apart.
                if (y_Interval_T > 0.0f)
                {
                    if (realY * 80 > 80)
                    {
                        Y_Interval_DisplayValue = 20.0f;
                    }
                    else if (realY * 80 > 40)
                    {
                        Y_Interval_DisplayValue = 10.0f;
                    }
                    else if (realY * 80 > 10)
                    {
                        Y_Interval_DisplayValue = 5.0f;
                    }
                    else if (realY * 80 > 4)
                    {
                        Y_Interval_DisplayValue = 1f;
                    }
                    else
                    {
                        Y_Interval_DisplayValue = 0.5f;
                    }
                }

                // Sets the shared grid pen to dashed before any grid line is drawn.
                pen_xuxian.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                Font f = new Font("Arial", 8);                                   //画框架的文字的字体
                Pen p = new Pen(fontColor, 5);                         //画框架的文字使用的画笔
                // Right-to-left layout ends each label at the x given, so numbers right-align
                // against the axis. A "-" appended after an absolute value is shown on the left,
                // so -5 reads as "-5.0".
                StringFormat strFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);  //文字格式

                //画温度上限和下限 
                if (logPar.Count == 1)
                {
                    if (curveShowType == 0)
                    {
                        // Combined mode: the temperature title and swatch go on the left and the
                        // humidity title at 90% of the width. There is a three-dash error swatch
                        // but no alarm swatches, since drawGraph draws no alarm lines in this
                        // mode.
                        graph_Frame.DrawString(Language.LNG_Temperature + logPar[0].TemType, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 50), 3, strFormat);
                        graph_Frame.DrawLine(LineT, (int)(pictureForm.Width * 0.05) + 50, 10, (int)(pictureForm.Width * 0.05) + 60, 10);

                        graph_Frame.DrawString(Language.LNG_Humidity + logPar[0].HumType, f, p.Brush, (float)((int)(pictureForm.Width * 0.9)), 3, strFormat);

                        graph_Frame.DrawString(Language.LNG_Error, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 110), 3, strFormat);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 110, 10, (int)(pictureForm.Width * 0.05) + 112, 10);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 114, 10, (int)(pictureForm.Width * 0.05) + 116, 10);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 118, 10, (int)(pictureForm.Width * 0.05) + 120, 10);
                        graph_Frame.DrawLine(LineH, (int)(pictureForm.Width * 0.9) + 10, 10, (int)(pictureForm.Width * 0.9) + 20, 10);
                    }
                    else if (curveShowType == 1)
                    {
                        // Temperature mode legend: title, then "over" and "below" swatches in the
                        // temperature alarm colours, then the error swatch.
                        graph_Frame.DrawString(Language.LNG_Temperature + logPar[0].TemType, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 50), 3, strFormat);
                        graph_Frame.DrawLine(LineT, (int)(pictureForm.Width * 0.05) + 50, 10, (int)(pictureForm.Width * 0.05) + 60, 10);

                        //温度警告
                        graph_Frame.DrawString(Language.LNG_Over, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 130), 3, strFormat);
                        graph_Frame.DrawLine(new Pen(alarmUp_color_T, 6), (int)(pictureForm.Width * 0.05) + 130, 10, (int)(pictureForm.Width * 0.05) + 140, 10);
                        graph_Frame.DrawString(Language.LNG_below, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 210), 3, strFormat);
                        graph_Frame.DrawLine(new Pen(alarmDown_color_T, 6), (int)(pictureForm.Width * 0.05) + 210, 10, (int)(pictureForm.Width * 0.05) + 220, 10);

                        graph_Frame.DrawString(Language.LNG_Error, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 260), 3, strFormat);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 260, 10, (int)(pictureForm.Width * 0.05) + 262, 10);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 264, 10, (int)(pictureForm.Width * 0.05) + 266, 10);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 268, 10, (int)(pictureForm.Width * 0.05) + 270, 10);

                        // Dashed alarm lines and the shaded band for the temperature limits, drawn
                        // before the grid so the grid lines lie over the band.
                        drawLmitLine(
                            logPar[0],
                            logPar[0].UpLimitT,
                            logPar[0].DownLimitT,
                            middle_Y_T,
                            y_Interval_T,
                            pen_AlarmLineUP,
                            pen_AlarmLineDown,
                            Y_Interval_DisplayValue
                            );
                    }
                    else
                    {
                        // Humidity mode legend, in the same layout as the temperature one but with
                        // the humidity alarm colours.
                        graph_Frame.DrawString(Language.LNG_Humidity + logPar[0].HumType, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 50), 3, strFormat);
                        graph_Frame.DrawLine(LineH, (int)(pictureForm.Width * 0.05) + 50, 10, (int)(pictureForm.Width * 0.05) + 60, 10);

                        //湿度警告
                        graph_Frame.DrawString(Language.LNG_Over, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 130), 3, strFormat);
                        graph_Frame.DrawLine(new Pen(alarmUp_color_H, 6), (int)(pictureForm.Width * 0.05) + 130, 10, (int)(pictureForm.Width * 0.05) + 140, 10);
                        graph_Frame.DrawString(Language.LNG_below, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 210), 3, strFormat);
                        graph_Frame.DrawLine(new Pen(alarmDown_color_H, 6), (int)(pictureForm.Width * 0.05) + 210, 10, (int)(pictureForm.Width * 0.05) + 220, 10);

                        graph_Frame.DrawString(Language.LNG_Error, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 260), 3, strFormat);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 260, 10, (int)(pictureForm.Width * 0.05) + 262, 10);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 264, 10, (int)(pictureForm.Width * 0.05) + 266, 10);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), (int)(pictureForm.Width * 0.05) + 268, 10, (int)(pictureForm.Width * 0.05) + 270, 10);

                        // The same alarm drawing, using the humidity limits and the humidity
                        // scale.
                        drawLmitLine(
                            logPar[0],
                            logPar[0].UpLimitH,
                            logPar[0].DownLimitH,
                            middle_Y_H,
                            y_Interval_H,
                            pen_AlarmLineUP,
                            pen_AlarmLineDown,
                            Y_Interval_DisplayValue
                            );
                    }
                }
                else
                {
                    if (curveShowType == 2)
                    {
                        graph_Frame.DrawString(Language.LNG_Humidity + logPar[0].HumType, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 50), 3, strFormat);
                    }
                    else
                    {
                        graph_Frame.DrawString(Language.LNG_Temperature + logPar[0].TemType, f, p.Brush, (float)((int)(pictureForm.Width * 0.05) + 50), 3, strFormat);
                    }
                }
                // Combined mode: evenly spaced grid lines whose labels are worked out, not
                // rounded. Temperature labels go on the left and humidity labels on the right.
                if (curveShowType == 0)
                {
                    // The band height, 80 units, divided into 7 steps. Example: middle 20,
                    // y_Interval_T 0.25 gives 20 / 7 ≈ 2.857. The first line is labelled 30 −
                    // 2.857 ≈ 27.1, at 0.8 × 400 / 7 + 40 ≈ 85 pixels on a 400-pixel image. This
                    // matches the curve mapping for 27.1.
                    stepTLY = (middle_Y_T + 40 * y_Interval_T - (middle_Y_T - 40 * y_Interval_T)) / 7;
                    stepHLY = (middle_Y_H + 40 * y_Interval_H - (middle_Y_H - 40 * y_Interval_H)) / 7;
                    for (int i = 1; i <= Y_SeparateNumbre_TRH; i++)
                    {
                        // Each grid line has a dashed line across the plot box plus short black
                        // ticks outside the left and right borders.
                        graph_Frame.DrawLine(pen_xuxian, (int)(pictureForm.Width * 0.05), (int)((float)(this.pictureForm.Height) * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i + (float)this.pictureForm.Height * 0.1), (int)((float)(pictureForm.Width) * 0.95), (int)((float)this.pictureForm.Height * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i + (float)this.pictureForm.Height * 0.1));
                        graph_Frame.DrawLine(System.Drawing.Pens.Black, (int)((float)(this.pictureForm.Width) * 0.04), (int)(((float)(this.pictureForm.Height) * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i) + ((float)this.pictureForm.Height) * 0.1), (int)(((float)(this.pictureForm.Width) * 0.05)), (int)(((float)(this.pictureForm.Height) * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i) + ((float)this.pictureForm.Height) * 0.1));
                        graph_Frame.DrawLine(System.Drawing.Pens.Black, (int)(((float)(this.pictureForm.Width) * 0.95)), (int)((((float)(this.pictureForm.Height) * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i) + ((float)this.pictureForm.Height) * 0.1)), (int)((((float)(this.pictureForm.Width) * 0.96))), (int)((((float)(this.pictureForm.Height) * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i) + ((float)this.pictureForm.Height) * 0.1)));
                        // Despite their names, TLY_Up is the temperature label and TLY_Down the
                        // humidity label for this grid line, each counted down from the band top.
                        TLY_Up = (middle_Y_T + 40 * y_Interval_T) - (stepTLY) * i;
                        TLY_Down = (middle_Y_H + 40 * y_Interval_H) - (stepHLY) * i;
                        // A negative value is printed as its absolute value with a trailing "-",
                        // which right-to-left layout shows before the digits.
                        if (TLY_Up < 0)
                        {
                            string T_up_str = Math.Abs(TLY_Up).ToString("0.0") + "-";
                            graph_Frame.DrawString(T_up_str, f, p.Brush, (float)((int)(this.pictureForm.Width * 0.04)), (float)((int)(this.pictureForm.Height * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i + this.pictureForm.Height * 0.1) - 5), strFormat);
                        }
                        else
                        {
                            graph_Frame.DrawString(TLY_Up.ToString("0.0"), f, p.Brush, (float)((int)(this.pictureForm.Width * 0.04)), (float)((int)(this.pictureForm.Height * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i + this.pictureForm.Height * 0.1) - 5), strFormat);
                        }
                        if (TLY_Down < 0)
                        {
                            string T_up_str = Math.Abs(TLY_Down).ToString("0.0") + "-";
                            graph_Frame.DrawString(T_up_str, f, p.Brush, (float)((int)(this.pictureForm.Width * 0.99)), (float)((int)(this.pictureForm.Height * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i + this.pictureForm.Height * 0.1) - 5), strFormat);
                        }
                        else
                        {
                            graph_Frame.DrawString(TLY_Down.ToString("0.0"), f, p.Brush, (float)((int)(this.pictureForm.Width * 0.99)), (float)((int)(this.pictureForm.Height * 0.8 / ((float)Y_SeparateNumbre_TRH + 1) * i + this.pictureForm.Height * 0.1) - 5), strFormat);
                        }
                    }
                }
                else if(curveShowType == 1)
                {
                    //左侧纵坐标
                        //上部分
                        TLY_Up = (float)(Math.Truncate((10 * (middle_Y_T - 40 * y_Interval_T)) / (10 * Y_Interval_DisplayValue)) * Y_Interval_DisplayValue);

                        // Walks upward by the tick spacing until it passes the band top. A spacing
                        // of zero would never advance, which is why the spacing cascade always
                        // picks a positive value when the scale is positive.
                        while (TLY_Up <= middle_Y_T + 40f * y_Interval_T)
                        {
                            // The same value-to-pixel mapping as the curves, so each tick lines up
                            // with the data.
                            YLRltName = (int)((50 + ((float)(middle_Y_T - TLY_Up) / y_Interval_T)) * bmp_Frame.Height / 100);

                            // Skips values below the band bottom; truncation can start there for
                            // positive values.
                            if (TLY_Up >= middle_Y_T - 40 * y_Interval_T)
                            {
                                if (TLY_Up <= middle_Y_T + 40 * y_Interval_T)  //画虚线
                                {
                                    graph_Frame.DrawLine(pen_xuxian, (int)(pictureForm.Width * 0.05), YLRltName, (int)(pictureForm.Width * 0.95), YLRltName);
                                    graph_Frame.DrawLine(System.Drawing.Pens.Black, (int)(pictureForm.Width * 0.04), YLRltName, (int)(pictureForm.Width * 0.05), YLRltName);
                                }
                                if (TLY_Up >= 0)
                                {
                                    graph_Frame.DrawString(TLY_Up.ToString("0.0"), f, p.Brush, (float)((int)(pictureForm.Width * 0.04)), (float)(YLRltName - 5), strFormat);
                                }
                                else
                                {
                                    graph_Frame.DrawString(Math.Abs(TLY_Up).ToString("0.0") + "-", f, p.Brush, (float)((int)(pictureForm.Width * 0.04)), (float)(YLRltName - 5), strFormat);
                                }
                            }
                            TLY_Up += Y_Interval_DisplayValue;
                        }
                }
                else if (curveShowType == 2)
                {
                    // Humidity ticks, built the same way as the temperature ones but from the
                    // humidity middle and scale.
                    TLY_Down = (float)(Math.Truncate((10 * (middle_Y_H - 40 * y_Interval_H)) / (10 * Y_Interval_DisplayValue)) * Y_Interval_DisplayValue);

                    while (TLY_Down <= middle_Y_H + 40f * y_Interval_H)
                    {
                        YLRltName = (int)((50 + ((float)(middle_Y_H - TLY_Down) / y_Interval_H)) * bmp_Frame.Height / 100);

                        if (TLY_Down >= middle_Y_H - 40 * y_Interval_H)
                        {
                            if (TLY_Down <= middle_Y_H + 40 * y_Interval_H)  //画虚线
                            {
                                graph_Frame.DrawLine(pen_xuxian, (int)(pictureForm.Width * 0.05), YLRltName, (int)(pictureForm.Width * 0.95), YLRltName);
                                graph_Frame.DrawLine(System.Drawing.Pens.Black, (int)(pictureForm.Width * 0.04), YLRltName, (int)(pictureForm.Width * 0.05), YLRltName);
                            }
                            if (TLY_Down >= 0)
                            {
                                graph_Frame.DrawString(TLY_Down.ToString("0.0"), f, p.Brush, (float)((int)(pictureForm.Width * 0.04)), (float)(YLRltName - 5), strFormat);
                            }
                            else
                            {
                                graph_Frame.DrawString(Math.Abs(TLY_Down).ToString("0.0") + "-", f, p.Brush, (float)((int)(pictureForm.Width * 0.04)), (float)(YLRltName - 5), strFormat);
                            }
                        }
                        TLY_Down += Y_Interval_DisplayValue;
                    }
                }

                DateTime ten_PointT, target_Point_T;     //暴露出坐标的时间起点和当前坐标的时间 
                int XRltNameStep;
                int tablet1, tablet2, tablet3, last, XLrtName;

                if (XStyle == 0)        //以时间为横轴
                {
                    // The plot box spans XScaleValue units, so these are the times at its left and
                    // right edges.
                    ten_PointT = xAxis_centre_Time.AddSeconds(-(int)(XScaleValue * x_invertal) / 2);
                    target_Point_T = xAxis_centre_Time.AddSeconds((int)(XScaleValue * x_invertal) / 2);

                    graph_Frame.DrawString(Language.LNG_Time, f, p.Brush, (int)(pictureForm.Width * 0.95) + 40, (int)(pictureForm.Height * 0.9), strFormat);

                    tablet1 = 0;
                    tablet2 = 0;
                    // tablet1 counts grid instants (first time + i × interval) inside the visible
                    // window. tablet2 ends as the last index at or before the centre time.
                    for (int i = 0; i < x_record_count; i++)
                    {
                        if (xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min) >= ten_PointT &
                            xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min) <= target_Point_T)
                        {
                            tablet1++;
                        }
                        if (xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min) <= xAxis_centre_Time)
                        { tablet2 = i; }
                    }
                    XRltNameStep = 0;
                    // Aims for about ten labels across the view. Example: 45 visible instants
                    // gives a step of 4; fewer than 11 gives step 1.
                    if (tablet1 > 10)
                    {
                        XRltNameStep = tablet1 / 10;
                    }
                    else
                    { XRltNameStep = 1; }

                    last = 0;
                    // Starting at tablet2 modulo the step puts a label on the instant nearest the
                    // centre, so labels stay anchored as the view pans.
                    for (int i = tablet2 % XRltNameStep; i < x_record_count; i += XRltNameStep)
                    {
                        // The same time-to-pixel formula as drawCurve, so each tick marks a grid
                        // instant exactly.
                        tablet3 = (int)((XWidth / 2 + Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, xAxis_centre_Time, xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min)) / x_invertal) * pictureForm.Width / XWidth);
                        if (tablet3 >= System.Math.Truncate(pictureForm.Width * 0.05) &
                            tablet3 <= (int)(pictureForm.Width * 0.95))
                        {
                            // Keeps labels at least 60 pixels apart; last == 0 lets the first one
                            // in.
                            if (tablet3 - last > 60 | last == 0)
                            {
                                last = tablet3;
                                // Strict bounds drop a label that sits exactly on the border.
                                if (tablet3 > pictureForm.Width * 0.05 & tablet3 < System.Math.Truncate(pictureForm.Width * 0.95))
                                {
                                    graph_Frame.DrawLine(System.Drawing.Pens.Black, tablet3, (int)(pictureForm.Height * 0.9) +5, tablet3, (int)(pictureForm.Height * 0.905)+5);
                                    // Each time label has two lines, date then time, shifted 30
                                    // pixels left to centre them roughly under the tick.
                                    graph_Frame.DrawString(xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min).ToString(dateFormat), f, p.Brush, (float)(tablet3 - 30), (int)(pictureForm.Height * 0.91)+2, new StringFormat(StringFormatFlags.DisplayFormatControl));
                                    graph_Frame.DrawString(xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min).ToString(timeFormat), f, p.Brush, (float)(tablet3 - 30), (int)(pictureForm.Height * 0.94) + 2, new StringFormat(StringFormatFlags.DisplayFormatControl));

                                }
                            }
                        }
                    }
                }
                else if (XStyle == 1)   //以ID为横轴
                {
                    // Here XRltNameStep holds the upper ID bound of the window, not a step; the
                    // step goes into XRltNameStep1 below.
                    XLrtName = Convert.ToInt32(this.xAxis_centre_ID - XScaleValue * x_invertal / 2f);
                    XRltNameStep = Convert.ToInt32(this.xAxis_centre_ID + XScaleValue * x_invertal / 2f);
                    graph_Frame.DrawString(Language.LNG_HeaderTextID, f, p.Brush, (int)(pictureForm.Width * 0.95) + 40, (int)(pictureForm.Height * 0.9), strFormat);

                    tablet1 = 0;
                    tablet2 = 0;
                    for (int i = 0; i < x_record_count; i++)
                    {
                        if (xAxis_ID_Min + i * xAxis_Interval_Min >= XLrtName &
                            xAxis_ID_Min + i * xAxis_Interval_Min <= XRltNameStep)
                        {
                            tablet1++;
                        }
                        if (xAxis_ID_Min + i * xAxis_Interval_Min <= xAxis_centre_ID) 
                        { tablet2 = i; }
                    }
                    // About ten ID labels per view, with the same step rule as the time axis.
                    int XRltNameStep1 = 0;
                    if (tablet1 > 10)
                    {
                        XRltNameStep1 = tablet1 / 10;
                    }
                    else
                    { XRltNameStep1 = 1; }

                    last = 0;
                    for (int i = tablet2 % XRltNameStep1; i < x_record_count; i += XRltNameStep1)
                    {
                        // The same ID-to-pixel formula as drawCurve.
                        tablet3 = (int)((XWidth / 2 + (xAxis_ID_Min + i * xAxis_Interval_Min - xAxis_centre_ID) / x_invertal) * pictureForm.Width / XWidth);
                        if (tablet3 >= System.Math.Truncate(pictureForm.Width * 0.05) &
                            tablet3 <= (int)(pictureForm.Width * 0.95))
                        {
                            if (tablet3 - last > 60 | last == 0)
                            {
                                last = tablet3;
                                if (tablet3 > pictureForm.Width * 0.05 & tablet3 < System.Math.Truncate(pictureForm.Width * 0.95))
                                {
                                    graph_Frame.DrawLine(System.Drawing.Pens.Black, tablet3, (int)(pictureForm.Height * 0.9) + 5, tablet3, (int)(pictureForm.Height * 0.905) + 5);
                                    // Moves the label left by an amount that grows with the number
                                    // of digits, to centre it on the tick.
                                    int locationID = xAxisValue(Convert.ToInt32(xAxis_ID_Min + i * xAxis_Interval_Min), tablet3);
                                    graph_Frame.DrawString(Convert.ToInt32(xAxis_ID_Min + i * xAxis_Interval_Min).ToString(), f, p.Brush, (float)(locationID), (int)(pictureForm.Height * 0.91) + 2, new StringFormat(StringFormatFlags.DisplayFormatControl));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Returns oldAxis shifted left by a fixed amount per digit band: 17 for 10000 and up, 12
        /// for 1000 and up, 7 for 100 and up, otherwise 5. Example: ID 250 at x 300 gives 293.
        /// </summary>
        private int xAxisValue(int ID, int oldAxis)
        {
            try
            {
                int newAxis;
                if (ID >= 10000)
                {
                    newAxis = oldAxis - 17;
                }
                else if (ID >= 1000)
                {
                    newAxis = oldAxis - 12;
                }
                else if (ID >= 100)
                {
                    newAxis = oldAxis - 7;
                }
                else if (ID >= 10)
                {
                    newAxis = oldAxis - 5;
                }
                else
                {
                    newAxis = oldAxis - 5;
                }
                return newAxis;
                }
            catch (Exception)
            {
                return oldAxis;
            }
        }
        //画出曲线图，参数为记录的温湿度值，通道类型
        public void drawCurve(RCParameter recordPar, int channelT, //0为温湿度同时，1为温度，2为湿度
            Pen p_normalT, Pen p_normalH, Pen p_alarmTUp, Pen p_alarmTDown, Pen p_alarmHUp, Pen p_alarmHDown, Pen p_wrong, int xStyle)
        {
            //记录的前一个值
            Point p1;
            p1 = new Point();

            //记录的当前值
            Point p2;
            p2 = new Point();

            Point p1_H;
            Point p2_H;
            p1_H = new Point();
            p2_H = new Point();

            // Marks from earlier parts of the record are counted first, so numbering carries on
            // from there.
            markNumber = recordPar.MarkRecord.Count - recordPar.MarkCount;

            DataTable dt = recordPar.RecordDT;

            // p1Error and p2Error are the start and held end of a temperature error run; p3Error
            // and p4Error are the same for humidity. The counters give the number of rows in the
            // current run.
            Point p1Error = new Point(0, 0);
            Point p2Error = new Point(0, 0);
            Point p3Error = new Point(0, 0);
            Point p4Error = new Point(0, 0);
            int errorCount = 0;
            int errorCount_H = 0;
            try
            {
                //是第一个点,获取第一个点的X,Y坐标
                if (channelT == 0)
                {
                    // The start point is row 0's position, or the first valid value if row 0 is
                    // invalid. The first loop pass then draws from it to row 0.
                    p1 = firstPointValue(MaxT, MinT, dt, "Temp", middle_Y_T, y_Interval_T); //获取第一个点的坐标位置
                    // If row 0 is invalid, an error run begins at the start point.
                    if (Convert.ToSingle(dt.Rows[0]["Temp"]) > MaxT | Convert.ToSingle(dt.Rows[0]["Temp"]) < MinT | (bool)dt.Rows[0]["Pause"])
                    {
                        p1Error = p1;
                        errorCount++;
                    }

                    p1_H = firstPointValue(MaxH, MinH, dt, "Hum", middle_Y_H, y_Interval_H);
                    if (Convert.ToSingle(dt.Rows[0]["Hum"]) > MaxH | Convert.ToSingle(dt.Rows[0]["Hum"]) < MinH | (bool)dt.Rows[0]["Pause"])
                    {
                        p3Error = p1_H;
                        errorCount_H++;
                    }
                }
                else if (channelT == 1)
                {
                    p1 = firstPointValue(MaxT, MinT, dt, "Temp", middle_Y_T, y_Interval_T); //获取第一个点的坐标位置
                    if (Convert.ToSingle(dt.Rows[0]["Temp"]) > MaxT | Convert.ToSingle(dt.Rows[0]["Temp"]) < MinT | (bool)dt.Rows[0]["Pause"])
                    {
                        p1Error = p1;
                        errorCount++;
                    }
                }
                else if (channelT == 2)
                {
                    p1_H = firstPointValue(MaxH, MinH, dt, "Hum", middle_Y_H, y_Interval_H);
                    if (Convert.ToSingle(dt.Rows[0]["Hum"]) > MaxH | Convert.ToSingle(dt.Rows[0]["Hum"]) < MinH | (bool)dt.Rows[0]["Pause"])
                    {
                        p3Error = p1_H;
                        errorCount_H++;
                    }
                }
            }
            catch (Exception)
            {
                // If reading row 0 fails, both traces start at the bottom-left corner of the plot
                // box.
                p1.X = (int)(bmp_Curve.Width * 0.05);
                p1.Y = (int)(0.9 * bmp_Curve.Height);
                p1_H.X = p1.X;
                p1_H.Y = p1.Y;
            }
            // Each pass draws from p1 to p2, then p2 becomes p1 at the loop end, even if the pass
            // threw.
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                if (xStyle == 0)
                {
                    //每一行的数据点的 X 坐标值

                      p2.X = (int)((XWidth / 2 + Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, xAxis_centre_Time, ((DateTime)dt.Rows[i]["Time"])) / x_invertal) * bmp_Curve.Width / XWidth);
                }
                else
                {
                    // ID mode uses the row's Id value in place of the time offset.
                    p2.X = (int)((XWidth / 2 + ((Int32)dt.Rows[i]["Id"] - xAxis_centre_ID)  / x_invertal) * bmp_Curve.Width / XWidth);
                }
                p2_H.X = p2.X;
                //每一行的数据点的 Y 坐标值
                try
                {
                    // The (float) unboxing needs the column to hold Single values. Otherwise the
                    // pass throws, nothing is drawn for the row, and p2.Y keeps the previous row's
                    // value.
                    p2.Y = (int)((50 + (middle_Y_T - (float)dt.Rows[i]["Temp"]) / y_Interval_T) * bmp_Curve.Height / 100);
                    if (channelT == 0 | channelT == 2)
                    {
                        // A DBNull humidity leaves p2_H.Y at the previous row's height, so the
                        // humidity trace runs flat across the gap.
                        if (dt.Rows[i]["Hum"].GetType() != typeof(System.DBNull))
                        {
                            p2_H.Y = (int)((50 + (middle_Y_H - (float)dt.Rows[i]["Hum"]) / y_Interval_H) * bmp_Curve.Height / 100);
                        }
                    }
                    else
                    {
                        // In temperature-only mode the humidity points follow the temperature
                        // ones, so they are never stale.
                        p2_H.Y = p2.Y;
                    }

                    if (channelT == 0)//温湿度同时
                    {
                        // Combined mode passes the normal pen for the alarm pens too, so limits
                        // never change a segment's colour here.
                        drawPoint1toPoint2(recordPar, i, "Temp", MaxT, MinT, recordPar.UpLimitT[0], recordPar.DownLimitT[0], ref p1, ref p2, ref p1Error, ref p2Error, ref errorCount, p_normalT, p_normalT, p_normalT, p_wrong);
                        drawPoint1toPoint2(recordPar, i, "Hum", MaxH, MinH, recordPar.UpLimitH[0], recordPar.DownLimitH[0], ref p1_H, ref p2_H, ref p3Error, ref p4Error, ref errorCount_H, p_normalH, p_normalH, p_normalH, p_wrong);
                    }
                    else if (channelT == 1)//仅温度
                    {
                        drawPoint1toPoint2(recordPar, i, "Temp", MaxT, MinT, recordPar.UpLimitT[0], recordPar.DownLimitT[0], ref p1, ref p2, ref p1Error, ref p2Error, ref errorCount, p_normalT, p_alarmTUp, p_alarmTDown, p_wrong);
                    }
                    else if (channelT == 2)//仅湿度
                    {
                        drawPoint1toPoint2(recordPar, i, "Hum", MaxH, MinH, recordPar.UpLimitH[0], recordPar.DownLimitH[0], ref p1_H, ref p2_H, ref p3Error, ref p4Error, ref errorCount_H, p_normalH, p_alarmHUp, p_alarmHDown, p_wrong);
                    }
                    // Marks are drawn only when exactly one channel is loaded.
                    if (logPar.Count == 1)
                    {
                        if (drawSpecialEvent | Communal.export)
                        {
                            // An empty Mark cell is skipped before the (bool) unboxing, which
                            // would throw on DBNull.
                            if (!string.IsNullOrEmpty(dt.Rows[i]["Mark"].ToString()))
                            {
                                if ((bool)dt.Rows[i]["Mark"] == true)//有标记的记录
                                {
                                    markNumber++;
                                    // Only marks inside the plot box horizontally get a number and
                                    // lines.
                                    if (p2.X < pictureForm.Width * 0.95 & p2.X > pictureForm.Width * 0.05)
                                    {
                                        // The number goes on the frame in the 9%-wide slot for
                                        // this mark. The vertical line goes on the curve image, so
                                        // it is cropped. A connector runs from the number down to
                                        // the top of that line.
                                        graph_Frame.DrawString(markNumber.ToString(), new Font("Arial", 9, FontStyle.Bold), new Pen(specialEvent_color, 5).Brush, (int)(pictureForm.Width * 0.9 / 10 * markNumber), 15, new StringFormat(StringFormatFlags.DirectionRightToLeft));
                                        graph_Curve.DrawLine(new Pen(specialEvent_color, 1), p2.X, (int)(pictureForm.Height * 0.1)-5, p2.X, (int)(pictureForm.Height * 0.9) + 5);
                                        graph_Frame.DrawLine(new Pen(specialEvent_color, 1), (int)(pictureForm.Width * 0.9 / 10 * markNumber) - 5, 22, p2.X, (int)(pictureForm.Height * 0.1)-5);
                                    }
                                }
                            }
                        }
                    }
                    
                }
                catch (Exception)
                {
                }

                // Advances both traces even after a caught exception, so the next segment starts
                // from this row's point.
                p1.X = p2.X;
                p1.Y = p2.Y;
                p1_H.X = p2_H.X;
                p1_H.Y = p2_H.Y;
            }
        }

        //画第一个点到第二个点
        private void drawPoint1toPoint2(
            RCParameter par,
            int rowNumber, 
            string columnName, 
            float Max, 
            float Min, 
            float upLimit, 
            float downLimit, 
            ref Point Point1, 
            ref Point Point2, 
            ref Point errorStart, 
            ref Point errorStop, 
            ref int errorCount, 
            Pen penNormal, 
            Pen penUp, 
            Pen penDown, 
            Pen penError)
        {
            //当前点为错误点
            if (
                (float)par.RecordDT.Rows[rowNumber][columnName] > Max |
                (float)par.RecordDT.Rows[rowNumber][columnName] < Min |
                (bool)par.RecordDT.Rows[rowNumber]["Pause"])
            {
                // Holding Point2 at Point1's height makes the invalid stretch a flat line. Because
                // Point2 is passed by reference, the caller's next start point stays at that
                // height too.
                Point2.Y = Point1.Y;
                errorStop = Point2;
                errorCount++;
                // An error run reaching the last row has no valid row after it to close it, so it
                // is drawn here.
                if (rowNumber == par.RecordDT.Rows.Count - 1)
                {
                    errorCount = 0;
                    graph_Curve.DrawLine(penError, errorStart, errorStop);
                }
            }
            else
            {
                if (errorCount > 0)//之前为错误记录点
                {
                    errorCount = 0;
                    // Draws the dotted run from the last good point to the held end, then starts a
                    // new run at the current point.
                    graph_Curve.DrawLine(penError, errorStart, errorStop);
                    errorStart = Point2;
                    errorStop = Point2;
                }
                else//之前为正确记录点
                {
                    // errorStart follows the latest valid point, so any later run begins there.
                    errorStart = Point2;
                }

                //是否允许画报警值
                if (par.AlarmModeTValue == 0)
                {
                    graph_Curve.DrawLine(penNormal, Point1, Point2);
                }
                else
                {
                    // The colour comes from the segment's end value. Example: up limit 25,
                    // previous 20, current 26 draws the whole segment in penUp.
                    if ((float)par.RecordDT.Rows[rowNumber][columnName] > upLimit)
                    {
                        graph_Curve.DrawLine(penUp, Point1, Point2);
                    }
                    else if ((float)par.RecordDT.Rows[rowNumber][columnName] < downLimit)
                    {
                        graph_Curve.DrawLine(penDown, Point1, Point2);
                    }
                    else
                    {
                        graph_Curve.DrawLine(penNormal, Point1, Point2);
                    }
                }
            }
        }
        //链接第一个点的数据
        private Point firstPointValue(float limitUp, float limitDown, DataTable DT, string columnsName, float middle_Y, float y_Interval)
        {
            Point tablet = new Point();
            if (xAxisStyle == 0)
            {
                tablet.X = (int)((XWidth / 2 + Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, xAxis_centre_Time, (DateTime)DT.Rows[0]["Time"]) / x_invertal) * bmp_Curve.Width / XWidth);
            }
            else
            {
                tablet.X = (int)((XWidth / 2 + ((Int32)DT.Rows[0]["Id"] - xAxis_centre_ID) / x_invertal) * bmp_Curve.Width / XWidth);
            }
            //判断第一个数据点是否正确  
            if (Convert.ToSingle(DT.Rows[0][columnsName]) > limitUp |
                Convert.ToSingle(DT.Rows[0][columnsName]) < limitDown |
                (bool)DT.Rows[0]["Pause"])
            {
                int t = 0;
                float fy = 0;
                for (int m = 0; m < DT.Rows.Count; m++)
                {
                    // This search uses strict limits, while the validity tests use inclusive ones,
                    // so a value exactly on a limit is valid at row 0 but not found here.
                    if (Convert.ToSingle(DT.Rows[m][columnsName]) < limitUp &
                        Convert.ToSingle(DT.Rows[m][columnsName]) > limitDown &
                        !(bool)DT.Rows[m]["Pause"])
                    { t = m; break; }
                }
                //如果是异常记录，将该记录数设为设定的中间值
                if (Convert.ToSingle(DT.Rows[t][columnsName]) > limitUp |
                    Convert.ToSingle(DT.Rows[t][columnsName]) < limitDown |
                    (bool)DT.Rows[t]["Pause"])
                {
                    fy = middle_Y;
                }
                else
                {
                    fy = (float)DT.Rows[t][columnsName];
                }
                tablet.Y = (int)((50 + (float)((middle_Y - fy) / y_Interval)) * bmp_Curve.Height / 100);
            }
            else
            {
                tablet.Y = (int)((50 + (float)((middle_Y - (float)DT.Rows[0][columnsName]) / y_Interval)) * bmp_Curve.Height / 100);
            }
            return tablet;
        }

        //画警报线
        private void drawLmitLine(
            RC.RCParameter RcPar,
            float[] alarmUp,
            float[] alarmDown,
            float middle_Y,
            float y_Interval,
            Pen pen_Up,
            Pen pen_Down,
            float kedu //刻度
            )
        {
            int UpNumber = 0;
            int DownNumber = 0;
            int actualPulseIndex;

            // Sets the class pens to dashed; these are the pens drawFrame passes in.
            pen_AlarmLineUP.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            pen_AlarmLineDown.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            //画报警线用到的画笔
            Font f = new Font("Arial", 8);                                   //画框架的文字的字体
            // Only its brush is used, as the text colour for the alarm labels.
            Pen p = new Pen(Color.Black, 5);                         //画框架的文字使用的画笔
            StringFormat strFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);  //文字格式

            //状态栏
            //需要放一个矩形的起始位置
            int startX = (int)(pictureForm.Width * 0.05);
            int width = (int)(pictureForm.Width * 0.9);


            for (int i = 0; i < alarmUp.Length; i++)
            {
                // Entries equal to the ErrorTempNegative setting are skipped. They get no line,
                // and at index 0 they leave the band's edge at 0.
                if (alarmUp[i] != RC.Properties.Settings.Default.ErrorTempNegative)
                {
                    if (alarmUp[i] > (middle_Y - 40 * y_Interval)
                        & alarmUp[i] < middle_Y + 40 * y_Interval)  //画虚线
                    {
                        // The same value-to-pixel mapping as the curves and ticks.
                        actualPulseIndex = (int)((50 + (float)((middle_Y - alarmUp[i]) / y_Interval)) * bmp_Frame.Height / 100);
                        graph_Frame.DrawLine(pen_Up, (int)(pictureForm.Width * 0.05), actualPulseIndex, (int)(pictureForm.Width * 0.95), actualPulseIndex);
                        //刻度
                        if(alarmUp[i] >= 0)
                            graph_Frame.DrawString(alarmUp[i].ToString("0.0"), f, p.Brush, (int)(pictureForm.Width * 0.95 + 40), actualPulseIndex - 5, strFormat);
                        else
                        {
                            graph_Frame.DrawString(Math.Abs(alarmUp[i]).ToString("0.0") + "-", f, p.Brush,(int)(pictureForm.Width * 0.95 + 42), actualPulseIndex - 5, strFormat);
                        }
                    }
                    //计算报警上限的y坐标
                    if (i == 0)
                    {
                        if (alarmUp[i] > (middle_Y - 40 * y_Interval)
                            & alarmUp[i] < middle_Y + 40 * y_Interval)  //画虚线
                        {
                            UpNumber = (int)((50 + (float)((middle_Y - alarmUp[i]) / y_Interval)) * bmp_Frame.Height / 100);
                        }
                        else if (alarmUp[i] < (middle_Y - 40 * y_Interval))
                        {
                            UpNumber = (int)(pictureForm.Height * 0.9) + 5;
                        }
                        else if (alarmUp[i] > (middle_Y + 40 * y_Interval))
                        {
                            UpNumber = (int)(pictureForm.Height * 0.1)-5;
                        }
                    }
                }
            }
            for (int i = 0; i < alarmDown.Length; i++)
            {
                if (alarmDown[i] != RC.Properties.Settings.Default.ErrorTempNegative)
                {
                    if (alarmDown[i] > (middle_Y - 40 * y_Interval)
                        & alarmDown[i] < middle_Y + 40 * y_Interval)  //画虚线
                    {
                        actualPulseIndex = (int)((50 + (float)((middle_Y - alarmDown[i]) / y_Interval)) * bmp_Frame.Height / 100);
                        graph_Frame.DrawLine(pen_Down, (int)(pictureForm.Width * 0.05), actualPulseIndex, (int)(pictureForm.Width * 0.95), actualPulseIndex);
                        //刻度
                        if (alarmDown[i] >= 0)
                            graph_Frame.DrawString(alarmDown[i].ToString("0.0"), f, p.Brush, (int)(pictureForm.Width * 0.95 + 40), actualPulseIndex - 5, strFormat);
                        else
                        {
                            graph_Frame.DrawString(Math.Abs(alarmDown[i]).ToString("0.0") + "-", f, p.Brush, (int)(pictureForm.Width * 0.95 + 42), actualPulseIndex - 5, strFormat);
                        }
                    }
                    //计算报警下限的y坐标值
                    if (i == 0)
                    {
                        if (alarmDown[i] > (middle_Y - 40 * y_Interval)
                            & alarmDown[i] < middle_Y + 40 * y_Interval)  //画虚线
                        {
                            // DownNumber is the band height, bottom pixel minus top. Example:
                            // height 400, middle 20, interval 0.25. Up 25 is at 120, down 15 is at
                            // 280, so the height is 160.
                            DownNumber = (int)((50 + (float)((middle_Y - alarmDown[i]) / y_Interval)) * bmp_Frame.Height / 100) - UpNumber;
                        }
                        else if (alarmDown[i] < (middle_Y - 40 * y_Interval))
                        {
                            DownNumber = (int)(pictureForm.Height * 0.9) + 5 - UpNumber;
                        }
                        else if (alarmDown[i] > (middle_Y + 40 * y_Interval))
                        {
                            DownNumber = (int)(pictureForm.Height * 0.1)-5 - UpNumber;
                        }

                    }
                }
            }
            // The rectangle spans the plot box width from UpNumber, DownNumber pixels tall.
            graph_Frame.FillRectangle(new SolidBrush(Color.SlateGray), startX, UpNumber, width, DownNumber);
        }

        //根据温度单位和探头类型得到温度的有效范围
        public void limitTem(string tem, string probeType, ref float maxT, ref float minT)
        {

            if (tem == "°C")
            {
                if (probeType == Language.LNG_Internal)
                {
                    maxT = 70;
                    minT = -30;
                }
                else
                {
                    maxT = 85;
                    minT = -40;
                }
            }
            else
            {
                if (probeType == Language.LNG_Internal)
                {
                    maxT = 158;
                    minT = -22;
                }
                else
                {
                    maxT = 185;
                    minT = -40;
                }
            }
        }

        //获得曲线参数
        private void getCruveParamete(int X, int XStyle)
        {
            try
            {
                if (logPar.Count == 0)  //控件参数为0，返回
                    return;
                if (XStyle == 0)
                {
                    // The time range covers every channel, from the earliest first time to the
                    // latest last time, stepped by the smallest interval.
                    xAxis_Time_Min = logPar[0].Dt_FirstTime;
                    xAxis_Time_Max = logPar[0].Dt_LastTime;
                    xAxis_Interval_Min = logPar[0].Interval;
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        if (xAxis_Time_Min > logPar[i].Dt_FirstTime) xAxis_Time_Min = logPar[i].Dt_FirstTime;
                        if (xAxis_Time_Max < logPar[i].Dt_LastTime) xAxis_Time_Max = logPar[i].Dt_LastTime;
                        if (xAxis_Interval_Min > logPar[i].Interval) xAxis_Interval_Min = logPar[i].Interval;
                    }

                    // A smallest interval of 0 makes this integer division throw, which abandons
                    // the rest of the method.
                    x_record_count = Convert.ToInt32(
                        Microsoft.VisualBasic.DateAndTime.DateDiff(
                        Microsoft.VisualBasic.DateInterval.Second, 
                        xAxis_Time_Min, 
                        xAxis_Time_Max) / xAxis_Interval_Min); //X的最大值映射数量
                    int value = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(
                        Microsoft.VisualBasic.DateInterval.Second,
                        xAxis_Time_Min,
                        xAxis_Time_Max);
                    // A log with first and last times equal would give a zero interval and divide
                    // by zero in the pixel mapping, so a small fixed interval on the narrowest axis
                    // is used instead.
                    if (value == 0)
                    {
                        xAxis_centre_Time = xAxis_Time_Min;
                        x_invertal = 0.1f;
                        XScaleValue = 90;
                        XWidth = 100;
                    }
                    else
                    {
                        // Larger data sets get a wider unit count, keeping the 5%–95% fill shown
                        // by the XScaleValue/XWidth pairs.
                        if (x_record_count >= 10000)
                        {
                            XScaleValue = 720;
                            XWidth = 800;
                        }
                        else if (x_record_count >= 1000)
                        {
                            XScaleValue = 360;
                            XWidth = 400;
                        }
                        else
                        {
                            XScaleValue = 90;
                            XWidth = 100;
                        }
                        xAxis_centre_Time = xAxis_Time_Min.AddSeconds(value / 2);
                        // Example: a 3600-second span with 60-second records gives 60 steps, so 90
                        // units at 40 seconds each. That is a window of 3600 seconds, exactly the
                        // plot box.
                        x_invertal = (float)Math.Round((double)(value / XScaleValue), 2);
                    }
                }
                else if (XStyle == 1)
                {
                    // ID mode spans 0 to the largest row count. The smallest interval starts at 1
                    // and drops only if some channel logs a smaller Interval.
                    xAxis_ID_Min = 0;
                    xAxis_ID_Max = logPar[0].RecordDT.Rows.Count;
                    xAxis_Interval_Min = 1;
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        if (xAxis_ID_Max < logPar[i].RecordDT.Rows.Count) xAxis_ID_Max = logPar[i].RecordDT.Rows.Count;
                        if (xAxis_Interval_Min > logPar[i].Interval) xAxis_Interval_Min = logPar[i].Interval;
                    }
                    x_record_count = xAxis_ID_Max;
                    if (x_record_count >= 10000)
                    {
                        XScaleValue = 720;
                        XWidth = 800;
                    }
                    else if (x_record_count >= 1000)
                    {
                        XScaleValue = 360;
                        XWidth = 400;
                    }
                    else
                    {
                        XScaleValue = 90;
                        XWidth = 100;
                    }
                    // Integer division: an odd count centres on the lower half, for example 101
                    // gives 50.
                    xAxis_centre_ID = x_record_count / 2;

                    // Integer count divided by a float scale. Example: 1500 rows, scale 360 gives
                    // 4.17 IDs per unit.
                    x_invertal = (float)Math.Round((double)(x_record_count / XScaleValue), 2);

                }

                //全部数据分类，0为温度，1为湿度
                float statisticsValue;
                float statisticsValue1;
                float sum;
                int count;
                // The running maximum starts from the ErrorTempNegative setting and the running
                // minimum from ErrorTempPositive. The first channel value past either seed
                // replaces it.
                statisticsValue = RC.Properties.Settings.Default.ErrorTempNegative;
                statisticsValue1 = RC.Properties.Settings.Default.ErrorTempPositive;
                sum = 0;
                count = 0;

                //曲线控件显示类型，0为温湿度曲线图, 1为温度曲线图, 2为湿度曲线图

                if (curveShowType == 0)    //温湿度曲线
                {
                    
                    // Combined mode scales only from the first channel's extremes.
                    y_MaxV_T = logPar[0].DT_MaxT;
                    y_MinV_T = logPar[0].DT_MinT;

                    middle_Y_T = (y_MaxV_T + y_MinV_T) / 2;
                    // Dividing the span by 80 fills the band exactly. Example: 30 and 10 give
                    // middle 20 and interval 0.25.
                    y_Interval_T = (y_MaxV_T - y_MinV_T) / 80;

                    y_MaxV_H =  logPar[0].Record_maxH;
                    y_MinV_H = logPar[0].Record_minH;
                    middle_Y_H = (y_MaxV_H + y_MinV_H) / 2;
                    y_Interval_H = (y_MaxV_H - y_MinV_H) / 80;

                }
                else if (curveShowType == 1)    //温度统计曲线
                {
                    // The extremes cover every channel. Each new extreme also records its time and
                    // SerialNum_TravelNum.
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        if (statisticsValue < logPar[i].DT_MaxT)
                        {
                            statisticsValue = logPar[i].DT_MaxT;
                            statisticalMaxTimeT = logPar[i].DT_MaxVTime;
                            statisticalMaxSerialT = logPar[i].SerialNum + "_" + logPar[i].TravelNum;
                        }
                        if (statisticsValue1 > logPar[i].DT_MinT)
                        {
                            statisticsValue1 = logPar[i].DT_MinT;
                            statisticalMinTimeT = logPar[i].DT_MinVTime;
                            statisticalMinSerialT = logPar[i].SerialNum + "_" + logPar[i].TravelNum;
                        }
                        sum += logPar[i].ValidTemSum;
                        count += logPar[i].ValidTemCount;

                        y_MaxV_T = statisticsValue;
                        y_MinV_T = statisticsValue1;
                    }
                    // The division is in float, so a zero count gives NaN or infinity, not an
                    // exception.
                    statisticalAverageT = sum / count;
                    middle_Y_T = (y_MaxV_T + y_MinV_T) / 2;
                    y_Interval_T = (y_MaxV_T - y_MinV_T) / 80;
                }
                else if (curveShowType == 2)    //湿度统计曲线
                {
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        // Only channels whose ChannelType is "RH" count toward the humidity
                        // extremes.
                        if (logPar[i].ChannelType == "RH")
                        {
                            if (statisticsValue < logPar[i].Record_maxH)
                            { statisticsValue = logPar[i].Record_maxH; }
                            if (statisticsValue1 > logPar[i].Record_minH)
                            { statisticsValue1 = logPar[i].Record_minH; }
                        }
                    }
                    y_MaxV_H = statisticsValue;
                    y_MinV_H = statisticsValue1;

                    middle_Y_H = (y_MaxV_H + y_MinV_H) / 2;
                    y_Interval_H = (y_MaxV_H - y_MinV_H) / 80;

                    // These resets run after the middle and scale are computed, so they change
                    // only the stored extremes, not the drawn scale.
                    if (y_MaxV_H == RC.Properties.Settings.Default.ErrorTempNegative)
                        y_MaxV_H = 10;
                    if (y_MinV_H == RC.Properties.Settings.Default.ErrorTempNegative)
                        y_MinV_H = 0;
                }
                // The visible span never falls below 2 units. Example: a flat log at 20 gives
                // interval 0.025 and a band from 19 to 21, and it also avoids dividing by zero in
                // the pixel mapping.
                if (y_Interval_T * 80 < 2)
                {
                    y_Interval_T = 0.025f;
                }
                if (y_Interval_H * 80 < 2)
                {
                    y_Interval_H = 0.025f;
                }
                original_X_Middle_Time = xAxis_centre_Time;
                original_X_Middle_ID = xAxis_centre_ID;
                original_Y_Middle = middle_Y_T;
                original_X_Interval = x_invertal;
                original_Y_Interval = y_Interval_T;

            }
            catch (Exception)
            {
            }
        }

        //用户鼠标放在曲线上时显示即时值
        public void immediateData(int XPoint)
        {
            try
            {
                immediateNum = string.Empty;
                immediateTime = string.Empty;
                immediateTem = string.Empty;

                if (logPar.Count == 1)
                {
                    int clickTime = 0, high2 = logPar[0].RecordDT.Rows.Count - 1;
                    int middle2 = (int)(Math.Truncate((clickTime + high2) / 2d));
                    // The offset from the centre in axis units. Example: width 800, pointer at
                    // 600, XWidth 100, x_invertal 36 gives (75 − 50) × 36 = 900 seconds.
                    int newTime = (int)(Math.Round((double)((XWidth * XPoint / pictureForm.Width - XWidth / 2) * x_invertal)));

                    if (CurveShowType == 0)
                    {
                        return;
                    }
                    if (xAxisStyle == 0)
                    {
                        DateTime immediatePointT = xAxis_centre_Time.AddSeconds(newTime);

                        // With exactly two rows, an exact match on the last row's time selects it;
                        // anything else selects the first.
                        if (logPar[0].RecordDT.Rows.Count == 2)
                        {
                            if (immediatePointT == (DateTime)logPar[0].RecordDT.Rows[high2]["Time"])
                            {
                                clickTime = 1;
                            }
                            else
                            {
                                clickTime = 0;
                            }
                        }
                        else
                        {

                            // A binary search keeping the pointer between the rows at clickTime
                            // and high2. It ends on the last row before the pointer unless a row
                            // matches exactly. Example: rows at 0, 60, 120 and 180 seconds and
                            // pointer 130 select the 120-second row. One row skips the loop and
                            // selects row 0.
                            while (clickTime + 1 < high2)
                            {
                                // The range test runs on every pass. A pointer before the first
                                // row or after the last returns with all three strings empty.
                                if (immediatePointT < (DateTime)logPar[0].RecordDT.Rows[0]["Time"] |
                                    immediatePointT > (DateTime)logPar[0].RecordDT.Rows[logPar[0].RecordDT.Rows.Count - 1]["Time"])
                                {
                                    return;
                                }
                                middle2 = (clickTime + high2) / 2;
                                if (immediatePointT > (DateTime)logPar[0].RecordDT.Rows[middle2]["Time"])
                                {
                                    clickTime = middle2;
                                }
                                else
                                {
                                    high2 = middle2;
                                }
                                // An exact hit on high2 moves clickTime onto it, which also ends
                                // the loop.
                                if (immediatePointT == (DateTime)logPar[0].RecordDT.Rows[high2]["Time"])
                                {
                                    clickTime = high2;
                                }
                            }
                        }
                    }
                    else
                    {
                        // ID mode adds the offset to the centre ID and runs the same search over
                        // the Id column.
                        int immediateIDPoint = xAxis_centre_ID + newTime;
                        if (logPar[0].RecordDT.Rows.Count == 2)
                        {
                            if (immediateIDPoint == (int)logPar[0].RecordDT.Rows[high2]["Id"])
                            {
                                clickTime = 1;
                            }
                            else
                            {
                                clickTime = 0;
                            }
                        }
                        else
                        {
                            while (clickTime + 1 < high2)
                            {
                                if (immediateIDPoint < (int)logPar[0].RecordDT.Rows[0]["Id"] |
                                    immediateIDPoint > (int)logPar[0].RecordDT.Rows[logPar[0].RecordDT.Rows.Count - 1]["Id"])
                                {
                                    return;
                                }
                                middle2 = (clickTime + high2) / 2;
                                if (immediateIDPoint > (int)logPar[0].RecordDT.Rows[middle2]["Id"])
                                {
                                    clickTime = middle2;
                                }
                                else
                                {
                                    high2 = middle2;
                                }
                                if (immediateIDPoint == (int)logPar[0].RecordDT.Rows[high2]["Id"])
                                {
                                    clickTime = high2;
                                }
                            }
                        }
                    }
                    // Lets pending window messages run before the row is read.
                    Application.DoEvents();
                    immediateNum = "ID " + logPar[0].RecordDT.Rows[clickTime]["Id"].ToString();
                    // The hover time uses a fixed month-day format and ignores the DateFormat and
                    // TimeFormat properties.
                    immediateTime = Convert.ToDateTime(logPar[0].RecordDT.Rows[clickTime]["Time"]).ToString("MM-dd HH:mm:ss");
                    if (CurveShowType == 1)
                    {
                        // "temp" finds the "Temp" column because a DataTable column lookup falls
                        // back to a case-insensitive match.
                        immediateTem = logPar[0].RecordDT.Rows[clickTime]["temp"].ToString();
                    }
                    else if(CurveShowType == 2)
                    {
                        immediateTem = logPar[0].RecordDT.Rows[clickTime]["hum"].ToString();
                    }
                    // A paused row shows the pause text in place of any value.
                    if ((bool)logPar[0].RecordDT.Rows[clickTime]["Pause"])
                    {
                        immediateTem = Language.LNG_Pause;
                    }
                    else
                    {
                        // The raw value's text is compared with the text of each special setting,
                        // and a match shows a label. Only ordinary values get the unit appended.
                        if (immediateTem == RC.Properties.Settings.Default.ErrorTempNegative.ToString())
                        {
                            immediateTem = Language.LNG_NC;
                        }
                        else if (immediateTem == RC.Properties.Settings.Default.USBTemp.ToString())
                        {
                            immediateTem = Language.LNG_USB;
                        }
                        else if (immediateTem == RC.Properties.Settings.Default.LOW.ToString())
                        {
                            immediateTem = Language.LNG_LOW;
                        }
                        else
                        {
                            if (CurveShowType == 1)
                            {
                                immediateTem += Communal.TemUnit;
                            }
                            else if (CurveShowType == 2)
                            {
                                immediateTem += Communal.HumUnit;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
