namespace velrolor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;

    /// <summary>
    /// Data access for one provider and connection string, reached through DbProviderFactories,
    /// plus the string helpers the program shares. A failing call leaves its reason in
    /// ErrorMessage, which a successful one clears.
    /// </summary>
    public class velrolor7
    {
        /// <summary>
        /// SQL is SqlClient and OLEDB OleDb (Access); odpNet, Oracle's own name for its provider
        /// (ODP.NET), is Oracle.
        /// </summary>
        public enum ProviderTypes
        {
            Unknown, OLEDB, SQL, ODBC, Oracle, PostgreSQL, Cubrid, mysql, sqlite, btrieve,
            odpNet = Oracle
        }

        public enum StringType { NumbersOnly, Identifier, Minimal }

        public string ProviderName { get; set; }
        public string ConnectionString { get; set; }
        public string ErrorMessage { get; private set; }
        /// <summary>
        /// Set by the caller (Escape); a long run stops on it and resets it.
        /// </summary>
        public bool Cancel { get; set; }
        public event EventHandler DataTableToHtmlElapsed;

        private bool cancelable;

        public velrolor7() : this("", "", false) { }

        /// <summary>
        /// Only an instance made cancelable stops its long runs on Cancel.
        /// </summary>
        public velrolor7(string providerName, string connectionString, bool cancelable)
        {
            ProviderName = providerName;
            ConnectionString = connectionString;
            ErrorMessage = "";
            this.cancelable = cancelable;
        }

        public ProviderTypes ProviderType
        {
            get
            {
                switch (nvl(ProviderName))
                {
                    case "System.Data.OleDb": return ProviderTypes.OLEDB;
                    case "System.Data.SqlClient": return ProviderTypes.SQL;
                    case "System.Data.Odbc": return ProviderTypes.ODBC;
                    case "Oracle.DataAccess.Client": return ProviderTypes.Oracle;
                    case "Npgsql": return ProviderTypes.PostgreSQL;
                    case "MySql.Data.MySqlClient": return ProviderTypes.mysql;
                    case "System.Data.SQLite": return ProviderTypes.sqlite;
                    case "Pervasive.Data.SqlClient": return ProviderTypes.btrieve;
                    case "CUBRID.Data.CUBRIDClient": return ProviderTypes.Cubrid;
                    default: return ProviderTypes.Unknown;
                }
            }
        }

        /// <summary>
        /// The prefix of a named parameter in query text. ODBC and the providers alike take only
        /// positional "?" markers.
        /// </summary>
        public string ParamMarker
        {
            get
            {
                switch (ProviderType)
                {
                    case ProviderTypes.Oracle:
                    case ProviderTypes.PostgreSQL:
                        return ":";
                    case ProviderTypes.ODBC:
                    case ProviderTypes.btrieve:
                    case ProviderTypes.Cubrid:
                        return "?";
                    default:
                        return "@";
                }
            }
        }

        /// <summary>
        /// Database and port are written as "Database=x;" and "Port=x;" so that the dialog can
        /// drop an empty pair. Access keeps its file path in the database field.
        /// </summary>
        public void CreateConnectionString(ProviderTypes type, string user, string password, string server, string database, string port)
        {
            string dbPort = "Database=" + database + ";Port=" + port + ";";
            switch (type)
            {
                case ProviderTypes.OLEDB:
                    ProviderName = "System.Data.OleDb";
                    ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database + ";";
                    break;
                case ProviderTypes.SQL:
                    ProviderName = "System.Data.SqlClient";
                    ConnectionString = "Server=" + server + ";Database=" + database + ";User ID=" + user + ";Password=" + password + ";";
                    break;
                case ProviderTypes.ODBC:
                    ProviderName = "System.Data.Odbc";
                    ConnectionString = "Driver={MySQL ODBC 8.0 Unicode Driver};Server=" + server + ";" + dbPort + "Uid=" + user + ";Pwd=" + password + ";";
                    break;
                case ProviderTypes.Oracle:
                    ProviderName = "Oracle.DataAccess.Client";
                    ConnectionString = "Data Source=" + server + ";User ID=" + user + ";Password=" + password + ";";
                    break;
                case ProviderTypes.PostgreSQL:
                    ProviderName = "Npgsql";
                    ConnectionString = "Server=" + server + ";" + dbPort + "User ID=" + user + ";Password=" + password + ";";
                    break;
                case ProviderTypes.Cubrid:
                    ProviderName = "CUBRID.Data.CUBRIDClient";
                    ConnectionString = "Server=" + server + ";" + dbPort + "User=" + user + ";Password=" + password + ";";
                    break;
                default:
                    ProviderName = "";
                    ConnectionString = "";
                    break;
            }
        }

        private DbProviderFactory Factory()
        {
            return DbProviderFactories.GetFactory(ProviderName);
        }

        /// <summary>
        /// A new, closed connection. An unknown provider throws with the framework's message.
        /// </summary>
        public DbConnection CreateConnection()
        {
            DbConnection cnt = Factory().CreateConnection();
            cnt.ConnectionString = ConnectionString;
            return cnt;
        }

        public DbParameter CreateParameter()
        {
            return Factory().CreateParameter();
        }

        public DataTable GetSchema(string collection, string[] restrictions)
        {
            try
            {
                using (DbConnection cnt = CreateConnection())
                {
                    cnt.Open();
                    DataTable dt = (restrictions == null ? cnt.GetSchema(collection) : cnt.GetSchema(collection, restrictions));
                    ErrorMessage = "";
                    return dt;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The given parameters are copied into the provider's own, so a caller's array may come
        /// from anywhere and can be used again.
        /// </summary>
        private DbCommand NewCommand(DbConnection cnt, DbTransaction tn, string query, DbParameter[] parameters)
        {
            DbCommand cmd = cnt.CreateCommand();
            cmd.CommandText = query;
            cmd.Transaction = tn;
            if (parameters != null)
                foreach (DbParameter p in parameters)
                {
                    DbParameter q = cmd.CreateParameter();
                    q.ParameterName = p.ParameterName;
                    q.Value = p.Value;
                    cmd.Parameters.Add(q);
                }
            return cmd;
        }

        /// <summary>
        /// A command on its own open connection; CreateDataReader closes it with the reader.
        /// </summary>
        public DbCommand CreateCommand(string query, DbParameter[] parameters)
        {
            try
            {
                DbConnection cnt = CreateConnection();
                cnt.Open();
                ErrorMessage = "";
                return NewCommand(cnt, null, query, parameters);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return null;
            }
        }

        public DbDataReader CreateDataReader(DbCommand cmd)
        {
            try
            {
                DbDataReader rea = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                ErrorMessage = "";
                return rea;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                cmd.Connection.Close();
                return null;
            }
        }

        /// <summary>
        /// The names of the marker-prefixed parameters outside quoted text, each once; null when
        /// there are none. A doubled marker (a PostgreSQL :: cast, a MySQL @@ variable) is not
        /// a parameter.
        /// </summary>
        public string[] CreateParameterList(string query)
        {
            List<string> names = new List<string>();
            char m = ParamMarker[0];
            char quote = '\0';
            for (int ix = 0; ix < query.Length; ix++)
            {
                char c = query[ix];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"' || c == '`')
                    quote = c;
                else if (c == m && (ix == 0 || query[ix - 1] != m) && ix + 1 < query.Length && (char.IsLetter(query[ix + 1]) || query[ix + 1] == '_'))
                {
                    int end = ix + 1;
                    while (end < query.Length && (char.IsLetterOrDigit(query[end]) || query[end] == '_'))
                        end++;
                    string name = query.Substring(ix + 1, end - ix - 1);
                    if (!names.Contains(name))
                        names.Add(name);
                    ix = end - 1;
                }
            }
            return (names.Count == 0 ? null : names.ToArray());
        }

        public void DataTableFill(DataTable dt, string query)
        {
            DataTableFill(dt, query, null, false);
        }

        public void DataTableFill(DataTable dt, string query, DbParameter[] parameters, bool withKey)
        {
            try
            {
                using (DbConnection cnt = CreateConnection())
                    DataTableFill(cnt, null, dt, query, parameters, withKey);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Fills through the provider's adapter; withKey loads the primary key into dt.PrimaryKey.
        /// </summary>
        public void DataTableFill(DbConnection cnt, DbTransaction tn, DataTable dt, string query, DbParameter[] parameters, bool withKey)
        {
            try
            {
                DbDataAdapter da = Factory().CreateDataAdapter();
                da.SelectCommand = NewCommand(cnt, tn, query, parameters);
                if (withKey)
                    da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                da.Fill(dt);
                ErrorMessage = "";
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Rows affected, 0 for a statement that counts none (a provider's -1 for DDL); -1 only
        /// when the statement failed.
        /// </summary>
        public int ExecNonQuery(DbConnection cnt, DbTransaction tn, string query, DbParameter[] parameters)
        {
            try
            {
                int rc = NewCommand(cnt, tn, query, parameters).ExecuteNonQuery();
                ErrorMessage = "";
                return Math.Max(rc, 0);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Writes the added, changed and deleted rows back to the table that selectQuery reads.
        /// The key is dt.PrimaryKey when set (a temporary key), else the table's own. A row that
        /// fails keeps its error in RowError; false when any row failed.
        /// </summary>
        public bool DataTableUpdate(DataTable dt, string selectQuery)
        {
            ErrorMessage = "";
            try
            {
                using (DbConnection cnt = CreateConnection())
                {
                    cnt.Open();
                    DataTable schema;
                    DbCommand sc = NewCommand(cnt, null, selectQuery, null);
                    using (DbDataReader rea = sc.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly))
                        schema = rea.GetSchemaTable();
                    string table = Quote(schema.Rows[0]["BaseTableName"].ToString());
                    if (nvl(schema.Rows[0]["BaseSchemaName"]) != "")
                        table = Quote(schema.Rows[0]["BaseSchemaName"].ToString()) + "." + table;
                    List<string> keys = dt.PrimaryKey.Select(k => k.ColumnName).ToList();
                    if (keys.Count == 0)
                        keys = schema.Rows.Cast<DataRow>().Where(r => nvl(r["IsKey"]) == "True").Select(r => r["ColumnName"].ToString()).ToList();

                    foreach (DataRow row in dt.Rows.Cast<DataRow>().ToArray())
                    {
                        if (row.RowState == DataRowState.Unchanged)
                            continue;
                        List<DbParameter> prm = new List<DbParameter>();
                        Func<object, string> marker = v =>
                        {
                            DbParameter p = CreateParameter();
                            p.ParameterName = "p" + prm.Count;
                            p.Value = v;
                            prm.Add(p);
                            return (ParamMarker == "?" ? "?" : ParamMarker + p.ParameterName);
                        };
                        string query;
                        if (row.RowState == DataRowState.Added)
                            query = "INSERT INTO " + table + " (" + string.Join(", ", dt.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName))) +
                                    ") VALUES (" + string.Join(", ", dt.Columns.Cast<DataColumn>().Select(c => marker(row[c]))) + ")";
                        else if (keys.Count == 0)
                        {
                            row.RowError = "No primary key: set a temporary key first";
                            continue;
                        }
                        else if (row.RowState == DataRowState.Modified)
                            query = "UPDATE " + table + " SET " + string.Join(", ", dt.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName) + " = " + marker(row[c])));
                        else
                            query = "DELETE FROM " + table;
                        if (row.RowState != DataRowState.Added)
                            query += " WHERE " + string.Join(" AND ", keys.Select(k => Quote(k) + " = " + marker(row[k, DataRowVersion.Original])));

                        if (ExecNonQuery(cnt, null, query, prm.ToArray()) < 0)
                            row.RowError = ErrorMessage;
                        else
                        {
                            row.ClearErrors();
                            row.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
            return !dt.HasErrors;
        }

        public void DataTableSetPKey(DataTable dt, string commaList)
        {
            dt.PrimaryKey = commaList.Split(',').Select(c => dt.Columns[c.Trim()]).ToArray();
        }

        /// <summary>
        /// Writes the table as an HTML report and returns its file name. widths are ';'-separated
        /// per-cent shares: "30", "20{0:dd/MM/yyyy}" (a width with a format), "*50" (a decimal
        /// column, right-aligned with two decimals). A change in a group column starts a new group
        /// with its subtotals of the sum columns; a grand total closes the report. pageBreak puts
        /// each group on a new page; openReport opens the file through the shell. One
        /// DataTableToHtmlElapsed is raised per row, and Cancel stops the report.
        /// </summary>
        public string DataTableToHtml(DataTable dt, string title, string pageHeader, string columnHeaders, string widths,
            string groups, string sums, bool pageBreak, bool openReport)
        {
            string[] head = columnHeaders.Split(';');
            string[] wid = widths.Split(';');
            string[] fmt = new string[dt.Columns.Count];
            List<string> grp = groups.Split(';').Where(g => g != "").ToList();
            List<string> sum = sums.Split(';').Where(s => s != "").ToList();
            StringBuilder b = new StringBuilder();
            b.Append("<html>\n<head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(title) + "</title></head>\n<body>\n");
            b.Append("<h2>" + HttpUtility.HtmlEncode(title) + pageHeader + "</h2>\n<table width=100% border=1 cellspacing=0>\n<tr>");
            for (int ix = 0; ix < dt.Columns.Count; ix++)
            {
                string w = (ix < wid.Length ? wid[ix] : "");
                fmt[ix] = (w.StartsWith("*") ? "{0:N2}" : (w.IndexOf('{') >= 0 ? w.Substring(w.IndexOf('{')) : "{0}"));
                w = StringFilter(w.Split('{')[0], StringType.NumbersOnly);
                b.Append("<th width=" + w + "%>" + HttpUtility.HtmlEncode(ix < head.Length ? head[ix] : dt.Columns[ix].ColumnName) + "</th>");
            }
            b.Append("</tr>\n");

            decimal[] subTotal = new decimal[dt.Columns.Count];
            decimal[] total = new decimal[dt.Columns.Count];
            string lastGroup = null;
            Action<string, decimal[]> totals = (label, t) =>
            {
                b.Append("<tr>");
                for (int ix = 0; ix < dt.Columns.Count; ix++)
                    b.Append("<td align=right><b>" + (ix == 0 ? label + " " : "") + (sum.Contains(head[ix]) ? t[ix].ToString("N2") : "") + "</b></td>");
                b.Append("</tr>\n");
            };
            Cancel = false;
            foreach (DataRow row in dt.Rows)
            {
                if (cancelable && Cancel)
                    break;
                string group = string.Join(" / ", grp.Select(g => nvl(row[Array.IndexOf(head, g)])));
                if (grp.Count > 0 && group != lastGroup)
                {
                    if (lastGroup != null)
                        totals("Subtotal " + HttpUtility.HtmlEncode(lastGroup), subTotal);
                    subTotal = new decimal[dt.Columns.Count];
                    b.Append("<tr" + (pageBreak && lastGroup != null ? " style=\"page-break-before:always\"" : "") + "><td colspan=" + dt.Columns.Count + "><b>" + HttpUtility.HtmlEncode(group) + "</b></td></tr>\n");
                    lastGroup = group;
                }
                b.Append("<tr>");
                for (int ix = 0; ix < dt.Columns.Count; ix++)
                {
                    object v = row[ix];
                    // Every column is offered for sums: a value that is not a number adds nothing.
                    decimal d;
                    if (ix < head.Length && sum.Contains(head[ix]) && decimal.TryParse(nvl(v), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                    {
                        subTotal[ix] += d; total[ix] += d;
                    }
                    b.Append("<td" + (fmt[ix] == "{0:N2}" ? " align=right" : "") + ">" + (v == DBNull.Value ? "&nbsp;" : HttpUtility.HtmlEncode(string.Format(fmt[ix], v))) + "</td>");
                }
                b.Append("</tr>\n");
                if (DataTableToHtmlElapsed != null)
                    DataTableToHtmlElapsed(this, EventArgs.Empty);
            }
            if (lastGroup != null)
                totals("Subtotal " + HttpUtility.HtmlEncode(lastGroup), subTotal);
            if (sum.Count > 0)
                totals("Total", total);
            b.Append("</table>\n</body>\n</html>\n");
            Cancel = false;

            string fn = Path.Combine(Path.GetTempPath(), "freesql.html");
            FileWrite(fn, b.ToString(), false);
            // Mono on Linux no longer opens documents through the shell, so xdg-open does there.
            if (openReport && Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + fn + "\"");
            else if (openReport)
                System.Diagnostics.Process.Start(fn);
            return fn;
        }

        public string GetConnectionProperty(string key)
        {
            return GetConnectionProperty(ConnectionString, key);
        }

        public string GetConnectionProperty(string connectionString, string key)
        {
            try
            {
                DbConnectionStringBuilder csb = new DbConnectionStringBuilder();
                csb.ConnectionString = nvl(connectionString);
                object value;
                return (csb.TryGetValue(key, out value) ? nvl(value) : "");
            }
            catch
            {
                return "";
            }
        }

        public string nvl(object value)
        {
            return (value == null || value == DBNull.Value ? "" : value.ToString());
        }

        public string nvl(object value, object replacement)
        {
            return (nvl(value) == "" ? nvl(replacement) : nvl(value));
        }

        /// <summary>
        /// Quotes each dotted part that needs it: a character other than a letter, digit or
        /// underscore, a leading digit, or a case the database would fold (PostgreSQL lower,
        /// Oracle upper). Plain names pass as they are.
        /// </summary>
        public string Quote(string name)
        {
            string open = "\"", close = "\"";
            if (ProviderType == ProviderTypes.SQL || ProviderType == ProviderTypes.OLEDB)
            {
                open = "["; close = "]";
            }
            else if (ProviderType == ProviderTypes.mysql || ProviderType == ProviderTypes.ODBC)
                open = close = "`";
            string[] parts = name.Split('.');
            for (int ix = 0; ix < parts.Length; ix++)
            {
                string p = parts[ix];
                if (p == "" || p.StartsWith(open))
                    continue;
                if (StringFilter(p, StringType.Identifier) != p || char.IsDigit(p[0]) ||
                    (ProviderType == ProviderTypes.PostgreSQL && p != p.ToLower()) ||
                    (ProviderType == ProviderTypes.Oracle && p != p.ToUpper()))
                    parts[ix] = open + p.Replace(close, close + close) + close;
            }
            return string.Join(".", parts);
        }

        public string SubString(string value, int start, int length)
        {
            if (value == null || start < 0 || start >= value.Length || length <= 0)
                return "";
            return value.Substring(start, Math.Min(length, value.Length - start));
        }

        public string RTrunc(string value, int n)
        {
            return (n >= value.Length ? "" : value.Substring(0, value.Length - n));
        }

        public bool IsIn(string value, string commaList)
        {
            return commaList.Split(',').Contains(value);
        }

        /// <summary>
        /// Decode(value, search1, result1, ...[, default]): the result of the first search equal
        /// to value; else the default, or "".
        /// </summary>
        public string Decode(string value, params string[] pairs)
        {
            for (int ix = 0; ix + 1 < pairs.Length; ix += 2)
                if (pairs[ix] == value)
                    return pairs[ix + 1];
            return (pairs.Length % 2 == 1 ? pairs[pairs.Length - 1] : "");
        }

        public string StringFilter(string value, StringType type)
        {
            return StringFilter(value, type, "");
        }

        /// <summary>
        /// Keeps the characters the type allows (NumbersOnly digits; Minimal letters and digits;
        /// Identifier also the underscore); each other one is dropped or replaced.
        /// </summary>
        public string StringFilter(string value, StringType type, string replacement)
        {
            StringBuilder b = new StringBuilder();
            foreach (char c in value)
            {
                bool keep = char.IsDigit(c) ||
                    (type != StringType.NumbersOnly && char.IsLetter(c)) ||
                    (type == StringType.Identifier && c == '_');
                b.Append(keep ? c.ToString() : replacement);
            }
            return b.ToString();
        }

        public string AddWhere(string query, string condition)
        {
            if (Regex.IsMatch(query, @"\bWHERE\b", RegexOptions.IgnoreCase))
                return query + " AND " + condition;
            return query + " WHERE " + condition;
        }

        /// <summary>
        /// Writes or appends the text, making the file's folder first when it is missing.
        /// </summary>
        public void FileWrite(string fileName, string text, bool append)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (dir != "")
                Directory.CreateDirectory(dir);
            if (append)
                File.AppendAllText(fileName, text);
            else
                File.WriteAllText(fileName, text);
        }
    }
}
