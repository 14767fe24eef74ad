using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MarkControl
{
    public delegate void delDeleteMark();

    /// <summary>
    /// A mark laid on the curve: it covers the rectangle the user dragged, holds a note box at the
    /// corner where the drag began and an arrow from there to where the mouse was released.
    /// Directions as FrmMain1 counts them: 0 dragged right and down, 1 left and down, 2 right and
    /// up, 3 left and up. The note box takes half the rectangle's width and height and grows from
    /// the start corner in the drag direction, as drawMark draws it again from CFG.
    /// </summary>
    public class markControl : UserControl
    {
        /// <summary>
        /// Geometry of one mark for drawMark: parentPoint is the mark's corner in the panel,
        /// arrStart (the note box corner) and arrStop (the arrow head) are relative to it.
        /// </summary>
        public class markControlCFG
        {
            public Point parentPoint;
            public Point arrStart;
            public Point arrStop;
            public int direction;
            public int txtWidth;
            public int txtHeight;
            public int fontHeight;
            public List<string> txtList;
        }

        private RichTextBox rtb_Note;

        private Point corner;

        private Point arrStart;

        private Point arrStop;

        private int direction;

        /// <summary>
        /// Raised by the Delete key in an empty note; the owner removes the mark whose note has
        /// the focus.
        /// </summary>
        public event delDeleteMark eventDelete;

        public markControlCFG CFG
        {
            get
            {
                markControlCFG cfg = new markControlCFG();
                cfg.parentPoint = corner;
                cfg.arrStart = arrStart;
                cfg.arrStop = arrStop;
                cfg.direction = direction;
                cfg.txtWidth = rtb_Note.Width;
                cfg.txtHeight = rtb_Note.Height;
                cfg.fontHeight = rtb_Note.Font.Height;
                cfg.txtList = new List<string>(rtb_Note.Lines);
                return cfg;
            }
        }

        /// <summary>
        /// corner is the rectangle's top-left corner in the panel, release the point where the
        /// mouse went up; the arrow head is kept inside the panel (parentSize).
        /// </summary>
        public markControl(int height, int width, Point corner, Point release, int direction, Size parentSize)
        {
            this.corner = corner;
            this.direction = direction;
            arrStart = new Point(direction == 1 || direction == 3 ? width : 0, direction == 2 || direction == 3 ? height : 0);
            arrStop = new Point(System.Math.Min(release.X, parentSize.Width - 1) - corner.X, System.Math.Min(release.Y, parentSize.Height - 1) - corner.Y);
            InitializeComponent();
            rtb_Note.Size = new Size(width / 2, height / 2);
            rtb_Note.Location = new Point(arrStart.X - (direction == 1 || direction == 3 ? rtb_Note.Width : 0), arrStart.Y - (direction == 2 || direction == 3 ? rtb_Note.Height : 0));
            Size = new Size(width, height);
        }

        private void InitializeComponent()
        {
            rtb_Note = new RichTextBox();
            SuspendLayout();
            // 
            // rtb_Note
            // 
            rtb_Note.BorderStyle = BorderStyle.None;
            rtb_Note.Font = new Font("Arial", 8f);
            rtb_Note.ForeColor = Color.Red;
            rtb_Note.Name = "rtb_Note";
            rtb_Note.ScrollBars = RichTextBoxScrollBars.None;
            rtb_Note.TabIndex = 0;
            rtb_Note.Text = "";
            // Lines are drawn into the exported picture as typed, so none are wrapped here.
            rtb_Note.WordWrap = false;
            rtb_Note.KeyDown += rtb_Note_KeyDown;
            // 
            // markControl
            // 
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Controls.Add(rtb_Note);
            Name = "markControl";
            Paint += markControl_Paint;
            Enter += markControl_Enter;
            ResumeLayout(false);
        }

        private void markControl_Enter(object sender, System.EventArgs e)
        {
            rtb_Note.Focus();
        }

        private void rtb_Note_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && rtb_Note.TextLength == 0 && eventDelete != null)
            {
                eventDelete();
            }
        }

        private void markControl_Paint(object sender, PaintEventArgs e)
        {
            using (Pen arrowPen = new Pen(Color.Red, 2))
            {
                arrowPen.CustomEndCap = new AdjustableArrowCap(4, 4, false);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawLine(arrowPen, arrStart, arrStop);
            }
        }
    }
}
