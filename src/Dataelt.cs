/*
 * Converts logger run data to and from a line-based text format and writes it XOR-scrambled to
 * disk, and does the same for a configuration object serialized as XML. Saving runs TableToTxt to
 * build one '#'-separated header line followed by one line per record row, then XORs it with the
 * key "elt" in createElt. Loading reverses the steps: openElt XORs the file back, txtToClass
 * splits it, and RCParamete rebuilds an RCParameter. RCParamete also stores the result in
 * Communal.DicInformation[0] and sets Communal.TemUnit, so callers of openElt read the loaded run
 * from that shared dictionary. The configuration path is similar: CreateXML then XOR with "ecfg"
 * on save, and XOR then newRcCfg on load.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using ecfg;

namespace RC
{
    /// <summary>
    /// Stateless helper: every method works only on its arguments and the shared Communal members,
    /// so one instance can be reused for any number of files.
    /// </summary>
    class DataElt
    {
        #region 编链接
        public DataElt()
        {

        }
        private string TableToTxt(RCParameter parClass)
        {
            System.Text.StringBuilder T = new System.Text.StringBuilder();
            // Field 0 is only an identifier and is never read back. Example: SerialNum "A1" with
            // empty TravelNum gives "A1"; with TravelNum "7" it gives "A1_7".
            string id;
            if (parClass.TravelNum.Trim() == "")
            {
                id = parClass.SerialNum;
            }
            else
            {
                id = parClass.SerialNum + "_" + parClass.TravelNum;
            }
            T.Append(id + "#");
            T.Append(parClass.Model.Trim() + "#");
            // Field 2 is always the literal text null, and RCParamete reads it into ProduceCode,
            // so a file written here always loads with ProduceCode set to that text.
            T.Append("null" + "#");
            T.Append(parClass.SerialNum + "#");
            T.Append(parClass.TravelNum + "#");
            T.Append(parClass.TravelDSC.Trim() + "#");
            T.Append(parClass.StartModeValue + "#");
            // The three stop-mode flags are packed into one field with no separator, e.g. {1,0,1}
            // becomes "101". RCParamete reads back exactly three characters, so this depends on
            // each entry being a single digit.
            string stopMode = "";
            stopMode += parClass.StopModeSet[0].ToString();
            stopMode += parClass.StopModeSet[1].ToString();
            stopMode += parClass.StopModeSet[2].ToString();
            T.Append(stopMode + "#");
            T.Append(parClass.StopModeActualValue + "#");
            T.Append(parClass.ContinuousWorkValue + "#");
            T.Append(parClass.PauseAllowValue + "#");
            T.Append(parClass.PasswordAllowValue + "#");
            T.Append(parClass.ProbeModeTValue + "#");
            T.Append(parClass.TemType + "#");
            T.Append(parClass.AlarmModeTValue + "#");
            T.Append(parClass.AlarmTypeUpTValue[0] + "#");
            T.Append(parClass.AlarmTypeUpTValue[1] + "#");
            T.Append(parClass.AlarmTypeUpTValue[2] + "#");

            T.Append(parClass.AlarmTypeDownTValue[0] + "#");
            T.Append(parClass.AlarmTypeDownTValue[1] + "#");
            T.Append(parClass.UpLimitT[0] + "#");
            T.Append(parClass.UpLimitT[1] + "#");
            T.Append(parClass.UpLimitT[2] + "#");

            T.Append(parClass.DownLimitT[0] + "#");
            T.Append(parClass.DownLimitT[1] + "#");
            T.Append(parClass.UpDelayAlarmT[0] + "#");
            T.Append(parClass.UpDelayAlarmT[1] + "#");
            T.Append(parClass.UpDelayAlarmT[2] + "#");

            T.Append(parClass.DownDelayAlarmT[0] + "#");
            T.Append(parClass.DownDelayAlarmT[1] + "#");
            T.Append(parClass.TimeZone + "#");
            T.Append(parClass.StateValue + "#");
            T.Append(parClass.DelayTime + "#");

            T.Append(parClass.TimingStart + "#");
            T.Append(parClass.TimingStop + "#");
            T.Append(parClass.Interval + "#");
            T.Append(parClass.Cycle + "#");
            T.Append(parClass.TotalRecord + "#");

            T.Append(parClass.ActualNumber + "#");
            // When FrmQuery.dtStart is set, the range values (Dt_FirstTime, Dt_LastTime and the
            // DT_ statistics) are written into the same slots that hold the whole-recording values
            // otherwise. RCParamete always reads these slots into RecordBeginTime, RecordEndTime
            // and the Record_ fields, so a file saved with a range selected loads as if that range
            // were the whole recording.
            if (FrmQuery.dtStart==null)
                T.Append(parClass.RecordBeginTime+"#");
            else
                T.Append(parClass.Dt_FirstTime + "#");
            if (FrmQuery.dtStart == null)
                T.Append(parClass.RecordEndTime+"#");
            else
                T.Append(parClass.Dt_LastTime + "#");
             
                   
            T.Append(parClass.AlarmEventUp[0] + "#");
            T.Append(parClass.AlarmEventUp[1] + "#");
            T.Append(parClass.AlarmEventUp[2] + "#");

            T.Append(parClass.AlarmEventDown[0] + "#");
            T.Append(parClass.AlarmEventDown[1] + "#");
            T.Append(parClass.TotalTimeUp[0] + "#");
            T.Append(parClass.TotalTimeUp[1] + "#");
            T.Append(parClass.TotalTimeUp[2] + "#");

            T.Append(parClass.TotalTimeDown[0] + "#");
            T.Append(parClass.TotalTimeDown[1] + "#");
            T.Append(parClass.ReasonableTime + "#");
            T.Append(parClass.FirstTiggeredUp[0] + "#");
            T.Append(parClass.FirstTiggeredUp[1] + "#");

            T.Append(parClass.FirstTiggeredUp[2] + "#");
            T.Append(parClass.FirstTiggeredDown[0] + "#");
            T.Append(parClass.FirstTiggeredDown[1] + "#");
            T.Append(parClass.AlarmStatusUp[0] + "#");
            T.Append(parClass.AlarmStatusUp[1] + "#");

            T.Append(parClass.AlarmStatusUp[2] + "#");
            T.Append(parClass.AlarmStatusDown[0] + "#");
            T.Append(parClass.AlarmStatusDown[1] + "#");
            // Slots 62–64 hold max, min and average in that order; the dtStart rule above decides
            // whether the whole-recording or range values fill them.
            if (FrmQuery.dtStart==null)
                T.Append(parClass.Record_MaxT + "#");
            else
                T.Append(parClass.DT_MaxT + "#");

            if (FrmQuery.dtStart == null)
                T.Append(parClass.Record_MinT + "#");
            else
                T.Append(parClass.DT_MinT + "#");
            if (FrmQuery.dtStart == null)
                T.Append(parClass.Record_averageT + "#");
            else
                T.Append(parClass.DT_AverageT + "#");
            // The max and min time stamps are written the same way in both modes. They are not
            // switched on dtStart.
            T.Append(parClass.DT_MaxVTime + "#");
            T.Append(parClass.DT_MinVTime + "#");

            // Slot 67: MKT is written when dtStart is null, and the MKTcalculate value is written
            // otherwise.
            if (FrmQuery.dtStart == null)
            T.Append(parClass.MKT + "#");
            else
                T.Append(parClass.MKTcalculate + "#");
            T.Append(parClass.TemporaryPdfValue + "#");
            // Slot 69 elapsed time. In range mode it is derived from the range bounds: e.g. 3600.6
            // s between Dt_FirstTime and Dt_LastTime rounds through Convert.ToInt32 to 3601
            // seconds and is then formatted by Communal.timeStr with false.
            if (FrmQuery.dtStart == null)
                T.Append(parClass.ElapsedTime + "#");
            else
                //读取记录后，采用新的增量区间时间重新计算
                T.Append(Communal.timeStr(Convert.ToInt32((parClass.Dt_LastTime - parClass.Dt_FirstTime).TotalSeconds), false) + "#");
            T.Append(parClass.BufferRing + "#");
            //RC-51H&MSL-51H
            if (parClass.Model == "RC-51H" || parClass.Model == "MSL-51H")
            {
                // Written only for the two model strings tested above, as 17 extra fields at
                // indexes 71–87. RCParamete uses the same test to decide whether the mark field
                // sits at 71 or 88, so the model field must not change between save and load.
                T.Append(parClass.AlarmUpTypeH + "#");
                T.Append(parClass.AlarmDownTypeH + "#");
                T.Append(parClass.UpLimitH[0] + "#");
                T.Append(parClass.DownLimitH[0] + "#");
                T.Append(parClass.DelayAlarmUpH + "#");
                T.Append(parClass.DelayAlarmDownH + "#");
                T.Append(parClass.AlarmEventUpH + "#");
                T.Append(parClass.AlarmEventDownH + "#");
                T.Append(parClass.TotalTimeUpH + "#");
                T.Append(parClass.TotalTimeDownH + "#");
                T.Append(parClass.AlarmStatusUpH + "#");
                T.Append(parClass.AlarmStatusDownH + "#");
                // Slots 83–85 follow the same dtStart rule as the temperature max/min/average.
                if (FrmQuery.dtStart == null)
                    T.Append(parClass.Record_maxH + "#");
                else
                    T.Append(parClass.DT_MaxH + "#");
                if (FrmQuery.dtStart == null)
                    T.Append(parClass.Record_minH + "#");
                else
                    T.Append(parClass.DT_MinH + "#");
                if (FrmQuery.dtStart == null)
                    T.Append(parClass.Record_averageH + "#");
                else
                    T.Append(parClass.DT_AverageH + "#");
                T.Append(parClass.FirstTiggeredUpH + "#");
                T.Append(parClass.FirstTiggeredDownH + "#");
            }

            // Mark field: entries are joined with '%', and the last one is followed by '&' and
            // MarkCount. Example: MarkRecord ["a","b"] with MarkCount 2 gives "a%b&2". An empty
            // MarkRecord gives an empty field and MarkCount is not stored. Mark texts must not
            // contain '%', '&', '#' or "\r\n", because those characters split the data on load.
            System.Text.StringBuilder marks = new System.Text.StringBuilder();
            for (int k = 0; k < parClass.MarkRecord.Count; k++)
            {
                if (k < parClass.MarkRecord.Count - 1)
                {
                    marks.Append(parClass.MarkRecord[k] + "%");
                }
                else
                {
                    marks.Append(parClass.MarkRecord[k] + "&" + parClass.MarkCount);
                }
            }
            T.Append(marks.ToString() + "#");
            T.Append("\r\n");

            // Each record row becomes one line. A line break is added between rows but not after
            // the last one, so txtToClass's Trim and Split never see a trailing empty line from
            // here.
            for (int i = 0; i < parClass.RecordDT.Rows.Count; i++)
            {
                // A seven-column table writes column 0 twice, so every line carries the eight
                // fields that CreateTable expects. The value then fills both the num column and
                // the Id column when loaded.
                if (parClass.RecordDT.Columns.Count == 7)
                {
                    for (int j = 0; j < parClass.RecordDT.Columns.Count; j++)
                    {
                        // The last column gets no '#', so splitting a line on '#' yields exactly
                        // as many fields as were written.
                        if (j == parClass.RecordDT.Columns.Count - 1)
                        {
                            T.Append(parClass.RecordDT.Rows[i][j]);
                        }
                        else if (j == 0)
                        {
                            T.Append(parClass.RecordDT.Rows[i][j] + "#");
                            T.Append(parClass.RecordDT.Rows[i][j] + "#");
                        }
                        else
                        {
                            T.Append(parClass.RecordDT.Rows[i][j] + "#");
                        }
                    }
                }
                else if (parClass.RecordDT.Columns.Count == 8)
                {
                    for (int j = 0; j < parClass.RecordDT.Columns.Count; j++)
                    {
                        if (j == parClass.RecordDT.Columns.Count - 1)
                        {
                            T.Append(parClass.RecordDT.Rows[i][j]);
                        }
                        else
                        {
                            T.Append(parClass.RecordDT.Rows[i][j] +"#");
                        }
                    }
                }
                if (i < parClass.RecordDT.Rows.Count - 1)
                    T.Append("\r\n");
            }
            return T.ToString();
        }
        /// <summary>
        /// Saves a run: builds the text, XORs it with "elt" and writes it with File.CreateText,
        /// which replaces any existing file at Path. Returns true on success and false if any step
        /// throws, including a failure inside TableToTxt.
        /// </summary>
        public bool createElt(string Path, RCParameter parClass)
        {
            try
            {
                string text = TableToTxt(parClass);
                // The same key must be given to TextDecrypt in openElt. XOR is its own inverse, so
                // a key mismatch yields unreadable text rather than an error.
                string encoded = TextEncrypt(text, "elt");
                System.IO.StreamWriter sw = File.CreateText(Path);
                sw.Write(encoded);
                sw.Flush();
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool openElt(String filePath)
        {
            try
            {
                // Reads the whole file as one string so the scrambled characters are XORed back at
                // the same positions they were written. The text is never split into lines before
                // decoding.
                System.IO.StreamReader sr = new System.IO.StreamReader(filePath);
                string text = sr.ReadToEnd();
                var chars = text.ToCharArray();
                var decoded = TextDecrypt(chars, "elt");
                sr.Close();
                // The returned RCParameter is discarded here. The result is reached through
                // Communal.DicInformation[0], which RCParamete fills. Any parse failure makes this
                // method return false.
                txtToClass(decoded);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Splits decoded text into the header line and record lines. Record lines go into a typed
        /// DataTable, and RCParamete then builds the parameters object from the header and that
        /// table.
        /// </summary>
        public RCParameter txtToClass(string file)
        {
            string[] lines = file.Trim().Split(new string[] { "\r\n" }, StringSplitOptions.None);
            DataTable dt = CreateTable();
            for (int i = 1; i < lines.Length; i++)
            {
                // A record line written by TableToTxt splits into eight fields, matching the eight
                // columns of CreateTable. A line with more fields makes dr[j] throw for the ninth
                // index.
                string[] fields = lines[i].Split('#');
                DataRow dr = dt.NewRow();
                for (int j = 0; j < fields.Length; j++)
                {
                    // Strings are assigned to typed columns, so DataRow converts them, e.g. "25.3"
                    // into the Single Temp column and "True" into a Boolean column. Text that
                    // cannot convert throws out to openElt.
                    dr[j] = fields[j];
                }
                // Id is the primary key, so two lines with the same Id value make Rows.Add throw a
                // constraint error, and the whole load then fails.
                dt.Rows.Add(dr);
            }
            RCParameter parClass = RCParamete(dt, lines[0]);
            return parClass;
        }
        /// <summary>
        /// Defines the record table layout used when loading: num, Id, Time, Temp, Hum, Mark,
        /// Pause, Stop, in that order. Loading assigns fields by position, so this order must match
        /// the order of fields in each record line.
        /// </summary>
        public DataTable CreateTable()
        {
            DataTable dataTable = new DataTable();

            DataColumn num = new DataColumn();
            num.DataType = System.Type.GetType("System.Int32");
            num.ColumnName = "num";
            dataTable.Columns.Add(num);

            DataColumn id = new DataColumn();
            id.DataType = System.Type.GetType("System.Int32");
            id.ColumnName = "Id";
            dataTable.Columns.Add(id);

            DataColumn date = new DataColumn();
            date.DataType = System.Type.GetType("System.DateTime");
            date.ColumnName = "Time";
            dataTable.Columns.Add(date);

            // Temp and Hum are the only columns that allow DBNull. The other columns must receive
            // a value that converts to their type.
            DataColumn tem = new DataColumn();
            tem.DataType = System.Type.GetType("System.Single");
            tem.ColumnName = "Temp";
            tem.AllowDBNull = true;
            dataTable.Columns.Add(tem);

            DataColumn hum = new DataColumn();
            hum.DataType = System.Type.GetType("System.Single");
            hum.ColumnName = "Hum";
            hum.AllowDBNull = true;
            dataTable.Columns.Add(hum);

            DataColumn mark = new DataColumn();
            mark.DataType = System.Type.GetType("System.Boolean");
            mark.ColumnName = "Mark";
            dataTable.Columns.Add(mark);

            DataColumn pause = new DataColumn();
            pause.DataType = System.Type.GetType("System.Boolean");
            pause.ColumnName = "Pause";
            dataTable.Columns.Add(pause);

            DataColumn stop = new DataColumn();
            stop.DataType = System.Type.GetType("System.Boolean");
            stop.ColumnName = "Stop";
            dataTable.Columns.Add(stop);

            // Making Id the key gives lookup by Id through the Rows collection and rejects
            // duplicate Ids.
            DataColumn[] columnAry = { id };
            dataTable.PrimaryKey = columnAry;
            return dataTable;
        }
        /// <summary>
        /// Maps the '#'-separated header fields back onto a new RCParameter by fixed index, using
        /// the layout TableToTxt writes. It attaches the record table, calls ComputePar on it and
        /// publishes the result in Communal.DicInformation[0]. A missing field or unparsable value
        /// throws out through the rethrow.
        /// </summary>
        private RCParameter RCParamete(DataTable DT, string strArr)
        {
            RCParameter parClass = new RCParameter();
            try
            {
                string[] files = strArr.Split('#');
                // The shared dictionary is emptied before parsing. If parsing then fails, it stays
                // empty rather than keeping the previously loaded run.
                Communal.DicInformation.Clear();
                // Field 0, the combined identifier, is skipped. Fields 3 and 4 already carry the
                // serial and travel numbers it was built from.
                parClass.Model = files[1].Trim();
                parClass.ProduceCode = files[2].Trim();
                parClass.SerialNum = files[3].Trim();
                parClass.TravelNum = files[4].Trim();
                parClass.TravelDSC = files[5].Trim();
                parClass.StartModeValue = Convert.ToInt32(files[6].Trim());

                // Needs at least three characters, each a digit, e.g. "101" becomes 1, 0, 1. A
                // shorter field throws.
                string stopMode = files[7];
                parClass.StopModeSet[0] = int.Parse(stopMode[0].ToString());
                parClass.StopModeSet[1] = int.Parse(stopMode[1].ToString());
                parClass.StopModeSet[2] = int.Parse(stopMode[2].ToString());

                parClass.StopModeActualValue = Convert.ToInt32(files[8]);
                parClass.ContinuousWorkValue = Convert.ToInt32(files[9]);
                parClass.PauseAllowValue = Convert.ToInt32(files[10]);
                parClass.PasswordAllowValue = Convert.ToInt32(files[11]);
                parClass.ProbeModeTValue = Convert.ToInt32(files[12]);
                parClass.TemType = files[13].Trim();
                // Besides filling the parameter, the temperature unit text is copied into the
                // shared Communal.TemUnit, so loading a file also changes that global setting.
                Communal.TemUnit = files[13].Trim();
                parClass.AlarmModeTValue = Convert.ToInt32(files[14].Trim());
                parClass.AlarmTypeUpTValue[0] = Convert.ToInt32(files[15].Trim());
                parClass.AlarmTypeUpTValue[1] = Convert.ToInt32(files[16].Trim());
                parClass.AlarmTypeUpTValue[2] = Convert.ToInt32(files[17].Trim());
                parClass.AlarmTypeDownTValue[0] = Convert.ToInt32(files[18].Trim());
                parClass.AlarmTypeDownTValue[1] = Convert.ToInt32(files[19].Trim());
                parClass.UpLimitT[0] = Convert.ToSingle(files[20].Trim());
                parClass.UpLimitT[1] = Convert.ToSingle(files[21].Trim());
                parClass.UpLimitT[2] = Convert.ToSingle(files[22].Trim());
                parClass.DownLimitT[0] = Convert.ToSingle(files[23].Trim());
                parClass.DownLimitT[1] = Convert.ToSingle(files[24].Trim());
                parClass.UpDelayAlarmT[0] = Convert.ToInt32(files[25].Trim());
                parClass.UpDelayAlarmT[1] = Convert.ToInt32(files[26].Trim());
                parClass.UpDelayAlarmT[2] = Convert.ToInt32(files[27].Trim());
                parClass.DownDelayAlarmT[0] = Convert.ToInt32(files[28].Trim());
                parClass.DownDelayAlarmT[1] = Convert.ToInt32(files[29].Trim());
                parClass.TimeZone = files[30].Trim();

                parClass.StateValue = Convert.ToInt32(files[31].Trim());
                parClass.DelayTime = Convert.ToInt32(files[32].Trim());
                parClass.TimingStart = Convert.ToDateTime(files[33].Trim());
                parClass.TimingStop = Convert.ToDateTime(files[34].Trim());
                parClass.Interval = Convert.ToInt32(files[35].Trim());
                parClass.Cycle = Convert.ToInt32(files[36].Trim());
                parClass.TotalRecord = Convert.ToInt32(files[37].Trim());
                parClass.ActualNumber = Convert.ToInt32(files[38].Trim());
                // Numbers and dates are parsed with the current culture, the same culture
                // TableToTxt used when it formatted them with default ToString. A file written
                // under one culture may not parse under another.
                parClass.RecordBeginTime = Convert.ToDateTime(files[39].Trim());
                parClass.RecordEndTime = Convert.ToDateTime(files[40].Trim());

                parClass.AlarmEventUp[0] = Convert.ToInt32(files[41].Trim());
                parClass.AlarmEventUp[1] = Convert.ToInt32(files[42].Trim());
                parClass.AlarmEventUp[2] = Convert.ToInt32(files[43].Trim());
                parClass.AlarmEventDown[0] = Convert.ToInt32(files[44].Trim());
                parClass.AlarmEventDown[1] = Convert.ToInt32(files[45].Trim());
                parClass.TotalTimeUp[0] = files[46].Trim();
                parClass.TotalTimeUp[1] = files[47].Trim();
                parClass.TotalTimeUp[2] = files[48].Trim();
                parClass.TotalTimeDown[0] = files[49].Trim();
                parClass.TotalTimeDown[1] = files[50].Trim();

                parClass.ReasonableTime = files[51].Trim();
                parClass.FirstTiggeredUp[0] = files[52].Trim();
                parClass.FirstTiggeredUp[1] = files[53].Trim();
                parClass.FirstTiggeredUp[2] = files[54].Trim();
                parClass.FirstTiggeredDown[0] = files[55].Trim();

                parClass.FirstTiggeredDown[1] = files[56].Trim();
                parClass.AlarmStatusUp[0] = files[57].Trim();
                parClass.AlarmStatusUp[1] = files[58].Trim();
                parClass.AlarmStatusUp[2] = files[59].Trim();
                parClass.AlarmStatusDown[0] = files[60].Trim();
                parClass.AlarmStatusDown[1] = files[61].Trim();
                // These slots always fill the Record_ values, even when the file was saved with a
                // range selected and holds the DT_ figures.
                parClass.Record_MaxT = Convert.ToSingle(files[62].Trim());
                parClass.Record_MinT = Convert.ToSingle(files[63].Trim());
                parClass.Record_averageT = Convert.ToSingle(files[64].Trim());
                parClass.DT_MaxVTime = Convert.ToDateTime(files[65].Trim());
                parClass.DT_MinVTime = Convert.ToDateTime(files[66].Trim());

                parClass.MKT = Convert.ToSingle(files[67].Trim());
                parClass.TemporaryPdfValue = Convert.ToInt32(files[68].Trim());
                parClass.ElapsedTime = files[69].Trim();
                parClass.BufferRing = int.Parse(files[70]);
                //RC-51H&MSL-51H
                int index = 71;
                // Must use the same model test as TableToTxt. For the two listed model strings, 17
                // extra fields at 71–87 are parsed and the mark field moves from index 71 to 88.
                if (parClass.Model == "RC-51H" || parClass.Model == "MSL-51H")
                {
                    index = 88;
                    parClass.AlarmUpTypeH = Convert.ToInt32(files[71].Trim());
                    parClass.AlarmDownTypeH = Convert.ToInt32(files[72].Trim());
                    parClass.UpLimitH[0] = Convert.ToSingle(files[73].Trim());
                    parClass.DownLimitH[0] = Convert.ToSingle(files[74].Trim());
                    parClass.DelayAlarmUpH = Convert.ToInt32(files[75].Trim());
                    parClass.DelayAlarmDownH = Convert.ToInt32(files[76].Trim());
                    parClass.AlarmEventUpH = Convert.ToInt32(files[77].Trim());
                    parClass.AlarmEventDownH = Convert.ToInt32(files[78].Trim());
                    parClass.TotalTimeUpH = files[79].Trim();
                    parClass.TotalTimeDownH = files[80].Trim();
                    parClass.AlarmStatusUpH = files[81].Trim();
                    parClass.AlarmStatusDownH = files[82].Trim();
                    parClass.Record_maxH = Convert.ToSingle(files[83].Trim());
                    parClass.Record_minH = Convert.ToSingle(files[84].Trim());
                    parClass.Record_averageH = Convert.ToSingle(files[85].Trim());
                    parClass.FirstTiggeredUpH = files[86].Trim();
                    parClass.FirstTiggeredDownH = files[87].Trim();
                }
                // Walks the mark field one character at a time. Text up to each '%' becomes a
                // MarkRecord entry, and at '&' the pending text becomes the last entry and
                // everything after '&' is parsed as MarkCount. Example: "a%b&2" gives MarkRecord
                // ["a","b"] and MarkCount 2. An empty field adds nothing and leaves MarkCount
                // unchanged.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < files[index].Trim().Length; i++)
                {
                    string str = files[index].Trim().Substring(i, 1);
                    if (str == "%")
                    {
                        parClass.MarkRecord.Add(sb.ToString());
                        sb.Clear();
                    }
                    else if (str == "&")
                    {
                        parClass.MarkRecord.Add(sb.ToString());
                        sb.Clear();
                        // The remainder after '&' runs to the end of the trimmed field. An empty
                        // remainder leaves MarkCount at its default, and the break stops the loop
                        // from reading the count digits as mark text.
                        str = files[index].Trim().Substring(i + 1, files[index].Trim().Length - i - 1);
                        if (str != string.Empty)
                            parClass.MarkCount = Convert.ToInt32(str);
                        break;
                    }
                    else
                    {
                        sb.Append(str);
                    }
                }

                // RecordDT must be assigned before ComputePar is called with the same table, and
                // both happen only after every header field has parsed.
                parClass.RecordDT = DT;
                parClass.ComputePar(DT);
                // Publishes the loaded run under key 0. openElt depends on this, because it
                // discards the return value.
                Communal.DicInformation[0] = parClass;
                return parClass;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so openElt's catch is where failures turn into a false
                // result.
                throw;
            }
        }
        /// <summary>
        /// XORs each character with the key character at the same position modulo the key length.
        /// With key "elt", positions 0, 1, 2, 3 use 'e', 'l', 't', 'e'. The key must be non-empty,
        /// because the modulo by zero throws for any non-empty content. Applying the same key twice
        /// restores the input.
        /// </summary>
        public static string TextEncrypt(string content, string secretKey)
        {
            char[] sourceContent = content.ToCharArray();
            char[] secretBytes = secretKey.ToCharArray();
            for (int i = 0; i < sourceContent.Length; i++)
            {
                // The key characters here are all below 128, so only the low seven bits of each
                // character change and ASCII text stays ASCII.
                sourceContent[i] ^= secretBytes[i % secretBytes.Length];
            }
            string sss = new string(sourceContent);
            return sss;
        }
        /// <summary>
        /// Inverse of TextEncrypt with the same key. It XORs the given array in place, so the
        /// caller's array holds the decoded characters afterwards.
        /// </summary>
        public static string TextDecrypt(char[] data, string secretKey)
        {
            char[] skey = secretKey.ToCharArray();
            for (int i = 0; i < data.Length; ++i)
            {
                // A character equal to its key character becomes '\0'. That is harmless because
                // the whole string is written and read as one block, not line by line.
                data[i] = (char)(data[i] ^ skey[i % skey.Length]);
            }

            return new string(data);
        }
        #endregion
        #region cfg编解码
        /// <summary>
        /// 数据编码
        /// </summary>
        /// <param name="path">根目录</param>
        /// <param name="rcCfg">参数类</param>
        /// <returns></returns>
        public bool codeingEcfg(string path, RcCfg rcCfg)
        {
            // Builds the XML text first, so an exception while reading rcCfg values throws out of
            // here before the file is touched.
            string xmlStr = CreateXML(rcCfg);
            // Uses a different key from the run files, so a configuration file and a run file are
            // not interchangeable.
            string encoded = TextEncrypt(xmlStr, "ecfg");
            // File.CreateText writes UTF-8 and replaces any existing file. decodeEcfg reads back
            // as UTF-8 to match.
            System.IO.StreamWriter sw = File.CreateText(path);
            sw.Write(encoded);
            sw.Flush();
            sw.Close();
            // Has no catch, so it either returns true or throws to the caller.
            return true;
        }
        /// <summary>
        /// Serializes every RcCfg setting as a text child element of one Parameter root, in a fixed
        /// order, and returns the document text including the declaration. newRcCfg looks elements
        /// up by name anywhere in the document, so their order here does not matter for loading.
        /// </summary>
        public string CreateXML(RcCfg rcCfg)
        {
            XmlText xt;
            XmlDocument xmlDoc = new XmlDocument();
            //加入XML的声明段落,<?xml version="1.0" encoding="gb2312"?>
            XmlNode xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null);
            // The declaration must be appended before the root. Every later ChildNodes.Item(1)
            // call relies on the root being the second child of the document. The encoding named
            // in it is only text; the bytes are written and read as UTF-8.
            xmlDoc.AppendChild(xmldecl);
            //加入一个根元素
            XmlElement xmlelem = xmlDoc.CreateElement("Parameter");
            // An empty text node is added to the root before any elements, so the root's first
            // child is that node and the setting elements follow it.
            xt = xmlDoc.CreateTextNode("");
            xmlelem.AppendChild(xt);
            xmlDoc.AppendChild(xmlelem);
            //加入另外一个元素
            XmlElement travelID = xmlDoc.CreateElement("", "travelID", "");
            xt = xmlDoc.CreateTextNode(rcCfg.TravelID);
            // Text nodes escape markup characters when serialized, so a TravelID or password
            // containing '<' or '&' still yields well-formed XML.
            travelID.AppendChild(xt);
            //返回的是根元素，新加入的元素作为根元素的子元素  
            xmlDoc.ChildNodes.Item(1).AppendChild(travelID);

            XmlElement travelDSC = xmlDoc.CreateElement("", "travelDSC", "");
            xt = xmlDoc.CreateTextNode(rcCfg.TravelDSC);
            travelDSC.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(travelDSC);
            //
            XmlElement interval = xmlDoc.CreateElement("", "interval", "");
            xt = xmlDoc.CreateTextNode(rcCfg.Interval.ToString());
            interval.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(interval);
            //
            XmlElement probeType = xmlDoc.CreateElement("", "probeType", "");
            xt = xmlDoc.CreateTextNode(rcCfg.ProbeType.ToString());
            probeType.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(probeType);
            //
            XmlElement passwordAllow = xmlDoc.CreateElement("", "passwordAllow", "");
            xt = xmlDoc.CreateTextNode(rcCfg.PasswordAllow.ToString());
            passwordAllow.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(passwordAllow);
            //
            XmlElement password = xmlDoc.CreateElement("", "password", "");
            xt = xmlDoc.CreateTextNode(rcCfg.Password);
            password.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(password);
            //
            XmlElement startMode = xmlDoc.CreateElement("", "startMode", "");
            xt = xmlDoc.CreateTextNode(rcCfg.StartMode.ToString());
            startMode.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(startMode);
            //
            XmlElement startDelay = xmlDoc.CreateElement("startDelay");
            xt = xmlDoc.CreateTextNode(rcCfg.StartDelay.ToString());
            startDelay.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(startDelay);
            //
            XmlElement startTime = xmlDoc.CreateElement("", "startTime", "");
            // Written with a fixed pattern so newRcCfg's Convert.ToDateTime gets a year-month-day
            // order to parse.
            xt = xmlDoc.CreateTextNode(rcCfg.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            startTime.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(startTime);
            //
            XmlElement multipleStartAllow = xmlDoc.CreateElement("", "multipleStartAllow", "");
            xt = xmlDoc.CreateTextNode(rcCfg.MultipleStartAllow.ToString());
            multipleStartAllow.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(multipleStartAllow);
            //
            XmlElement pauseAllow = xmlDoc.CreateElement("", "pauseAllow", "");
            xt = xmlDoc.CreateTextNode(rcCfg.PauseAllow.ToString());
            pauseAllow.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(pauseAllow);
            //
            XmlElement temporaryPDF = xmlDoc.CreateElement("", "temporaryPDF", "");
            xt = xmlDoc.CreateTextNode(rcCfg.TemporaryPDF.ToString());
            temporaryPDF.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(temporaryPDF);
            //
            XmlElement timeZone = xmlDoc.CreateElement("", "timeZone", "");
            xt = xmlDoc.CreateTextNode(rcCfg.TimeZone);
            timeZone.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(timeZone);

            XmlElement displayTime = xmlDoc.CreateElement("", "displayTime", "");
            xt = xmlDoc.CreateTextNode(rcCfg.DisplayTime.ToString());
            displayTime.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(displayTime);
            //
            XmlElement stopSet = xmlDoc.CreateElement("", "stopSet", "");
            // The three stop flags are packed without separators, e.g. {0,1,1} becomes "011".
            // newRcCfg reads exactly three characters back.
            string stopSetstr = "";
            stopSetstr += rcCfg.StopSet[0].ToString();
            stopSetstr += rcCfg.StopSet[1].ToString();
            stopSetstr += rcCfg.StopSet[2].ToString();
            xt = xmlDoc.CreateTextNode(stopSetstr);
            stopSet.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(stopSet);
            //
            XmlElement temeratureUnit = xmlDoc.CreateElement("", "temeratureUnit", "");
            xt = xmlDoc.CreateTextNode(rcCfg.TemeratureUnit);
            temeratureUnit.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(temeratureUnit);
            //
            XmlElement regulate = xmlDoc.CreateElement("", "regulate", "");
            xt = xmlDoc.CreateTextNode(rcCfg.Regulate);
            regulate.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(regulate);
            //
            XmlElement alarmMode = xmlDoc.CreateElement("", "alarmMode", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmMode.ToString());
            alarmMode.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmMode);
            //
            XmlElement alarmValueUp1 = xmlDoc.CreateElement("", "alarmValueUp1", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmValueUp1);
            alarmValueUp1.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmValueUp1);
            //
            XmlElement alarmValueUp2 = xmlDoc.CreateElement("", "alarmValueUp2", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmValueUp2);
            alarmValueUp2.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmValueUp2);
            //
            XmlElement alarmValueUp3 = xmlDoc.CreateElement("", "alarmValueUp3", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmValueUp3);
            alarmValueUp3.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmValueUp3);
            //
            XmlElement alarmValueDown1 = xmlDoc.CreateElement("", "alarmValueDown1", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmValueDown1);
            alarmValueDown1.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmValueDown1);
            //
            XmlElement alarmValueDown2 = xmlDoc.CreateElement("", "alarmValueDown2", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmValueDown2);
            alarmValueDown2.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmValueDown2);
            //
            XmlElement alarmTypeUp1 = xmlDoc.CreateElement("", "alarmTypeUp1", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeUp1.ToString());
            alarmTypeUp1.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmTypeUp1);
            //
            XmlElement alarmTypeUp2 = xmlDoc.CreateElement("", "alarmTypeUp2", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeUp2.ToString());
            alarmTypeUp2.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmTypeUp2);
            //
            XmlElement alarmTypeUp3 = xmlDoc.CreateElement("", "alarmTypeUp3", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeUp3.ToString());
            alarmTypeUp3.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmTypeUp3);
            //
            XmlElement alarmTypeDown1 = xmlDoc.CreateElement("", "alarmTypeDown1", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeDown1.ToString());
            alarmTypeDown1.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmTypeDown1);
            //
            XmlElement alarmTypeDown2 = xmlDoc.CreateElement("", "alarmTypeDown2", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeDown2.ToString());
            alarmTypeDown2.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmTypeDown2);
            //
            XmlElement alarmDelayUp1 = xmlDoc.CreateElement("", "alarmDelayUp1", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayUp1);
            alarmDelayUp1.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmDelayUp1);
            //
            XmlElement alarmDelayUp2 = xmlDoc.CreateElement("", "alarmDelayUp2", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayUp2);
            alarmDelayUp2.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmDelayUp2);
            //
            XmlElement alarmDelayUp3 = xmlDoc.CreateElement("", "alarmDelayUp3", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayUp3);
            alarmDelayUp3.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmDelayUp3);
            //
            XmlElement alarmDelayDown1 = xmlDoc.CreateElement("", "alarmDelayDown1", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayDown1);
            alarmDelayDown1.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmDelayDown1);
            //
            XmlElement alarmDelayDown2 = xmlDoc.CreateElement("", "alarmDelayDown2", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayDown2);
            alarmDelayDown2.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmDelayDown2);
            //
            XmlElement alarmCheckH1 = xmlDoc.CreateElement("", "alarmCheckH1", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmCheckH1);
            alarmCheckH1.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmCheckH1);
            //
            XmlElement alarmCheckH2 = xmlDoc.CreateElement("", "alarmCheckH2", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmCheckH2);
            alarmCheckH2.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmCheckH2);
            //
            XmlElement alarmCheckH3 = xmlDoc.CreateElement("", "alarmCheckH3", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmCheckH3);
            alarmCheckH3.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmCheckH3);
            //
            XmlElement alarmCheckL1 = xmlDoc.CreateElement("", "alarmCheckL1", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmCheckL1);
            alarmCheckL1.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmCheckL1);
            //
            XmlElement alarmCheckL2 = xmlDoc.CreateElement("", "alarmCheckL2", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmCheckL2);
            alarmCheckL2.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmCheckL2);
            //
            XmlElement pdfLanguage = xmlDoc.CreateElement("", "pdfLanguage", "");
            xt = xmlDoc.CreateTextNode(rcCfg.PdfLanguage.ToString());
            pdfLanguage.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(pdfLanguage);
            //RC-51H
            XmlElement alarmValueUp1H = xmlDoc.CreateElement("", "alarmValueUp1H", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmValueUp1H);
            alarmValueUp1H.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmValueUp1H);
            //
            XmlElement alarmValueDown1H = xmlDoc.CreateElement("", "alarmValueDown1H", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmValueDown1H);
            alarmValueDown1H.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmValueDown1H);
            //
            XmlElement alarmTypeUp1H = xmlDoc.CreateElement("", "alarmTypeUp1H", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeUp1H.ToString());
            alarmTypeUp1H.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmTypeUp1H);
            //
            XmlElement alarmTypeDown1H = xmlDoc.CreateElement("", "alarmTypeDown1H", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeDown1H.ToString());
            alarmTypeDown1H.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmTypeDown1H);
            //
            XmlElement alarmDelayUp1H = xmlDoc.CreateElement("", "alarmDelayUp1H", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayUp1H);
            alarmDelayUp1H.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmDelayUp1H);
            //
            XmlElement alarmDelayDown1H = xmlDoc.CreateElement("", "alarmDelayDown1H", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayDown1H);
            alarmDelayDown1H.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmDelayDown1H);
            //
            XmlElement alarmCheckHH = xmlDoc.CreateElement("", "alarmCheckHH", "");
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmCheckHH);
            alarmCheckHH.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmCheckHH);
            //
            XmlElement alarmCheckHL = xmlDoc.CreateElement("", "alarmCheckHL", "");
            // The element is named alarmCheckHL but carries AlarmCheckLH. newRcCfg maps the same
            // element name back to the same property, so the values survive a round trip.
            xt = xmlDoc.CreateTextNode(rcCfg.AlarmCheckLH);
            alarmCheckHL.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(alarmCheckHL);
            //产品规格
            XmlElement productAttr = xmlDoc.CreateElement("", "productAttr", "");
            // ProductAttr and BufferRing are written as their ToString text and read back with
            // Convert.ToInt32, so the read only works if that text is an integer.
            xt = xmlDoc.CreateTextNode(rcCfg.ProductAttr.ToString());
            productAttr.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(productAttr);
            //缓冲记录条数
            XmlElement bufferRing = xmlDoc.CreateElement("", "bufferRing", "");
            xt = xmlDoc.CreateTextNode(rcCfg.BufferRing.ToString());
            bufferRing.AppendChild(xt);
            xmlDoc.ChildNodes.Item(1).AppendChild(bufferRing);
            //
            return xmlDoc.InnerXml;
        }
        /// <summary>
        /// 数据解码
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public RcCfg decodeEcfg(string path)
        {
            // A failure while opening or reading the file returns this fresh, default RcCfg, while
            // a failure while parsing makes newRcCfg return null. Callers therefore get either a
            // default object or null, depending on where it failed.
            RcCfg rcCfg = new RcCfg();
            try
            {
                // Reads the whole file as UTF-8 text, the encoding File.CreateText used in
                // codeingEcfg, so the XOR is undone on the same characters.
                System.IO.StreamReader sr = new System.IO.StreamReader(path, System.Text.Encoding.UTF8);
                string text = sr.ReadToEnd();
                var chars = text.ToCharArray();
                // A wrong key or a file from another source decodes to text that is not XML, which
                // newRcCfg turns into a null result.
                var decoded = TextDecrypt(chars, "ecfg");
                sr.Close();
                // newRcCfg's result replaces the default object, so a null from it is what this
                // method returns.
                rcCfg = newRcCfg(decoded);
                return rcCfg;
            }
            catch (Exception ex)
            {
                return rcCfg;
            }
        }
        /// <summary>
        /// Parses the decoded XML and copies each setting it finds into a new RcCfg. Each element
        /// is searched for by name anywhere in the document, and a missing element leaves that
        /// property at RcCfg's default, so older files with fewer elements still load. Any parse or
        /// conversion error returns null.
        /// </summary>
        private RcCfg newRcCfg(string xmlStr)
        {
            RcCfg rcCfg = new RcCfg();
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, DTDs or entities named in the text are not fetched from
                // outside while loading.
                doc.XmlResolver = null;
                doc.LoadXml(xmlStr);
                // Every lookup below uses a "//" path that searches the whole document, so
                // elements are found even if they are not direct children of Parameter.
                XmlNode root = doc.SelectSingleNode("Parameter");
                XmlNode node = doc.SelectSingleNode("//travelID ");
                if (node != null)
                {
                    rcCfg.TravelID = node.InnerText;
                }
                XmlNode node1 = doc.SelectSingleNode("//travelDSC ");
                if (node1 != null)
                {
                    rcCfg.TravelDSC = node1.InnerText;
                }
                XmlNode node2 = doc.SelectSingleNode("//interval");
                if (node2 != null)
                {
                    // Interval, StartDelay, the alarm values, delays and checks are kept as raw
                    // text. Only the fields passed through Convert.ToInt32 or Convert.ToDateTime
                    // can fail on bad content.
                    rcCfg.Interval = node2.InnerText;
                }
                XmlNode node3 = doc.SelectSingleNode("//probeType");
                if (node3 != null)
                {
                    rcCfg.ProbeType = Convert.ToInt32(node3.InnerText);
                }
                XmlNode node4 = doc.SelectSingleNode("//passwordAllow");
                if (node4 != null)
                {
                    rcCfg.PasswordAllow = Convert.ToInt32(node4.InnerText);
                }
                XmlNode node5 = doc.SelectSingleNode("//password");
                if (node5 != null)
                {
                    rcCfg.Password = node5.InnerText;
                }
                XmlNode node6 = doc.SelectSingleNode("//startMode");
                if (node6 != null)
                {
                    rcCfg.StartMode = Convert.ToInt32(node6.InnerText);
                }
                XmlNode node7 = doc.SelectSingleNode("//startDelay");
                if (node7 != null)
                {
                    rcCfg.StartDelay = node7.InnerText;
                }
                XmlNode node8 = doc.SelectSingleNode("//startTime");
                if (node8 != null)
                {
                    // Parses text written by CreateXML with the yyyy-MM-dd HH:mm:ss pattern. Other
                    // text that Convert.ToDateTime cannot read sends the whole load to the null
                    // result.
                    rcCfg.StartTime = Convert.ToDateTime(node8.InnerText);
                }
                XmlNode node9 = doc.SelectSingleNode("//multipleStartAllow");
                if (node9 != null)
                {
                    rcCfg.MultipleStartAllow = Convert.ToInt32(node9.InnerText);
                }
                XmlNode node10 = doc.SelectSingleNode("//pauseAllow");
                if (node10 != null)
                {
                    rcCfg.PauseAllow = Convert.ToInt32(node10.InnerText);
                }
                XmlNode node11 = doc.SelectSingleNode("//temporaryPDF");
                if (node11 != null)
                {
                    rcCfg.TemporaryPDF = Convert.ToInt32(node11.InnerText);
                }
                XmlNode node12 = doc.SelectSingleNode("//timeZone");
                if (node12 != null)
                {
                    rcCfg.TimeZone = node12.InnerText;
                }
                XmlNode node13 = doc.SelectSingleNode("//displayTime");
                if (node13 != null)
                {
                    rcCfg.DisplayTime = Convert.ToInt32(node13.InnerText);
                }
                XmlNode node14 = doc.SelectSingleNode("//stopSet");
                if (node14 != null)
                {
                    // Needs at least three digit characters, e.g. "011" gives 0, 1, 1. A shorter
                    // text throws and the whole configuration comes back null.
                    string stopSetStr = node14.InnerText;
                    rcCfg.StopSet[0] = Convert.ToInt32(stopSetStr[0].ToString());
                    rcCfg.StopSet[1] = Convert.ToInt32(stopSetStr[1].ToString());
                    rcCfg.StopSet[2] = Convert.ToInt32(stopSetStr[2].ToString());
                }
                XmlNode node15 = doc.SelectSingleNode("//temeratureUnit");
                if (node15 != null)
                {
                    rcCfg.TemeratureUnit = node15.InnerText;
                }
                XmlNode node16 = doc.SelectSingleNode("//regulate");
                if (node16 != null)
                {
                    rcCfg.Regulate = node16.InnerText;
                }
                XmlNode node17 = doc.SelectSingleNode("//alarmMode");
                if (node17 != null)
                {
                    rcCfg.AlarmMode = Convert.ToInt32(node17.InnerText);
                }
                XmlNode node18 = doc.SelectSingleNode("//alarmValueUp1");
                if (node18 != null)
                {
                    rcCfg.AlarmValueUp1 = node18.InnerText;
                }
                XmlNode node19 = doc.SelectSingleNode("//alarmValueUp2 ");
                if (node19 != null)
                {
                    rcCfg.AlarmValueUp2 = node19.InnerText;
                }
                XmlNode node20 = doc.SelectSingleNode("//alarmValueUp3");
                if (node20 != null)
                {
                    rcCfg.AlarmValueUp3 = node20.InnerText;
                }
                XmlNode node21 = doc.SelectSingleNode("//alarmValueDown1");
                if (node21 != null)
                {
                    rcCfg.AlarmValueDown1 = node21.InnerText;
                }
                XmlNode node22 = doc.SelectSingleNode("//alarmValueDown2");
                if (node22 != null)
                {
                    rcCfg.AlarmValueDown2 = node22.InnerText;
                }
                XmlNode node23 = doc.SelectSingleNode("//alarmTypeUp1");
                if (node23 != null)
                {
                    rcCfg.AlarmTypeUp1 = Convert.ToInt32(node23.InnerText);
                }
                XmlNode node24 = doc.SelectSingleNode("//alarmTypeUp2");
                if (node24 != null)
                {
                    rcCfg.AlarmTypeUp2 = Convert.ToInt32(node24.InnerText);
                }
                XmlNode node25 = doc.SelectSingleNode("//alarmTypeUp3");
                if (node25 != null)
                {
                    rcCfg.AlarmTypeUp3 = Convert.ToInt32(node25.InnerText);
                }
                XmlNode node26 = doc.SelectSingleNode("//alarmTypeDown1");
                if (node26 != null)
                {
                    rcCfg.AlarmTypeDown1 = Convert.ToInt32(node26.InnerText);
                }
                XmlNode node27 = doc.SelectSingleNode("//alarmTypeDown2");
                if (node27 != null)
                {
                    rcCfg.AlarmTypeDown2 = Convert.ToInt32(node27.InnerText);
                }
                XmlNode node28 = doc.SelectSingleNode("//alarmDelayUp1");
                if (node28 != null)
                {
                    rcCfg.AlarmDelayUp1 = node28.InnerText;
                }
                XmlNode node29 = doc.SelectSingleNode("//alarmDelayUp2");
                if (node29 != null)
                {
                    rcCfg.AlarmDelayUp2 = node29.InnerText;
                }
                XmlNode node30 = doc.SelectSingleNode("//alarmDelayUp3");
                if (node30 != null)
                {
                    rcCfg.AlarmDelayUp3 = node30.InnerText;
                }
                XmlNode node31 = doc.SelectSingleNode("//alarmDelayDown1");
                if (node31 != null)
                {
                    rcCfg.AlarmDelayDown1 = node31.InnerText;
                }
                XmlNode node32 = doc.SelectSingleNode("//alarmDelayDown2");
                if (node32 != null)
                {
                    rcCfg.AlarmDelayDown2 = node32.InnerText;
                }
                XmlNode node33 = doc.SelectSingleNode("//alarmCheckH1");
                if (node33 != null)
                {
                    rcCfg.AlarmCheckH1 = node33.InnerText;
                }
                XmlNode node34 = doc.SelectSingleNode("//alarmCheckH2");
                if (node34 != null)
                {
                    rcCfg.AlarmCheckH2 = node34.InnerText;
                }
                XmlNode node35 = doc.SelectSingleNode("//alarmCheckH3");
                if (node35 != null)
                {
                    rcCfg.AlarmCheckH3 = node35.InnerText;
                }
                XmlNode node36 = doc.SelectSingleNode("//alarmCheckL1");
                if (node36 != null)
                {
                    rcCfg.AlarmCheckL1 = node36.InnerText;
                }
                XmlNode node37 = doc.SelectSingleNode("//alarmCheckL2");
                if (node37 != null)
                {
                    rcCfg.AlarmCheckL2 = node37.InnerText;
                }
                XmlNode node38 = doc.SelectSingleNode("//pdfLanguage");
                if (node38 != null)
                {
                    rcCfg.PdfLanguage = Convert.ToInt32(node38.InnerText);
                }
                XmlNode node39 = doc.SelectSingleNode("//alarmValueUp1H");
                if (node39 != null)
                {
                    rcCfg.AlarmValueUp1H = node39.InnerText;
                }
                XmlNode node40 = doc.SelectSingleNode("//alarmValueDown1H");
                if (node40 != null)
                {
                    rcCfg.AlarmValueDown1H = node40.InnerText;
                }
                XmlNode node41 = doc.SelectSingleNode("//alarmTypeUp1H");
                if (node41 != null)
                {
                    rcCfg.AlarmTypeUp1H = Convert.ToInt32(node41.InnerText);
                }
                XmlNode node42 = doc.SelectSingleNode("//alarmTypeDown1H");
                if (node42 != null)
                {
                    rcCfg.AlarmTypeDown1H = Convert.ToInt32(node42.InnerText);
                }
                XmlNode node43 = doc.SelectSingleNode("//alarmDelayUp1H");
                if (node43 != null)
                {
                    rcCfg.AlarmDelayUp1H = node43.InnerText;
                }
                XmlNode node44 = doc.SelectSingleNode("//alarmDelayDown1H");
                if (node44 != null)
                {
                    rcCfg.AlarmDelayDown1H = node44.InnerText;
                }
                XmlNode node45 = doc.SelectSingleNode("//alarmCheckHH");
                if (node45 != null)
                {
                    rcCfg.AlarmCheckHH = node45.InnerText;
                }
                XmlNode node46 = doc.SelectSingleNode("//alarmCheckHL");
                if (node46 != null)
                {
                    // Reads the element CreateXML wrote as alarmCheckHL back into AlarmCheckLH,
                    // the property it was written from.
                    rcCfg.AlarmCheckLH = node46.InnerText;
                }
                XmlNode node47 = doc.SelectSingleNode("//productAttr");
                if (node47 != null)
                {
                    rcCfg.ProductAttr = Convert.ToInt32(node47.InnerText);
                }
                XmlNode node48 = doc.SelectSingleNode("//bufferRing");//缓冲记录条数
                if (node48 != null)
                {
                    rcCfg.BufferRing = Convert.ToInt32(node48.InnerText);
                }
                // Reached only when every present element converted, so a returned object always
                // reflects the whole file.
                return rcCfg;
            }
            catch (Exception ex)
            {
                // Any failure, from malformed XML to one bad number, discards all values parsed so
                // far and returns null.
                return null;
            }
        }
        #endregion
    }
}
