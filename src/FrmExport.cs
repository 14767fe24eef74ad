/*
 * Asks for a format and a file, then writes the data set on screen through Communal's PDF or Excel
 * writer, passing it one timestamp and the picture path. The offered file name joins the set's
 * SerialNum and TravelNum with an underscore. When refreshCurve is set, the picture is redrawn
 * first so the writer gets the full curve; after the write, eventLoad reloads the main window and
 * the form closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RC.Properties;

namespace RC
{
    /// <summary>
    /// Exports the data set on screen (Communal.DicInformation[Communal.frmDataSelectdDgv]) to an
    /// Excel (.xls) or PDF report, with the picture at picPath in it. The curve export
    /// (refreshCurve) first has the main window write the full curve picture through
    /// eventRefresh with Communal.export set, and reloads the main window through eventLoad
    /// afterwards; the mark export (mark) takes the marked picture as drawn.
    /// </summary>
    public class FrmExport : Form
    {
        private Label lb_Format;

        private RadioButton rb_Excel;

        private RadioButton rb_Pdf;

        private Button btn_Export;

        private Button btn_Return;

        private string picPath;

        private bool refreshCurve;

        public event dgLoad eventLoad;

        public event dgExport eventRefresh;

        public FrmExport(string picPath, bool refreshCurve, bool mark)
        {
            InitializeComponent();
            this.picPath = picPath;
            this.refreshCurve = refreshCurve;
            Text = mark ? Language.LNG_MarkedEvents : Language.LNG_ExportData;
        }

        private void InitializeComponent()
        {
            lb_Format = new Label();
            rb_Excel = new RadioButton();
            rb_Pdf = new RadioButton();
            btn_Export = new Button();
            btn_Return = new Button();
            SuspendLayout();
            // 
            // lb_Format
            // 
            lb_Format.AutoSize = true;
            lb_Format.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_Format.Location = new Point(12, 12);
            lb_Format.Name = "lb_Format";
            lb_Format.TabIndex = 0;
            lb_Format.Text = Language.LNG_ExportFormat;
            // 
            // rb_Excel
            // 
            rb_Excel.AutoSize = true;
            rb_Excel.Checked = true;
            rb_Excel.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_Excel.Location = new Point(30, 38);
            rb_Excel.Name = "rb_Excel";
            rb_Excel.TabIndex = 1;
            rb_Excel.TabStop = true;
            rb_Excel.Text = "Excel (*.xls)";
            // 
            // rb_Pdf
            // 
            rb_Pdf.AutoSize = true;
            rb_Pdf.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_Pdf.Location = new Point(30, 62);
            rb_Pdf.Name = "rb_Pdf";
            rb_Pdf.TabIndex = 2;
            rb_Pdf.Text = "PDF (*.pdf)";
            // 
            // btn_Export
            // 
            btn_Export.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn_Export.Location = new Point(27, 96);
            btn_Export.Name = "btn_Export";
            btn_Export.Size = new Size(75, 25);
            btn_Export.TabIndex = 3;
            btn_Export.Text = Language.LNG_Export;
            btn_Export.Click += btn_Export_Click;
            // 
            // btn_Return
            // 
            btn_Return.DialogResult = DialogResult.Cancel;
            btn_Return.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn_Return.Location = new Point(127, 96);
            btn_Return.Name = "btn_Return";
            btn_Return.Size = new Size(75, 25);
            btn_Return.TabIndex = 4;
            btn_Return.Text = Language.LNG_Return;
            // 
            // FrmExport
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btn_Return;
            ClientSize = new Size(230, 133);
            Controls.Add(lb_Format);
            Controls.Add(rb_Excel);
            Controls.Add(rb_Pdf);
            Controls.Add(btn_Export);
            Controls.Add(btn_Return);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Resources.DataRecord;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmExport";
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            // Without any loaded data set there is nothing to index, so the click ends after a
            // message.
            if (Communal.DicInformation.Count == 0)
            {
                MessageBox.Show(Language.LNG_NoExported);
                return;
            }
            RCParameter par = Communal.DicInformation[Communal.frmDataSelectdDgv];
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = rb_Pdf.Checked ? "PDF (*.pdf)|*.pdf" : "Excel (*.xls)|*.xls";
            sfd.FileName = par.SerialNum + "_" + par.TravelNum;
            // Cancelling the file dialog returns before Communal.export or savePath are touched.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            if (refreshCurve && eventRefresh != null)
            {
                // With export set the curve is drawn in full, whatever is zoomed or hidden.
                Communal.export = true;
                eventRefresh();
            }
            // Cleared right after the refresh, and also when none ran, so later redraws of the
            // main window are not drawn in full.
            Communal.export = false;
            Communal.savePath = sfd.FileName;
            // Taken once here so the report shows the moment of export, formatted in the current
            // culture.
            string time = DateTime.Now.ToString();
            if (rb_Pdf.Checked)
            {
                // The font file serves the Chinese report; savePdf falls back to Helvetica
                // when it cannot be opened.
                Communal.savePdf(par, sfd.FileName, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simsun.ttc") + ",0", 5.5f, time, picPath);
            }
            else
            {
                // An Excel failure is shown in a message box, and the cursor reset, reload and
                // close below still run.
                try
                {
                    Communal.DataGridViewToExcel(par, sfd.FileName, time, picPath);
                    MessageBox.Show(Language.LNG_SaveSucess1 + " " + sfd.FileName + " " + Language.LNG_Success);
                }
                catch (Exception error)
                {
                    MessageBox.Show("Excel" + Language.LNG_ExportError + error.Message);
                }
            }
            Cursor = Cursors.Default;
            if (eventLoad != null)
            {
                eventLoad();
            }
            Close();
        }
    }
}
