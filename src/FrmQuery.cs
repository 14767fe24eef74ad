/*
 * Lets the user pick saved data sets for the history view. Load fills the grid from
 * Communal.parameterDT. OK checks the ticked names for count, one shared temperature unit and,
 * when the range is on, an ordered range with records in every set. It then writes the names to
 * Communal.DataTableSelect and the range to the static dtStart and dtEnd before raising
 * eventSelectOK, so listeners can read that shared state. Delete drops the ticked sets and reloads
 * parameterDT, and closing by any path raises eventReturn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace RC
{
    /// <summary>Raised when the user confirms the data sets to show.</summary>
    public delegate void DelSelectOK();

    /// <summary>Raised when the query window closes.</summary>
    public delegate void DelDSReturn();

    /// <summary>
    /// Lists the data sets saved in the database (Communal.parameterDT). The user ticks one or
    /// more and may limit them to a time range; confirming hands the names to the main window
    /// through Communal.DataTableSelect and eventSelectOK. The ticked sets can also be deleted.
    /// </summary>
    public class FrmQuery : Form
    {
        /// <summary>
        /// The time range chosen with the data sets, or null for the whole run. The main window
        /// reads them when it loads and summarises the chosen sets.
        /// </summary>
        public static DateTime? dtStart;

        /// <summary>
        /// dtEnd is set and cleared together with dtStart, so both are null or both hold the picker
        /// values.
        /// </summary>
        public static DateTime? dtEnd;

        /// <summary>The curve view draws ten data sets at most.</summary>
        private const int MaxSets = 10;

        private Label lb_Title;

        private DataGridView dgv_Data;

        private DataGridViewCheckBoxColumn col_Select;

        private DataGridViewTextBoxColumn col_DataName;

        private DataGridViewTextBoxColumn col_Model;

        private DataGridViewTextBoxColumn col_Number;

        private DataGridViewTextBoxColumn col_BeginTime;

        private CheckBox chk_Time;

        private Label lb_Start;

        private Label lb_End;

        private DateTimePicker dtp_Start;

        private DateTimePicker dtp_End;

        private Button btn_OK;

        private Button btn_Delete;

        private Button btn_Return;

        private IContainer components = null;

        public event DelSelectOK eventSelectOK;

        public event DelDSReturn eventReturn;

        public FrmQuery()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lb_Title = new Label();
            dgv_Data = new DataGridView();
            col_Select = new DataGridViewCheckBoxColumn();
            col_DataName = new DataGridViewTextBoxColumn();
            col_Model = new DataGridViewTextBoxColumn();
            col_Number = new DataGridViewTextBoxColumn();
            col_BeginTime = new DataGridViewTextBoxColumn();
            chk_Time = new CheckBox();
            lb_Start = new Label();
            lb_End = new Label();
            dtp_Start = new DateTimePicker();
            dtp_End = new DateTimePicker();
            btn_OK = new Button();
            btn_Delete = new Button();
            btn_Return = new Button();
            ((ISupportInitialize)dgv_Data).BeginInit();
            SuspendLayout();
            // 
            // lb_Title
            // 
            lb_Title.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lb_Title.ForeColor = Color.White;
            lb_Title.Location = new Point(12, 9);
            lb_Title.Name = "lb_Title";
            lb_Title.Size = new Size(560, 24);
            lb_Title.TabIndex = 0;
            // 
            // dgv_Data
            // 
            dgv_Data.AllowUserToAddRows = false;
            dgv_Data.AllowUserToDeleteRows = false;
            dgv_Data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_Data.Columns.AddRange(new DataGridViewColumn[] { col_Select, col_DataName, col_Model, col_Number, col_BeginTime });
            dgv_Data.Location = new Point(12, 40);
            dgv_Data.Name = "dgv_Data";
            dgv_Data.RowHeadersVisible = false;
            dgv_Data.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_Data.Size = new Size(560, 260);
            dgv_Data.TabIndex = 1;
            col_Select.FillWeight = 12f;
            col_Select.Name = "col_Select";
            col_DataName.FillWeight = 40f;
            col_DataName.Name = "col_DataName";
            col_DataName.ReadOnly = true;
            col_Model.FillWeight = 20f;
            col_Model.Name = "col_Model";
            col_Model.ReadOnly = true;
            col_Number.FillWeight = 25f;
            col_Number.Name = "col_Number";
            col_Number.ReadOnly = true;
            col_BeginTime.FillWeight = 35f;
            col_BeginTime.Name = "col_BeginTime";
            col_BeginTime.ReadOnly = true;
            // 
            // chk_Time
            // 
            chk_Time.ForeColor = Color.White;
            chk_Time.Location = new Point(12, 310);
            chk_Time.Name = "chk_Time";
            chk_Time.Size = new Size(100, 22);
            chk_Time.TabIndex = 2;
            chk_Time.CheckedChanged += chk_Time_CheckedChanged;
            // 
            // lb_Start
            // 
            lb_Start.ForeColor = Color.White;
            lb_Start.Location = new Point(118, 313);
            lb_Start.Name = "lb_Start";
            lb_Start.Size = new Size(120, 18);
            lb_Start.TabIndex = 3;
            // 
            // dtp_Start
            // 
            dtp_Start.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtp_Start.Enabled = false;
            dtp_Start.Format = DateTimePickerFormat.Custom;
            dtp_Start.Location = new Point(240, 310);
            dtp_Start.Name = "dtp_Start";
            dtp_Start.Size = new Size(160, 21);
            dtp_Start.TabIndex = 4;
            // 
            // lb_End
            // 
            lb_End.ForeColor = Color.White;
            lb_End.Location = new Point(118, 341);
            lb_End.Name = "lb_End";
            lb_End.Size = new Size(120, 18);
            lb_End.TabIndex = 5;
            // 
            // dtp_End
            // 
            dtp_End.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtp_End.Enabled = false;
            dtp_End.Format = DateTimePickerFormat.Custom;
            dtp_End.Location = new Point(240, 338);
            dtp_End.Name = "dtp_End";
            dtp_End.Size = new Size(160, 21);
            dtp_End.TabIndex = 6;
            // 
            // btn_OK
            // 
            btn_OK.Location = new Point(250, 375);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(100, 25);
            btn_OK.TabIndex = 7;
            btn_OK.UseVisualStyleBackColor = true;
            btn_OK.Click += btn_OK_Click;
            // 
            // btn_Delete
            // 
            btn_Delete.Location = new Point(361, 375);
            btn_Delete.Name = "btn_Delete";
            btn_Delete.Size = new Size(100, 25);
            btn_Delete.TabIndex = 8;
            btn_Delete.UseVisualStyleBackColor = true;
            btn_Delete.Click += btn_Delete_Click;
            // 
            // btn_Return
            // 
            btn_Return.Location = new Point(472, 375);
            btn_Return.Name = "btn_Return";
            btn_Return.Size = new Size(100, 25);
            btn_Return.TabIndex = 9;
            btn_Return.UseVisualStyleBackColor = true;
            btn_Return.Click += btn_Return_Click;
            // 
            // FrmQuery
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlDarkDark;
            ClientSize = new Size(584, 412);
            Controls.Add(lb_Title);
            Controls.Add(dgv_Data);
            Controls.Add(chk_Time);
            Controls.Add(lb_Start);
            Controls.Add(dtp_Start);
            Controls.Add(lb_End);
            Controls.Add(dtp_End);
            Controls.Add(btn_OK);
            Controls.Add(btn_Delete);
            Controls.Add(btn_Return);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmQuery";
            ShowInTaskbar = false;
            Load += FrmQuery_Load;
            FormClosed += FrmQuery_FormClosed;
            ((ISupportInitialize)dgv_Data).EndInit();
            ResumeLayout(false);
        }

        private void FrmQuery_Load(object sender, EventArgs e)
        {
            Text = Language.LNG_HistoricalRecord;
            lb_Title.Text = Language.LNG_DataManTitle;
            col_Select.HeaderText = Language.LNG_Select;
            col_DataName.HeaderText = Language.LNG_DataName;
            col_Model.HeaderText = Language.LNG_Model;
            col_Number.HeaderText = Language.LNG_Number;
            col_BeginTime.HeaderText = Language.LNG_BeginTime;
            chk_Time.Text = Language.LNG_Search;
            lb_Start.Text = Language.LNG_SearchStartTime;
            lb_End.Text = Language.LNG_SearchEndTime;
            btn_OK.Text = Language.LNG_OK;
            btn_Delete.Text = Language.LNG_DataDelete;
            btn_Return.Text = Language.LNG_Return;
            fillList();
        }

        /// <summary>One row per data set saved, newest first as parameterDT holds them.</summary>
        private void fillList()
        {
            // The grid is cleared first so that a refill after deletion does not duplicate rows.
            dgv_Data.Rows.Clear();
            foreach (DataRow dr in Communal.parameterDT.Rows)
            {
                // Cell order follows the columns added in InitializeComponent, and the tick cell
                // starts false. A begin time that is not a DateTime, such as DBNull, shows as an
                // empty cell.
                dgv_Data.Rows.Add(false, dr["DataName"].ToString().Trim(), dr["Model"].ToString().Trim(), dr["SerialNumber"].ToString().Trim(),
                    dr["RecordBeginTime"] is DateTime ? ((DateTime)dr["RecordBeginTime"]).ToString(Communal.datetype + " " + Communal.timetype) : "");
            }
        }

        /// <summary>The names of the ticked data sets, in the order listed.</summary>
        private List<string> checkedNames()
        {
            // EndEdit commits a checkbox the user is still editing; without it, the last click may
            // not yet be in the cell Value.
            dgv_Data.EndEdit();
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in dgv_Data.Rows)
            {
                // Convert.ToBoolean turns a cell that was never set (null) into false, so
                // untouched rows count as unticked.
                if (Convert.ToBoolean(row.Cells[col_Select.Index].Value))
                {
                    names.Add(row.Cells[col_DataName.Index].Value.ToString());
                }
            }
            return names;
        }

        private void chk_Time_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers can only be edited while the range filter is on, and their values are
            // ignored otherwise.
            dtp_Start.Enabled = chk_Time.Checked;
            dtp_End.Enabled = chk_Time.Checked;
        }

        /// <summary>
        /// The ticked sets must share one temperature unit, since they are drawn on one axis, and
        /// a time range must not end before it starts and must hold records of every ticked set.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            List<string> names = checkedNames();
            if (names.Count == 0)
            {
                MessageBox.Show(Language.LNG_NoData);
                return;
            }
            // More than MaxSets ticked, for example eleven, is refused before any database work.
            if (names.Count > MaxSets)
            {
                MessageBox.Show(Language.LNG_6Table);
                return;
            }
            List<string> units = new List<string>();
            foreach (string name in names)
            {
                // Single quotes are doubled for the DataTable filter expression, so a name that
                // contains a quote still matches.
                DataRow[] rows = Communal.parameterDT.Select("DataName='" + name.Replace("'", "''") + "'");
                // A name missing from parameterDT counts as the empty unit, which differs from any
                // real unit.
                string unit = rows.Length > 0 ? rows[0]["TemType"].ToString().Trim() : "";
                if (!units.Contains(unit))
                {
                    units.Add(unit);
                }
            }
            // For example, two sets in C and one in F leave two entries in units, and the
            // selection is refused.
            if (units.Count > 1)
            {
                MessageBox.Show(Language.LNG_DiffentTemUnit);
                return;
            }
            // Equal start and end times pass this check, and the count query below then includes
            // both ends, because between is inclusive.
            if (chk_Time.Checked && dtp_Start.Value > dtp_End.Value)
            {
                MessageBox.Show(Language.LNG_DateSetError);
                return;
            }
            // The loop condition includes chk_Time.Checked, so no query runs when the range is
            // off. The first set with no rows in the range stops the whole confirmation.
            for (int i = 0; chk_Time.Checked && i < names.Count; i++)
            {
                SqlCeCommand cmd = Communal.CEConn.CreateCommand();
                // The table name is bracketed with ] doubled, and the times are sent as parameters
                // rather than joined into the text.
                cmd.CommandText = "select count(*) from [" + names[i].Replace("]", "]]") + "] where time between @Start and @End";
                cmd.Parameters.AddWithValue("@Start", dtp_Start.Value);
                cmd.Parameters.AddWithValue("@End", dtp_End.Value);
                if ((int)cmd.ExecuteScalar() == 0)
                {
                    MessageBox.Show(Language.LNG_NoData);
                    return;
                }
            }
            // The shared list is replaced, not appended to, so names from an earlier selection do
            // not linger.
            Communal.DataTableSelect.Clear();
            Communal.DataTableSelect.AddRange(names);
            Communal.nowWork = Language.LNG_HistoricalRecord;
            if (chk_Time.Checked)
            {
                dtStart = dtp_Start.Value;
                dtEnd = dtp_End.Value;
            }
            else
            {
                dtStart = null;
                dtEnd = null;
            }
            // The event is raised only after the shared list and range are set, because listeners
            // read them. Close then follows, which also raises eventReturn through FormClosed.
            if (eventSelectOK != null)
            {
                eventSelectOK();
            }
            Close();
        }

        /// <summary>
        /// After confirmation each ticked set loses its Parameter row and its record table; the
        /// list is then read again from the database.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            List<string> names = checkedNames();
            if (names.Count == 0)
            {
                MessageBox.Show(Language.LNG_NoData);
                return;
            }
            if (MessageBox.Show(Language.LNG_DeleteSureDB, Language.LNG_Prompts, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // Each name is removed from both places before the next one is handled.
            foreach (string name in names)
            {
                Communal.deleteTable(name);
                Communal.dropTable(name);
            }
            // parameterDT is cleared before the reload so the grid is rebuilt only from rows read
            // now; the descending num order matches the order fillList shows.
            Communal.parameterDT.Clear();
            Communal.ReadDT_ADP("select * from Parameter order by num desc", Communal.parameterDT);
            fillList();
        }

        private void btn_Return_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on every close, whether by Return, by OK or by the window's close button.
            if (eventReturn != null)
            {
                eventReturn();
            }
        }
    }
}
