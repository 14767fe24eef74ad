// Stands in for SqlCeDataAdapter and SqlCeCommandBuilder of Microsoft SQL Server Compact: Fill
// loads a DataTable with the types SQL Compact gives; Update writes the changed rows through the
// Insert/Update/DeleteCommand, taking each parameter's value from its SourceColumn.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataAdapter
    {
        public SqlCeDataAdapter() { }
        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }

        public SqlCeCommand SelectCommand { get; set; }
        public SqlCeCommand InsertCommand { get; set; }
        public SqlCeCommand UpdateCommand { get; set; }
        public SqlCeCommand DeleteCommand { get; set; }

        public int Fill(DataTable table)
        {
            int rows = 0;
            using (var cmd = SelectCommand.Build())
            using (var r = cmd.ExecuteReader())
            {
                bool more = r.Read();
                var columns = new DataColumn[r.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = table.Columns[r.GetName(i)] ?? table.Columns.Add(r.GetName(i), SqlCeCommand.CeType(r.GetDataTypeName(i), more ? r.GetValue(i) : null));
                for (; more; more = r.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < columns.Length; i++)
                        row[columns[i]] = SqlCeCommand.ToCe(r.GetDataTypeName(i), r.GetValue(i));
                    table.Rows.Add(row);
                    row.AcceptChanges();
                    rows++;
                }
            }
            return rows;
        }

        public int Update(DataTable table)
        {
            int n = 0;
            foreach (DataRow row in table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted))
            {
                SqlCeCommand cmd = row.RowState == DataRowState.Added ? InsertCommand : row.RowState == DataRowState.Modified ? UpdateCommand : DeleteCommand;
                if (cmd == null) throw new InvalidOperationException("Update requires a valid " + row.RowState + " command.");
                DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                foreach (SqlCeParameter p in cmd.Parameters)
                    if (!string.IsNullOrEmpty(p.SourceColumn)) p.Value = row[p.SourceColumn, version];
                // The count of affected rows is ignored here. The library's adapter throws
                // DBConcurrencyException when an update or delete command affects no row.
                cmd.ExecuteNonQuery();
                row.AcceptChanges();
                n++;
            }
            return n;
        }
    }

    public class SqlCeCommandBuilder
    {
        readonly SqlCeDataAdapter adapter;

        /// <summary>
        /// Only keeps the adapter. The library's builder also hooks the adapter so that Update
        /// makes the missing commands itself, while this stub's Update throws unless they were
        /// assigned.
        /// </summary>
        public SqlCeCommandBuilder(SqlCeDataAdapter adapter) { this.adapter = adapter; }

        // An INSERT into the table of the adapter's SelectCommand, for its columns other than the key.
        public SqlCeCommand GetInsertCommand()
        {
            SqlCeCommand select = adapter.SelectCommand;
            string table = Regex.Match(select.CommandText, @"\bfrom\s+(\[[^\]]*\]|\S+)", RegexOptions.IgnoreCase).Groups[1].Value;
            var columns = new List<string>();
            using (var cmd = new SqlCeCommand("PRAGMA table_info(" + table + ")", select.Connection).Build())
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                    if (Convert.ToInt32(r["pk"]) == 0) columns.Add((string)r["name"]);
            if (columns.Count == 0) throw new InvalidOperationException("No table " + table + ".");
            var insert = new SqlCeCommand("insert into " + table + " (" + string.Join(",", columns.Select(c => "[" + c + "]")) +
                ") values (" + string.Join(",", columns.Select((c, i) => "@p" + i)) + ")", select.Connection);
            for (int i = 0; i < columns.Count; i++) insert.Parameters.Add("p" + i, SqlDbType.Variant, 0, columns[i]);
            return insert;
        }
    }
}
