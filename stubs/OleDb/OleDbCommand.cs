// 替代 System.Data.OleDb 的 OleDbCommand、OleDbParameter(Collection)、OleDbType、OleDbDataReader、OleDbDataAdapter（Jet 4.0）：
// 语句经 JetSql 改写后在 SQLite 上执行；参数像 Jet 一样按位置绑定，字符串截到参数的 Size
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { BigInt = 20, Boolean = 11, DBDate = 133, DBTimeStamp = 135, Integer = 3, LongVarWChar = 203, Single = 4, WChar = 130 }

    public class OleDbParameter
    {
        public string ParameterName;
        public OleDbType OleDbType;
        public int Size;
        public object Value;

        //按 Jet 的列类型换成 SQLite 存的值：是否存 1/0，日期存 yyyy-MM-dd HH:mm:ss（DBDate 只留日期）
        internal object db_value()
        {
            if (Value == null) throw new InvalidOperationException("参数 " + ParameterName + " 没有默认值。");
            if (Value == DBNull.Value) return DBNull.Value;
            switch (OleDbType)
            {
                case OleDbType.Boolean: return Convert.ToBoolean(Value) ? 1L : 0L;
                case OleDbType.Integer:
                case OleDbType.BigInt: return Convert.ToInt64(Value);
                case OleDbType.Single: return (double)Convert.ToSingle(Value);
                case OleDbType.DBDate: return Convert.ToDateTime(Value, CultureInfo.CurrentCulture).ToString("yyyy-MM-dd 00:00:00");
                case OleDbType.DBTimeStamp: return Convert.ToDateTime(Value, CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss");
                default:
                    string s = Convert.ToString(Value);
                    return Size > 0 && s.Length > Size ? s.Substring(0, Size) : s;
            }
        }
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type)
        {
            return Add(name, type, 0);
        }

        public OleDbParameter Add(string name, OleDbType type, int size)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = name, OleDbType = type, Size = size };
            list.Add(p);
            return p;
        }

        /// <summary>
        /// A name not in the collection gives null in this stub, unlike OleDbParameterCollection,
        /// which throws IndexOutOfRangeException.
        /// </summary>
        public OleDbParameter this[string name]
        {
            get { return list.Find(p => p.ParameterName == name) ?? list.Find(p => string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class OleDbCommand : IDisposable
    {
        public string CommandText;
        public CommandType CommandType = CommandType.Text;
        public OleDbConnection Connection;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        //改写后的 SQLite 命令，? 按位置取前面的参数，多出来的不管
        SqliteCommand sqlite_command(string sql, int shu)
        {
            if (Connection == null || Connection.State != ConnectionState.Open) throw new InvalidOperationException("连接未打开。");
            if (shu > Parameters.list.Count) throw new InvalidOperationException("至少一个参数没有被指定值。");
            SqliteCommand com = new SqliteCommand(sql, Connection.sqlite);
            for (int i = 0; i < shu; i++) com.Parameters.Add(new SqliteParameter { Value = Parameters.list[i].db_value() });
            return com;
        }

        internal SqliteCommand select_command()
        {
            int shu;
            string sql = JetSql.rewrite(CommandText, out shu);
            return sqlite_command(sql, shu);
        }

        public int ExecuteNonQuery()
        {
            int shu;
            string sql = JetSql.rewrite(CommandText, out shu);
            //select * into 新表 from model：照 model 的定义建表（自动编号 id 跟着走），再复制行
            Match m = Regex.Match(sql, @"^\s*select\s+\*\s+into\s+(\S+)\s+from\s+(\S+?)\s*;?\s*$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                string ddl;
                using (SqliteCommand com = new SqliteCommand("select sql from sqlite_master where type='table' and name=? collate nocase", Connection.sqlite))
                {
                    com.Parameters.Add(new SqliteParameter { Value = m.Groups[2].Value.Trim('[', ']', '"') });
                    ddl = (string)com.ExecuteScalar();
                }
                using (SqliteCommand com = sqlite_command(Regex.Replace(ddl, @"^\s*create\s+table\s+(""[^""]*""|\[[^\]]*\]|[^\s(]+)", "create table " + m.Groups[1].Value, RegexOptions.IgnoreCase), 0))
                    com.ExecuteNonQuery();
                sql = "insert into " + m.Groups[1].Value + " select * from " + m.Groups[2].Value;
            }
            //alter table 表 add 列1 …, 列2 …：SQLite 一次只能加一列
            m = Regex.Match(sql, @"^\s*alter\s+table\s+(\S+)\s+add\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
            {
                foreach (string col in Regex.Split(m.Groups[2].Value, @",(?![^(]*\))"))
                    using (SqliteCommand com = sqlite_command("alter table " + m.Groups[1].Value + " add " + col, 0)) com.ExecuteNonQuery();
                return 0;
            }
            using (SqliteCommand com = sqlite_command(sql, shu)) return com.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand com = select_command();
            return new OleDbDataReader(com, com.ExecuteReader());
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike OleDbCommand, whose Dispose releases the
        /// command's resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class OleDbDataReader
    {
        SqliteCommand com;
        SqliteDataReader dr;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            com = command;
            dr = reader;
        }

        public int FieldCount { get { return dr.FieldCount; } }
        public bool Read() { return dr.Read(); }
        public void Close() { dr.Close(); com.Dispose(); }
        public string GetName(int i) { return dr.GetName(i); }
        public object this[int i] { get { return dr.GetValue(i); } }

        public object this[string name]
        {
            get
            {
                for (int i = 0; i < dr.FieldCount; i++)
                    if (string.Equals(dr.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return dr.GetValue(i);
                throw new IndexOutOfRangeException(name);
            }
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand;

        public int Fill(DataSet dataSet, string srcTable)
        {
            if (!dataSet.Tables.Contains(srcTable)) dataSet.Tables.Add(srcTable);
            return Fill(dataSet.Tables[srcTable]);
        }

        //像 DbDataAdapter 一样填表：列类型取 SQLite 声明的类型（表达式列取值的类型），重名列加 1、2…
        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand com = SelectCommand.select_command())
            using (SqliteDataReader dr = com.ExecuteReader())
            {
                List<object[]> rows = new List<object[]>();
                while (dr.Read())
                {
                    object[] v = new object[dr.FieldCount];
                    dr.GetValues(v);
                    rows.Add(v);
                }
                int[] idx = new int[dr.FieldCount];
                List<DataColumn> used = new List<DataColumn>();
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    string name = dr.GetName(i);
                    DataColumn col = dataTable.Columns[name];
                    if (col == null || used.Contains(col))
                    {
                        Type type = dr.GetFieldType(i);
                        if (type == typeof(object)) foreach (object[] v in rows) if (v[i] != DBNull.Value) { type = v[i].GetType(); break; }
                        string uname = name;
                        for (int k = 1; dataTable.Columns.Contains(uname); k++) uname = name + k;
                        col = dataTable.Columns.Add(uname, type);
                    }
                    used.Add(col);
                    idx[i] = col.Ordinal;
                }
                dataTable.BeginLoadData();
                foreach (object[] v in rows)
                {
                    object[] row = new object[dataTable.Columns.Count];
                    for (int i = 0; i < v.Length; i++) row[idx[i]] = v[i];
                    dataTable.LoadDataRow(row, true);
                }
                dataTable.EndLoadData();
                return rows.Count;
            }
        }
    }
}
