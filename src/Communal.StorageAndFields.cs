/*
 * Stores temperature and humidity records read from a device in a SQL Server CE database, and
 * holds the program-wide state that saving uses. Each saved record set gets a row in the Parameter
 * table and its own data table, named from DicInformation[0]'s serial and travel numbers. saveDB
 * and saveDB2 build a parameterised INSERT from a DataTable's columns and push its rows through a
 * shared adapter. ManualSave and ManualSave_2 compare the stored Parameter row with the device's
 * current values and then append, replace or skip. analysisRecord unpacks raw 8-byte records, and
 * successful saves end by reconnecting CEConn and reloading parameterDT.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Data;
using RC.Properties;
using System.Globalization;
namespace RC
{
    //存放公共的方法

    public partial class Communal
    {
        #region 表名转义
        /// <summary>
        /// 表名加方括号转义
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string quoteName( string name )
        {
            // Wraps the name in square brackets and doubles any closing bracket inside it, so the
            // name cannot end the quoted identifier early: a]b becomes [a]]b], and null becomes
            // the empty identifier [].
            return "[" + ( name ?? "" ).Replace( "]", "]]" ) + "]";
        }
        #endregion


        #region 保存数据到数据库中
        /// <summary>
        /// 保存数据到数据库中
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sda"></param>
        /// <param name="tName"></param>
        /// <returns></returns>
        public static bool saveDB( System.Data.DataTable dt, SqlCeDataAdapter sda, string tName )
        {
            // Builds one INSERT for tName from dt's columns, binds each parameter to the
            // same-named source column, and lets the adapter run it once per row. Returns true on
            // success; on any exception it shows the message with the stack trace and returns
            // false. The adapter's InsertCommand is replaced on every call, so after the call the
            // shared adapter keeps the statement for the last table saved.
            try
            {
                #region 从datatable里获取数据下载到数据库中
                // Example: for columns num, ID, Time and Temp the finished text is insert into
                // [T](ID,Time,Temp)values(@ID,@Time,@Temp).
                string sqlStr = "insert into " + quoteName( tName ) + "(";
                for( int i = 0; i <= dt.Columns.Count - 1; i++ )
                {
                    // num is left out because the tables savedatabase creates make it an IDENTITY
                    // column that the database fills. Names starting with a lowercase u are also
                    // left out of the column list.
                    if( dt.Columns[i].ColumnName != "num" && !dt.Columns[i].ColumnName.StartsWith( "u" ) )
                    {
                        sqlStr = sqlStr + dt.Columns[i].ColumnName + ",";
                    }
                }
                // Removes the comma after the last column name. If no column qualified, the text
                // ends in an open parenthesis and is left as it is.
                if( sqlStr.EndsWith( "," ) )
                {
                    sqlStr = sqlStr.Substring( 0, sqlStr.Length - 1 );
                }
                sqlStr = sqlStr + ")values(";
                // Placeholders are named @ plus the column name, and this loop filters only on
                // num.
                for( int i = 0; i <= dt.Columns.Count - 1; i++ )
                {
                    if( dt.Columns[i].ColumnName != "num" )
                    {
                        sqlStr = sqlStr + "@" + dt.Columns[i].ColumnName + ",";
                    }
                }
                if( sqlStr.EndsWith( "," ) )
                {
                    sqlStr = sqlStr.Substring( 0, sqlStr.Length - 1 );
                }
                sqlStr = sqlStr + ")";

                // The command is bound to the shared connection, and it runs there when Update
                // executes below.
                sda.InsertCommand = new SqlCeCommand( sqlStr, CEConn );

                // Each parameter's SourceColumn is the column name, so for every row the adapter
                // copies that row's value into the parameter. The type checks are independent ifs
                // on the short type name, so a column matches at most one of them, and a column of
                // any other type gets no parameter here.
                for( int i = 0; i <= dt.Columns.Count - 1; i++ )
                {
                    if( dt.Columns[i].ColumnName != "num" )
                    {
                        if( dt.Columns[i].DataType.Name == "Single" )      //单精度浮点数
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.Real, 0, dt.Columns[i].ColumnName );

                        }
                        if( dt.Columns[i].DataType.Name == "DateTime" )      //日期型
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.DateTime, 0, dt.Columns[i].ColumnName );
                        }
                        if( dt.Columns[i].DataType.Name == "String" )      //字符型
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.NChar, 0, dt.Columns[i].ColumnName );
                        }
                        if( dt.Columns[i].DataType.Name == "Int32" )      //int型
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.Int, 0, dt.Columns[i].ColumnName );
                        }
                        if( dt.Columns[i].DataType.Name == "Int16" )      //short 
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.SmallInt, 0, dt.Columns[i].ColumnName );
                        }

                        if( dt.Columns[i].DataType.Name == "Decimal" )      //Decimal 
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.Decimal, 0, dt.Columns[i].ColumnName );
                        }
                        if( dt.Columns[i].DataType.Name == "Boolean" )      //布尔型
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                  SqlDbType.Bit, 0, dt.Columns[i].ColumnName );
                        }

                    }
                }

                // Update runs InsertCommand for each row whose RowState is Added. With the default
                // AcceptChangesDuringUpdate it then marks each inserted row Unchanged, so calling
                // again with the same table does not insert those rows a second time.
                sda.Update( dt );
                #endregion
                return true;
            }
            catch( Exception ex )
            {
                MessageBox.Show(ex.Message + "    " + ex.StackTrace);
                return false;
            }
        }


        /// <summary>
        /// 保存数据到数据库中 独立模式1采用的
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sda"></param>
        /// <param name="tName"></param>
        /// <returns></returns>
        public static bool saveDB2( System.Data.DataTable dt, SqlCeDataAdapter sda, string tName )
        {
            // Builds and binds the INSERT exactly as saveDB does, then also routes rows in the
            // Modified state to an INSERT. Both added and changed rows therefore end up as new
            // rows in the table. The return value and the error message box work as in saveDB.
            try
            {
                #region 从datatable里获取数据下载到数据库中
                string sqlStr = "insert into " + quoteName( tName ) + "(";
                for( int i = 0; i <= dt.Columns.Count - 1; i++ )
                {
                    if( dt.Columns[i].ColumnName != "num" && !dt.Columns[i].ColumnName.StartsWith( "u" ) )
                    {
                        sqlStr = sqlStr + dt.Columns[i].ColumnName + ",";
                    }
                }
                if( sqlStr.EndsWith( "," ) )
                {
                    sqlStr = sqlStr.Substring( 0, sqlStr.Length - 1 );
                }
                sqlStr = sqlStr + ")values(";
                for( int i = 0; i <= dt.Columns.Count - 1; i++ )
                {
                    if( dt.Columns[i].ColumnName != "num" )
                    {
                        sqlStr = sqlStr + "@" + dt.Columns[i].ColumnName + ",";
                    }
                }
                if( sqlStr.EndsWith( "," ) )
                {
                    sqlStr = sqlStr.Substring( 0, sqlStr.Length - 1 );
                }
                sqlStr = sqlStr + ")";

                sda.InsertCommand = new SqlCeCommand( sqlStr, CEConn );

                for( int i = 0; i <= dt.Columns.Count - 1; i++ )
                {
                    if( dt.Columns[i].ColumnName != "num" )
                    {
                        if( dt.Columns[i].DataType.Name == "Single" )      //单精度浮点数
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.Real, 0, dt.Columns[i].ColumnName );

                        }
                        if( dt.Columns[i].DataType.Name == "DateTime" )      //日期型
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.DateTime, 0, dt.Columns[i].ColumnName );
                        }
                        if( dt.Columns[i].DataType.Name == "String" )      //字符型
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.NChar, 0, dt.Columns[i].ColumnName );
                        }
                        if( dt.Columns[i].DataType.Name == "Int32" )      //int型
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.Int, 0, dt.Columns[i].ColumnName );
                        }
                        if( dt.Columns[i].DataType.Name == "Int16" )      //short 
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.SmallInt, 0, dt.Columns[i].ColumnName );
                        }

                        if( dt.Columns[i].DataType.Name == "Decimal" )      //Decimal 
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                 SqlDbType.Decimal, 0, dt.Columns[i].ColumnName );
                        }
                        if( dt.Columns[i].DataType.Name == "Boolean" )      //布尔型
                        {
                            sda.InsertCommand.Parameters.Add( dt.Columns[i].ColumnName,
                                  SqlDbType.Bit, 0, dt.Columns[i].ColumnName );
                        }
                    }
                }

                // Constructing the builder attaches it to the adapter. It derives its statements
                // from the adapter's SelectCommand, so that command must be set before
                // GetInsertCommand is called below.
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder( sda );

                sda.SelectCommand = new SqlCeCommand( "select * from " + quoteName( tName ), CEConn );

                // The builder's INSERT is installed as the UpdateCommand, so Update writes a
                // Modified row as a new row rather than changing an existing one. The
                // InsertCommand set above still handles Added rows.
                sda.UpdateCommand = cb.GetInsertCommand();

                sda.Update( dt );
                #endregion
                return true;
            }
            catch( Exception ex )
            {
                MessageBox.Show(ex.Message + "    " + ex.StackTrace);
                return false;
            }
        }
        #endregion

        #region 手动保存记录
        /// <summary>
        /// 手动保存记录
        /// 0停止
        /// 1出错
        /// 100成功没有保存返回
        /// </summary>
        /// <param name="TName"></param>
        public static bool ManualSave(string TName)
        {
            // Decides how the device data in DicInformation[0] meets a set already saved under
            // TName. If there is no Parameter row, the whole set is saved. If the begin time and
            // interval match, the device count (end) is compared with the stored count (start) to
            // append rows, replace the set, or return true without saving. If they differ, the old
            // set is removed and saved again when the user answers Yes. Returns false when the
            // user declines an append or replace, or when a step reports failure.
            try
            {
                int start;
                int end;

                // The name is placed inside a DataTable filter expression, so single quotes are
                // doubled. When several rows match, only rows[0] is used.
                System.Data.DataRow[] rows = parameterDT.Select("DataName='" + (TName ?? "").Replace("'", "''") + "'");
                #region 如果数据库中已存在
                if (rows.Length > 0)
                {
                    // Matching stored begin time and interval mean the saved set and the device
                    // data belong to the same recording run. A mismatch sends the flow to the
                    // replace question in the outer else.
                    if((DateTime)rows[0]["RecordBeginTime"]==DicInformation[0].RecordBeginTime && Convert.ToInt32(rows[0]["Interval"])==DicInformation[0].Interval)
                    {
                        start = Convert.ToInt32(rows[0]["ActualNumber"]);   //设备记录开始时间
                        end = DicInformation[0].ActualNumber;
                        // Examples: stored 100 and device 150 append rows 100 to 149. Both at
                        // 32000, the initial RecorderCapacity value, take the replace branch. A
                        // device count at or below the stored count, when the two are not both
                        // 32000, returns true without asking.
                        if (end > start || (end == 32000 && start == 32000))
                        {
                            if (System.Windows.Forms.MessageBox.Show(Language.LNG_DataCoverageNote1 + TName + Language.LNG_DataCoverageNote2, "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                if (end > start)
                                {
                                    // The Parameter row is updated before any new rows are
                                    // written. If insertRow then fails, the row already holds the
                                    // device's new values.
                                    if (!writeParameterDT(TName, DicInformation[0], "Updata"))
                                    {
                                        System.Windows.Forms.MessageBox.Show(Language.LNG_SaveError);
                                        return false;
                                    }
                                    if (!insertRow(TName, start, end))
                                    {
                                        System.Windows.Forms.MessageBox.Show(Language.LNG_SaveError);
                                        return false;
                                    }
                                }
                                else          //直接覆盖，因为是单片机环形缓存，数据过多会覆盖
                                {
                                    // deleteTable removes only the Parameter row and dropTable
                                    // removes the data table. savedatabase then finds no Parameter
                                    // row for the name and saves the whole set again.
                                    deleteTable(TName);
                                    dropTable(TName);
                                    // savedatabase returns nothing and reports its own errors, so
                                    // true is returned whatever it did.
                                    savedatabase();
                                    return true;
                                }
                                FrmUpSucess f = new FrmUpSucess();
                                f.ShowDialog();
                            }
                            else                    //不主动覆盖
                            {
                                return false;
                            }
                        }
                        else                        //以前保存的记录和设备没有冲突
                        {
                            return true;//成功没有保存返回
                        }
                    }
                    else
                    {

                        // On No, nothing is removed and the method still falls through to return
                        // true.
                        if (System.Windows.Forms.MessageBox.Show(Language.LNG_DataCoverageNote1 + TName + Language.LNG_DataCoverageNote2, "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            deleteTable(TName);
                            dropTable(TName);
                            savedatabase();
                        }
                    }
                }
                #endregion
                else               //无册数据，则直接保存
                {
                    // As above, savedatabase reports its own failures, so this branch returns true
                    // either way.
                    savedatabase();
                    return true;
                }
                return true;
            }
            catch (Exception e)
            {
                // The message appends the full exception text, including the stack trace, to the
                // translated save-error text.
                MessageBox.Show(Language.LNG_SaveError + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 手动保存记录 独立模式1专用
        /// 0停止
        /// 1出错
        /// 100成功没有保存返回
        /// </summary>
        /// <param name="TName"></param>
        public static bool ManualSave_2( string TName )
        {
            // Makes the same decision as ManualSave for data saved through savedatabase_2 and
            // saveDB2. There is no case for both counts being 32000: equal counts, or a device
            // count below the stored one, return true without saving or asking.
            try
            {
                int start;
                int end;
                System.Data.DataRow[] rows = parameterDT.Select( "DataName='" + ( TName ?? "" ).Replace( "'", "''" ) + "'" );
                #region 如果数据库中已存在
                if( rows.Length > 0 )
                {

                    if( (DateTime)rows[0]["RecordBeginTime"] == DicInformation[0].RecordBeginTime && Convert.ToInt32( rows[0]["Interval"] ) == DicInformation[0].Interval )
                    {
                        start = Convert.ToInt32( rows[0]["ActualNumber"] );   //设备记录开始时间
                        end = DicInformation[0].ActualNumber;
                        if( end > start )
                        {
                            if( MessageBox.Show( Language.LNG_DataCoverageNote1 + TName + Language.LNG_DataCoverageNote2, "", MessageBoxButtons.YesNo ) == DialogResult.Yes )
                            {
                                if( !writeParameterDT( TName, DicInformation[0], "Updata" ) )
                                {
                                    MessageBox.Show( Language.LNG_SaveError );
                                    return false;
                                }
                                if( !insertRow( TName, start, end ) )
                                {
                                    MessageBox.Show( Language.LNG_SaveError );
                                    return false;
                                }

                                FrmUpSucess f = new FrmUpSucess();
                                f.ShowDialog();
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return true;//成功没有保存返回
                        }
                    }
                    else
                    {

                        if( MessageBox.Show( Language.LNG_DataCoverageNote1 + TName + Language.LNG_DataCoverageNote2, "", MessageBoxButtons.YesNo ) == DialogResult.Yes )
                        {
                            deleteTable( TName );
                            dropTable( TName );
                            // savedatabase_2 computes its own table name from DicInformation[0],
                            // adding the _X1 suffix when TravelNum is not blank, so the name it
                            // saves under can differ from TName.
                            savedatabase_2();
                        }
                    }

                }
                #endregion
                else               //无册数据，则直接保存
                {
                    savedatabase_2();
                    return true;
                }
                return true;
            }
            catch( Exception e )
            {
                MessageBox.Show( Language.LNG_SaveError + e.ToString() );
                return false;
            }
        }


        /// <summary>
        /// 通过行操作将部分数据同步到数据库中
        /// </summary>
        /// <param name="oldNumber"></param>
        /// <param name="newNumber"></param>
        /// <returns></returns>
        private static bool insertRow( string tableName, int oldNumber, int newNumber )
        {
            // Copies RecordDT rows from index oldNumber up to newNumber - 1 into a new table with
            // the same columns, then appends them to tableName through saveDB. Afterwards it
            // reconnects and reloads parameterDT. Any exception, including newNumber beyond
            // RecordDT's row count, returns false without a message; saveDB shows its own.
            try
            {
                // Clone copies only the schema, so dt starts empty but has RecordDT's columns.
                System.Data.DataTable dt = DicInformation[0].RecordDT.Clone();

                CEAdp.DeleteCommand = new SqlCeCommand();

                // The loop is empty when newNumber is not greater than oldNumber. Example: 100 and
                // 150 import rows 100 to 149, fifty in all.
                for( int i = oldNumber; i < newNumber; i++ )
                {
                    // ImportRow copies the values and keeps the source row's RowState, and that
                    // state decides what the adapter's Update does with the row.
                    dt.ImportRow( DicInformation[0].RecordDT.Rows[i] );
                }

                if( !saveDB( dt, CEAdp, tableName ) )
                {
                    return false;
                }

                // DisConnectDB and connectionDB run in this order so the reload below reads
                // through a freshly opened CEConn.
                DisConnectDB();
                connectionDB();

                #region 重新加载
                // parameterDT is cleared before the reload so that it holds only the freshly read
                // rows, newest num first.
                parameterDT.Clear();
                ReadDT_ADP( "select * from Parameter order by num desc", parameterDT );
                #endregion
                return true;
            }
            catch( Exception e )
            {
                return false;
            }
        }

        #endregion


        #region 保存数据
        /// <summary>
        /// 保存数据
        /// </summary>
        public static void savedatabase()
        {
            // The table name is SerialNum alone when TravelNum is blank or whitespace, and
            // SerialNum_TravelNum otherwise: serial A1 with travel 7 gives A1_7. This runs before
            // the try, so a null TravelNum throws to the caller.
            string tableName;
            if( DicInformation[0].TravelNum.Trim() == "" )
            {
                tableName = DicInformation[0].SerialNum;
            }
            else
            {
                tableName = DicInformation[0].SerialNum + "_" + DicInformation[0].TravelNum;
            }
            try
            {
                #region
                // With nothing to save, the method shows a message and stops before touching the
                // database.
                if( DicInformation[0].RecordDT == null || DicInformation[0].RecordDT.Rows.Count == 0 )
                {
                    MessageBox.Show( Language.LNG_NullData );
                    return;
                }

                SqlCeCommand sqlCmd = CEConn.CreateCommand();
                sqlCmd.CommandText = "select count(*) from Parameter where DataName=@DataName";
                sqlCmd.Parameters.AddWithValue( "@DataName", tableName ?? "" );
                // A Parameter row under this name means the set is already saved, and the method
                // returns without a message. ExecuteScalar needs CEConn to be open.
                int n = (int)sqlCmd.ExecuteScalar();
                if( n > 0 )
                {
                    return;
                }


                // Lets the UI process pending messages before the database work starts.
                Application.DoEvents();
                #region 从界面展示表中向数据库中读数据


                string sqlSecectAllTemp = "select * from Parameter order by num desc";    //全部数据
                string sqlGetNumber = "select num from Parameter where DataName=@DataName";

                // The Parameter row is written before the data table exists, so every failure path
                // below removes it again with deleteTable. Otherwise the duplicate check above
                // would block a later retry under the same name.
                if( !writeParameterDT( tableName, DicInformation[0], "Insert" ) )
                {
                    MessageBox.Show( Language.LNG_SaveError );
                    return;
                }

                int number = 0;

                SqlCeCommand sqlSSelectCM = new SqlCeCommand( sqlGetNumber, CEConn );
                sqlSSelectCM.Parameters.AddWithValue( "@DataName", tableName ?? "" );
                number = (int)sqlSSelectCM.ExecuteScalar();



                // Each set gets its own table with an identity num key. saveDB then inserts
                // RecordDT's other columns into it by name.
                if( !CreateTable( "CREATE TABLE " + quoteName( tableName ) + " (num INTEGER IDENTITY(1,1) NOT NULL PRIMARY KEY " +
                     ",ID INTEGER " +
                     ",Time DATETIME " +
                     ",Temp REAL " +
                     ",Hum REAL" + ",Mark Bit,Pause Bit,Stop Bit)" ) )
                {
                    deleteTable( tableName );
                    MessageBox.Show( Language.LNG_SaveError );
                    return;
                }

                // The table exists at this point, so both the Parameter row and the table are
                // removed on failure.
                if( !saveDB( DicInformation[0].RecordDT, CEAdp, tableName ) )
                {
                    deleteTable( tableName );
                    dropTable( tableName );
                    MessageBox.Show( Language.LNG_SaveError );
                    return;
                }
                #endregion

                // The connection is reopened and parameterDT reloaded only after both the
                // Parameter row and the data rows are written.
                DisConnectDB();
                connectionDB();

                #region 重新加载
                parameterDT.Clear();
                ReadDT_ADP( sqlSecectAllTemp, parameterDT );
                #endregion

                // The success dialog is modal and appears only after the reload, so parameterDT
                // already lists the new set when the user closes it.
                FrmUpSucess f = new FrmUpSucess();

                f.ShowDialog();

                #endregion
            }
            catch( Exception e )
            {
                // Cleanup here is best effort, and its own errors are ignored so that the
                // save-error message is still shown. deleteTable and dropTable share one try, so
                // if deleteTable throws, dropTable is skipped.
                try
                {
                    deleteTable( tableName );
                    dropTable( tableName );
                }
                catch( Exception e1 )
                {
                }
                MessageBox.Show( Language.LNG_SaveError );
            }
        }



        /// <summary>
        /// 保存独立模式1数据
        /// </summary>
        public static void savedatabase_2( )
        {
            // Follows the same steps as savedatabase but inserts through saveDB2. The _X1 suffix
            // is added only when TravelNum is not blank. A blank TravelNum therefore gives plain
            // SerialNum, the same name savedatabase uses, and the duplicate check then stops the
            // second save.
            string tableName;
            if( DicInformation[0].TravelNum.Trim() == "" )
            {
                tableName = DicInformation[0].SerialNum;
            }
            else
            {
                tableName = DicInformation[0].SerialNum + "_" + DicInformation[0].TravelNum + "_X1";
            }
            try
            {
                #region
                if( DicInformation[0].RecordDT == null || DicInformation[0].RecordDT.Rows.Count == 0 )
                {
                    MessageBox.Show( Language.LNG_NullData );
                    return;
                }

                SqlCeCommand sqlCmd = CEConn.CreateCommand();
                sqlCmd.CommandText = "select count(*) from Parameter where DataName=@DataName";
                sqlCmd.Parameters.AddWithValue( "@DataName", tableName ?? "" );
                int n = (int)sqlCmd.ExecuteScalar();
                if( n > 0 )
                {
                    return;
                }


                Application.DoEvents();
                #region 从界面展示表中向数据库中读数据


                string sqlSecectAllTemp = "select * from Parameter order by num desc";    //全部数据
                string sqlGetNumber = "select num from Parameter where DataName=@DataName";

                if( !writeParameterDT( tableName, DicInformation[0], "Insert" ) )
                {
                    MessageBox.Show( Language.LNG_SaveError );
                    return;
                }

                int number = 0;

                SqlCeCommand sqlSSelectCM = new SqlCeCommand( sqlGetNumber, CEConn );
                sqlSSelectCM.Parameters.AddWithValue( "@DataName", tableName ?? "" );
                number = (int)sqlSSelectCM.ExecuteScalar();



                if( !CreateTable( "CREATE TABLE " + quoteName( tableName ) + " (num INTEGER IDENTITY(1,1) NOT NULL PRIMARY KEY " +
                     ",ID INTEGER " +
                     ",Time DATETIME " +
                     ",Temp REAL " +
                     ",Hum REAL" + ",Mark Bit,Pause Bit,Stop Bit)" ) )
                {
                    deleteTable( tableName );
                    MessageBox.Show( Language.LNG_SaveError );
                    return;
                }

                if( !saveDB2( DicInformation[0].RecordDT, CEAdp, tableName ) )
                {
                    deleteTable( tableName );
                    dropTable( tableName );
                    MessageBox.Show( Language.LNG_SaveError );
                    return;
                }
                #endregion

                DisConnectDB();
                connectionDB();

                #region 重新加载
                parameterDT.Clear();
                ReadDT_ADP( sqlSecectAllTemp, parameterDT );
                #endregion

                FrmUpSucess f = new FrmUpSucess();

                f.ShowDialog();

                #endregion
            }
            catch( Exception e )
            {
                try
                {
                    deleteTable( tableName );
                    dropTable( tableName );
                }
                catch( Exception e1 )
                {
                }
                MessageBox.Show( Language.LNG_SaveError );
            }
        }
        #endregion


        #region 删除 dropTable
        /// <summary>
        /// 删除表中的记录
        /// </summary>
        /// <param name="tableName"></param>
        public static void deleteTable( string tableName )
        {

            // Removes only the Parameter rows with that DataName and leaves the data table for
            // dropTable. The count query runs first, and the DELETE reuses the same command with
            // its @DataName parameter still attached. Exceptions are not caught here.
            SqlCeCommand sqlCmd = CEConn.CreateCommand();
            sqlCmd.CommandText = "select count(*) from Parameter where DataName=@DataName";
            sqlCmd.Parameters.AddWithValue( "@DataName", tableName ?? "" );
            int n = (int)sqlCmd.ExecuteScalar();
            if( n > 0 )
            {
                // Deletes every row that matches, not only one.
                sqlCmd.CommandText = "delete from Parameter where DataName=@DataName";   //删除参数表中的数据
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 删除数据表
        /// </summary>
        /// <param name="tableName"></param>
        public static void dropTable( string tableName )
        {
            // Any error, such as the table not existing, is swallowed, so callers can drop without
            // checking first.
            try
            {
                SqlCeCommand sqlCmd = CEConn.CreateCommand();
                sqlCmd.CommandText = "Drop table " + quoteName( tableName );
                sqlCmd.ExecuteNonQuery();
            }
            catch( Exception ex )
            {
            }
        }
        #endregion




        /// <summary>
        /// Unpacks len records of 8 bytes each, the first at offset 11 of recordByte, into
        /// dictionaries keyed Time, Mark, Pause, Stop, Temp and Hum. Slots whose first byte is 0xFF
        /// are skipped, so the list can be shorter than len. recordByte must hold at least 11 + 8 ×
        /// len bytes; if it is shorter, the exception ends the loop and the records decoded so far
        /// are returned.
        /// </summary>
        public static List<Dictionary<string, object>> analysisRecord(byte[] recordByte, int len)
        {
            Dictionary<string, object> dtItem;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();

            try
            {
                int index = 11;             //保存记录的下标

                int markTmp = 0;
                int pauseTmp = 0;
                int stopTmp = 0;
                int temp;                   //温度
                int hum;                    //湿度
                int year = 2000;            //年
                int month = 1;              //月
                int day = 1;                //日
                int hour = 1;               //时
                int minute = 1;             //分
                int second = 1;             //秒  
                float tempFloat = 0;        //温度值
                float humFloat = 0;         //湿度值
                DateTime dt;
                for( int i = 0; i < len; i++ )
                {
                    dtItem = new Dictionary<string, object>();
                    // Record i starts at byte 11 + 8i; for i = 2 that is byte 27.
                    if( !( recordByte[index + i * 8] == 0xFF ) )
                    {
                        // Byte 0 holds Mark in bit 0, Pause in bit 1 and Stop in bit 2. Bit 3 is
                        // read further down as the temperature sign.
                        markTmp = recordByte[index + i * 8] & 0x01;

                        pauseTmp = ( recordByte[index + i * 8] >> 1 ) & 0x01;

                        stopTmp = ( recordByte[index + i * 8] >> 2 ) & 0x01;


                        // Byte 1 bits 2-7 hold the second. Byte 2 bits 0-6 are added to 2000 for
                        // the year, and its bit 7 is the low bit of the month, whose other bits
                        // are byte 3 bits 0-2: low bits 3 with bit 7 set give 3 × 2 + 1 = 7. The
                        // day is byte 3 bits 3-7, the hour byte 4 bits 0-4, and the minute byte 6
                        // bits 0-5.
                        second = recordByte[index + 1 + i * 8] >> 2 & 0x3F;
                        year = 2000 + ( recordByte[index + 2 + i * 8] & 0x7F );
                        month = ( recordByte[index + 3 + i * 8] & 0x07 ) * 2 + ( ( recordByte[index + 2 + i * 8] >> 7 ) & 0x01 );
                        day = ( recordByte[index + 3 + i * 8] >> 3 ) & 0x1F;
                        hour = recordByte[index + 4 + i * 8] & 0x1F;
                        minute = recordByte[index + 6 + i * 8] & 0x3F;

                        try
                        {
                            // The bit fields allow values DateTime rejects, such as month 0, day
                            // 0, hour 24 or second 60. These throw here, and the record gets the
                            // fixed fallback time instead of being dropped.
                            dt = new DateTime( year, month, day, hour, minute, second );
                        }
                        catch( Exception ex )
                        {
                            dt = new DateTime( 2001, 1, 1, 1, 1, 1 );
                        }



                        #region 温度代码
                        // Temperature is 11 bits in tenths: byte 5 gives the high eight and byte 4
                        // bits 5-7 the low three, with byte 0 bit 3 as the sign. Example: byte 5 =
                        // 15 and byte 4 = 0xA0 give 15 × 8 + 5 = 125, which is 12.5, or -12.5 when
                        // the sign bit is set.
                        temp = ( recordByte[index + 5 + i * 8] << 3 ) + ( recordByte[index + 4 + i * 8] >> 5 );
                        if( ( ( recordByte[index + i * 8] >> 3 ) & 0x01 ) == 0 )
                        {
                            tempFloat = (float)( ( temp / 10.0 ) );
                        }
                        else
                        {
                            tempFloat = (float)( -( temp / 10.0 ) );
                        }
                        #endregion
                        #region 湿度代码
                        // Humidity is in tenths: byte 7 gives the high eight bits and byte 6 bits
                        // 6-7 the low two. Example: byte 7 = 150 and byte 6 = 0x80 give 150 × 4 +
                        // 2 = 602, which is 60.2.
                        hum = ( recordByte[index + 7 + i * 8] << 2 ) + ( ( recordByte[index + 6 + i * 8] & 0xC0 ) >> 6 );
                        if( hum < 2048 )
                        {
                            humFloat = (float)( hum / 10.0 );
                        }
                        else
                        {
                            humFloat = (float)( -( ( hum - 2048 ) / 10.0 ) );
                        }
                        #endregion

                        // Mark, Pause and Stop are stored as boxed int 0 or 1, and Temp and Hum as
                        // boxed float, so readers must unbox them as those exact types.
                        dtItem.Add( "Time", dt );      //检测的时间
                        dtItem.Add( "Mark", markTmp );
                        dtItem.Add( "Pause", pauseTmp );
                        dtItem.Add( "Stop", stopTmp );
                        dtItem.Add( "Temp", tempFloat );
                        dtItem.Add( "Hum", humFloat );

                        list.Add( dtItem );
                    }
                }
                return list;
            }
            catch( Exception ex )
            {
                return list;
            }
        }


        private static string alarmTypeString(string Str)
        {
            // Returns at most the first three characters: Hi-Alarm gives Hi- and ab gives ab. A
            // null Str throws.
            string newStr = string.Empty;
            if (Str.Length > 3)
            {
                newStr = Str.Substring(0, 3);
            }
            else
            {
                newStr = Str;
            }
            return newStr;
        }

        #region 公共字符串
        //当前设备类型
       public static string Model = "";

        /// <summary>
        /// 数据库位置
        /// </summary>
        public static string DBName = Application.StartupPath + "\\data.sdf";

        /// <summary>
        /// 串口是否出错
        /// </summary>
        public static bool communicationError = false;


        /// <summary>
        /// 温度单位
        /// </summary>
        public static string TemUnit = "°C";

        /// <summary>
        /// 湿度单位
        /// </summary>
        public static string HumUnit = "%RH";

        /// <summary>
        /// 设备量程测试用的最大值 温度
        /// </summary>
        public static float maxT = 70F;
        /// <summary>
        /// 设备量程测试用的最小值 温度
        /// </summary>
        public static float minT = -40F;
        /// <summary>
        /// 设备量程测试用的最大值 湿度
        /// </summary>
        public static float maxH = 100F;
        /// <summary>
        /// 设备量程测试用的最小值 湿度
        /// </summary>
        public static float minH = 0F;

        /// <summary>
        /// 配置探头类型,内/外探头
        /// </summary>
        public static string probeM = "Internal";

        /// <summary>
        /// Captured once, when the class is first initialised. Environment.TickCount counts
        /// milliseconds since system start and wraps to negative values after about 24.9 days.
        /// </summary>
        public static int startTickCount = Environment.TickCount;

        public static string userIfm = " ";

        /// <summary>
        /// 时间编码解码文化类
        /// </summary>
        public static CultureInfo cultureInfoUS = new CultureInfo( "en-US" );

        /// <summary>
        /// 日期格式
        /// </summary>
        public static string datetype = "yyyy/MM/dd";


        /// <summary>
        /// 时间格式
        /// </summary>
        public static string timetype = "HH:mm:ss";


        /// <summary>
        /// 描述记录时保留几位小数
        /// </summary>
        public static int DCCount = 4;

        public static bool synchronous = false;

        public static bool autoupload = false;
        /// <summary>
        /// 是否已经存在连接，防止使用cg服务的配置软件写数据
        /// </summary>
        public static bool dataBaseError = false;

        /// <summary>
        /// 自动编号是否发生冲突
        /// </summary>
        public static bool autoUpNum = false;

        /// <summary>
        /// 上传是否中断
        /// </summary>
        public static bool upLoadInterrupt = false;

        /// <summary>
        ///区分是服务器工单上传还是工作界面的record上传
        /// </summary>
        public static bool sending = false;
        #endregion

        public static List<List<object>> dgList = new List<List<object>>();

        #region 公共连接字符串
        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string constr = "Data Source=" + DBName + ";Password=YOUR_DB_PASSWORD"; 
        #endregion

        #region 实时 声明连接对象
        /// <summary>
        /// 声明连接对象，适配于SQLCE的连接
        /// </summary>
        public static SqlCeConnection CEConn = new SqlCeConnection( constr );
        #endregion


        #region 与数据相关  声明读出数据的堆
        /// <summary>
        /// 读取SYN数据的数据堆,主要放在数据管理中
        /// </summary>
        public static System.Data.DataTable da1 = new System.Data.DataTable( "da1" );

        /// <summary>
        /// 查询数据后的堆，放在数据管理界面专用
        /// </summary>
        public static System.Data.DataTable selectDt = new System.Data.DataTable( "selectDt" );

        /// <summary>
        /// 存放参数表的DataTable
        /// </summary>
        public static System.Data.DataTable parameterDT = new System.Data.DataTable( "parameterDT" );

        /// <summary>
        /// 数据库适配器
        /// </summary>
        public static SqlCeDataAdapter CEAdp = new SqlCeDataAdapter();

        /// <summary>
        /// 发送的电子邮箱
        /// </summary>
        public static string addressee = "";
        #endregion

        #region 公共锁
        /// <summary>
        /// 控制读数据的度时显示信封的frmWait能否关闭
        /// </summary>
        public static bool closeFrmWait = false;

        /// <summary>
        /// 归零显示框是否关闭，配合closeFrmWait之用
        /// </summary>
        public static bool closeMessage = false;
        #endregion

        #region 下载过程中
        /// <summary>
        /// 设备的记录总数
        /// </summary>
        public static int RecorderCapacity = 32000;

        /// <summary>
        /// 控制读数据的度时显示Wait的frmwait能否关闭
        /// </summary>
        public static bool closeFrmP = false;

        /// <summary>
        /// 是否已经导出数据，默认为不导出
        /// </summary>
        public static bool export = false;

        #endregion

        #region 偏移值
        /// <summary>
        /// 偏移结构体
        /// </summary>
        public struct Calibration
        {
            /// <summary>
            /// 温度补偿偏移
            /// </summary>
            public string KG1;

            /// <summary>
            /// 温度增益
            /// </summary>
            public string KG2;

            /// <summary>
            /// 湿度补偿偏移 
            /// </summary>
            public string KG3;

            /// <summary>
            /// 湿度增益
            /// </summary>
            public string KG4;
        }

        #endregion


        #region 公共颜色
        /// <summary>
        /// Default colours for curves 1 to 10. They are mutable statics, so a change made anywhere
        /// applies to the whole program.
        /// </summary>
        public static Color Curve1_color = Color.White;//曲线1
        public static Color Curve2_color = Color.Green;
        public static Color Curve3_color = Color.SteelBlue;
        public static Color Curve4_color = Color.YellowGreen;
        public static Color Curve5_color = Color.Purple;
        public static Color Curve6_color = Color.Brown;
        public static Color Curve7_color = Color.LightSalmon;
        public static Color Curve8_color = Color.BlueViolet;
        public static Color Curve9_color = Color.Olive;
        public static Color Curve10_color = Color.Khaki;

        public static Color SpecialEvent_color = Color.LimeGreen;//特殊标记
        public static Color pause_color = Color.DarkGray;//暂停标记

        /// <summary>
        /// FromArgb(255, 0, 0) is opaque red with the same ARGB as Color.Red in AlarmLine_color.
        /// Color's == still treats them as different because only one is a named colour; comparing
        /// with ToArgb compares only the values.
        /// </summary>
        public static Color AlarmTUp_color = Color.FromArgb(255, 0, 0);//报警温度上限
        public static Color AlarmTDown_color = Color.DodgerBlue;//报警温度下限
        public static Color AlarmH_color = Color.PaleVioletRed;//报警湿度
        public static Color Wrong_color = Color.RosyBrown;//回卷错误
        #endregion

        #region 公共常量
        public static Color AlarmLine_color = Color.Red;//tipsLine的颜色
        #endregion

        #region 公共list
        /// <summary>
        /// 邮箱列表
        /// （结构体）EmailAdd,邮箱
        /// （结构体）EmailAdd,是否发送
        /// </summary>
        public static List<EmailAdd> EAlist = new List<EmailAdd>();

           /// <summary>
        /// 公共的曲线颜色列表
        /// </summary>
        public static List<CruveColor> CruveColor_list = new List<CruveColor>();

        /// <summary>
        /// EmailAdd is a value type, so an item read from EAlist is a copy, and a changed chk must
        /// be written back into the list.
        /// </summary>
        public struct EmailAdd
        {
            public string email;
            public bool chk;
        }
        #endregion

        #region 公共结构体

        #region 电子邮箱发送结构体
        /// <summary>
        /// 电子邮件邮箱发送
        /// </summary>
        public struct EmailParameter
        {
            /// <summary>
            /// SMTP服务器
            /// </summary>
            public string smtp;
            /// <summary>
            /// 邮箱账户
            /// </summary>
            public string sende;
            /// <summary>
            /// 邮箱密码
            /// </summary>
            public string pwd;
            /// <summary>
            /// 邮件主题
            /// </summary>
            public string topic;
            /// <summary>
            /// 表头选中
            /// </summary>
            public bool chk1;

            /// <summary>
            /// 表格选中
            /// </summary>
            public bool chk2;
            /// <summary>
            /// 统计信息选中
            /// </summary>
            public bool chk3;
            /// <summary>
            /// 报警记录选中
            /// </summary>
            public bool chk4;
            /// <summary>
            /// 曲线选中
            /// </summary>
            public bool chk5;

            /// <summary>
            /// 结尾说明选中
            /// </summary>
            public bool chk6;

        }
        #endregion

        #region 曲线颜色结构体
        /// <summary>
        /// 公共的曲线颜色结构体
        /// </summary>
        public struct CruveColor
        {
            /// <summary>
            /// The bytes are kept in the alpha, red, green, blue order that Color.FromArgb takes.
            /// </summary>
            public byte A;
            public byte R;
            public byte G;
            public byte B;

        }     
        #endregion

        #region 时间调整框的初始化结构体
        /// <summary>
        /// 时间调整框的初始化结构体
        /// Unit,true，提示最大小值的限制为天
        /// Max,最大值
        /// Min,最小值
        /// inc,增量
        /// value,当前框内的值
        /// </summary>
        public struct RegulatPar
        {
            public string Unit;
            public decimal Max;
            public decimal Min;
            public decimal inc;
            public decimal Value;
            public int timeZone;
        }

        #endregion

        #endregion

        #region 公共实例
        #region 公共存放大字典列表的形式来记录很多设备的参数

        /// <summary>
        /// RCParameter数据，相关设备的参数，存放到大列表中，用于多设备同时操作，存放所有配置软件设备的当前信息
        /// 适配和非适配的存放在一起
        /// </summary>
        public static Dictionary<int, RCParameter> DicInformation = new Dictionary<int, RCParameter>(); 
        #endregion

        #region 备用的解析数据后的大字典
        /// <summary>
        /// RCParameter数据，相关设备的参数的备用大字典
        /// 适配和非适配的存放在一起
        /// </summary>
        public static Dictionary<int, RCParameter> Dic_GetPar = new Dictionary<int, RCParameter>(); 
        #endregion

        #region 查看时用的DatatTable名称相关集合

        /// <summary>
        /// 非标签设备的数据表名称集合
        /// </summary>
        public static ArrayList DataTableSelect = new ArrayList();

        /// <summary>
        /// 全部的数据表名称集合。
        /// </summary>
        public static ArrayList allDataTableName = new ArrayList(); 
        #endregion

        #region 统计信息的公共参数
        /// <summary>
        /// 记录的平均值
        /// </summary>
        public static float statisticalAverageVT = 0;
        /// <summary>
        /// 温度最大值出现的时间
        /// </summary>
        public static DateTime statisticalMaxTimeT = new DateTime( 2001, 1, 1, 1, 01, 01 );
        /// <summary>
        /// 温度最小值出现的时间
        /// </summary>
        public static DateTime statisticalMinTimeT = new DateTime( 2001, 1, 1, 1, 01, 01 );
        /// <summary>
        ///温度记录的最大值序号
        /// </summary>
        public static  string statisticalMaxSerialT = string.Empty;
        /// <summary>
        /// 温度记录的最小值的序号
        /// </summary>
        public static string statisticalMinSerialT = string.Empty;




        #endregion
        /// <summary>
        /// 用来控制默认选中的曲线
        /// 如果没有自定义就采用默认曲线选中
        /// 如果没有查询对象，也显示该曲线选中
        /// 0_false表示不选中
        /// 1_true表示选中
        /// </summary>
        public static int[] curveState = new int[10];
        #endregion

        /// <summary>
        /// 是否不再显示配置的提示框
        /// </summary>
        public static bool showSavePathFrm = true;

        /// <summary>
        /// 标志是否打开或开启了自动上传参数
        /// </summary>
        public static bool Up_Timer_Enable = false;
    }


}
