/*
 * Unit tests for the velrolor7 helper. They cover provider names, connection strings, parameter
 * discovery, error reporting of failing calls, string helpers, identifier quoting, character
 * filtering and AddWhere. Most tests build it with a provider name, an empty connection string and
 * true, and need no server. ExecNonQuery and the failing-calls test connect to the PostgreSQL test
 * database.
 */
using System;
using System.Data;
using System.Data.Common;
using velrolor;
using Xunit;

namespace FreeSQL.Tests
{
    public class Velrolor7Tests
    {
        [Theory]
        [InlineData("Oracle.DataAccess.Client", velrolor7.ProviderTypes.Oracle, velrolor7.ProviderTypes.odpNet)]
        public void BothNamesOfAProvider_CompareEqual(string provider, velrolor7.ProviderTypes a, velrolor7.ProviderTypes b)
        {
            velrolor7 n7 = new velrolor7(provider, "", true);
            // Both enum names must compare equal to the type taken from the one provider name.
            Assert.True(n7.ProviderType == a && n7.ProviderType == b);
        }

        [Theory]
        [InlineData(velrolor7.ProviderTypes.PostgreSQL, "Npgsql", "Server=srv;Port=5432;Database=db;User ID=u;Password=p;")]
        [InlineData(velrolor7.ProviderTypes.ODBC, "System.Data.Odbc", "Driver={MySQL ODBC 8.0 Unicode Driver};Server=srv;Port=5432;Database=db;Uid=u;Pwd=p;")]
        [InlineData(velrolor7.ProviderTypes.SQL, "System.Data.SqlClient", "Server=srv;Database=db;User ID=u;Password=p;")]
        [InlineData(velrolor7.ProviderTypes.OLEDB, "System.Data.OleDb", "Data Source=db;")]
        [InlineData(velrolor7.ProviderTypes.Oracle, "Oracle.DataAccess.Client", "Data Source=srv;User ID=u;Password=p;")]
        public void CreateConnectionString_GivesTheProviderAndItsKeys(velrolor7.ProviderTypes type, string provider, string keys)
        {
            velrolor7 n7 = new velrolor7();
            n7.CreateConnectionString(type, "u", "p", "srv", "db", "5432");
            Assert.Equal(provider, n7.ProviderName);
            DbConnectionStringBuilder want = new DbConnectionStringBuilder { ConnectionString = keys };
            // Every key of the expected string is looked up upper-cased through
            // GetConnectionProperty, e.g. ODBC yields Uid and Pwd. The 5432 port is passed to
            // every case but only expected where the string has a Port key.
            foreach (string key in want.Keys)
                Assert.Equal(want[key].ToString(), n7.GetConnectionProperty(key.ToUpper()));
        }

        [Fact]
        public void EmptyDatabaseAndPort_LeavePairsTheDialogCanDrop()
        {
            velrolor7 n7 = new velrolor7();
            n7.CreateConnectionString(velrolor7.ProviderTypes.PostgreSQL, "u", "p", "srv", "", "");
            // Empty values are still written as "Database=;" and "Port=;" rather than being left
            // out.
            Assert.Contains("Database=;", n7.ConnectionString);
            Assert.Contains("Port=;", n7.ConnectionString);
        }

        [Fact]
        public void ParameterList_SkipsQuotesCastsAndRepeats()
        {
            velrolor7 pg = new velrolor7("Npgsql", "", true);
            // Trace: :a is found, ':x' and ":y" sit inside quotes, x::int is a cast, :b_2 is new
            // and the second :a repeats, giving a and b_2.
            Assert.Equal(new[] { "a", "b_2" }, pg.CreateParameterList("select :a, ':x', \":y\", x::int, :b_2 + :a"));
            // When no parameter is found the result is null, not an empty array.
            Assert.Null(pg.CreateParameterList("select now()::date"));
            velrolor7 my = new velrolor7("MySql.Data.MySqlClient", "", true);
            // For MySQL, @@version is skipped and `@x` is inside backticks, leaving only id.
            Assert.Equal(new[] { "id" }, my.CreateParameterList("select @@version where `@x` = @id"));
        }

        [Fact]
        public void ExecNonQuery_CountsDdlAsZero_AndFailureAsNegative()
        {
            velrolor7 n7 = new velrolor7(Ui.PgProvider, Ui.PgConnStr, true);
            using (DbConnection cnt = n7.CreateConnection())
            {
                cnt.Open();
                // The temporary table exists only for this connection. Creating it counts 0 rows
                // with an empty ErrorMessage, while creating it again fails with -1 and a message
                // naming the table.
                Assert.Equal(0, n7.ExecNonQuery(cnt, null, "create temporary table t_tmp (id int)", null));
                Assert.Equal("", n7.ErrorMessage);
                Assert.Equal(-1, n7.ExecNonQuery(cnt, null, "create temporary table t_tmp (id int)", null));
                Assert.Contains("t_tmp", n7.ErrorMessage);
            }
        }

        [Fact]
        public void FailingCalls_GiveNullAndTheirReason()
        {
            velrolor7 n7 = new velrolor7(Ui.PgProvider, Ui.PgConnStr.Replace("Password=freesql", "Password=bad"), true);
            // With a bad password, GetSchema and CreateCommand return null, and ErrorMessage holds
            // the provider's reason.
            Assert.Null(n7.GetSchema("Databases", null));
            Assert.Contains("password", n7.ErrorMessage);
            Assert.Null(n7.CreateCommand("select 1", null));
            // The right string is put back so the next failures come from the SQL itself.
            n7.ConnectionString = Ui.PgConnStr;
            Assert.Null(n7.CreateDataReader(n7.CreateCommand("select nonsense(", null)));
            Assert.Contains("syntax", n7.ErrorMessage);
            DataTable dt = new DataTable();
            n7.DataTableFill(dt, "select * from no_table");
            Assert.Contains("no_table", n7.ErrorMessage);
            n7.ProviderName = "No.Such.Provider";
            // An unknown provider name throws rather than giving null.
            Assert.ThrowsAny<Exception>(() => n7.CreateConnection());
        }

        [Fact]
        public void StringHelpers_FollowTheirRules()
        {
            velrolor7 n7 = new velrolor7();
            // A start past the end gives "", a length past the end is cut at the end, and a
            // negative length gives "".
            Assert.Equal("", n7.SubString("abc", 5, 2));
            Assert.Equal("bc", n7.SubString("abc", 1, 10));
            Assert.Equal("", n7.SubString("abc", 0, -2));
            // RTrunc drops the given number of characters from the end: "abc, " minus 3 is "ab";
            // dropping more than the length gives "".
            Assert.Equal("ab", n7.RTrunc("abc, ", 3));
            Assert.Equal("", n7.RTrunc("ab", 5));
            Assert.True(n7.IsIn("V", "T,V,S"));
            // IsIn matches whole comma-separated items only, so "T,V" is not one of them.
            Assert.False(n7.IsIn("T,V", "T,V,S"));
            Assert.Equal("x", n7.nvl(DBNull.Value, "x"));
            Assert.Equal("", n7.nvl(null));
            // Arguments after the value are search/result pairs; an odd trailing argument is the
            // default, and without one a miss gives "".
            Assert.Equal("V", n7.Decode("VIEW", "TABLE", "U", "VIEW", "V", "SYNONYM", "SN"));
            Assert.Equal("other", n7.Decode("X", "TABLE", "U", "other"));
            Assert.Equal("", n7.Decode("X", "TABLE", "U"));
        }
    
        [Fact]
        public void Quote_QuotesOnlyThePartsThatNeedIt()
        {
            velrolor7 pg = new velrolor7("Npgsql", "", true);
            // PostgreSQL parts that are all lower case stay bare; "Orders" gets double quotes on
            // that part alone.
            Assert.Equal("public.orders", pg.Quote("public.orders"));
            Assert.Equal("public.\"Orders\"", pg.Quote("public.Orders"));
            velrolor7 my = new velrolor7("MySql.Data.MySqlClient", "", true);
            Assert.Equal("Orders", my.Quote("Orders"));
            // MySQL splits on dots and backticks each part with a space or leading digit.
            Assert.Equal("`order lines`.`2nd`", my.Quote("order lines.2nd"));
            velrolor7 sql = new velrolor7("System.Data.SqlClient", "", true);
            // SQL Server uses brackets and doubles a closing bracket inside the name.
            Assert.Equal("[a]]b]", sql.Quote("a]b"));
        }

        [Fact]
        public void StringFilter_KeepsWhatTheTypeAllows()
        {
            velrolor7 n7 = new velrolor7();
            Assert.Equal("12", n7.StringFilter("a1-2", velrolor7.StringType.NumbersOnly));
            // Identifier replaces each disallowed character with the given "_", while Minimal with
            // "" drops them, so both $ and _ go.
            Assert.Equal("my_data_2", n7.StringFilter("my-data 2", velrolor7.StringType.Identifier, "_"));
            Assert.Equal("abc", n7.StringFilter("a$b_c", velrolor7.StringType.Minimal, ""));
        }

        [Fact]
        public void AddWhere_UsesWhereOrAnd()
        {
            velrolor7 n7 = new velrolor7();
            // Without a WHERE, " WHERE " plus the condition is appended; an existing lower-case
            // where gets " AND " instead, while "nowhere" is not taken as the keyword.
            Assert.Equal("SELECT a FROM t WHERE ROWNUM <= 5", n7.AddWhere("SELECT a FROM t", "ROWNUM <= 5"));
            Assert.Equal("SELECT a FROM t where id = :id AND ROWNUM <= 5", n7.AddWhere("SELECT a FROM t where id = :id", "ROWNUM <= 5"));
            Assert.Equal("SELECT nowhere FROM t WHERE x", n7.AddWhere("SELECT nowhere FROM t", "x"));
        }
    }
}
