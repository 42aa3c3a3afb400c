/*
 * Tests the HTML report in two ways. One goes through the main window's Print button, whose
 * options dialog lists the result columns for grouping and summing. The other calls
 * velrolor7.DataTableToHtml directly to check headers, widths, formats and cancellation. Every
 * report is read back from freesql.html in the temp folder, and Cells flattens it into one
 * pipe-joined string of cell texts, so a whole table compares as one value.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using freeSQL;
using velrolor;
using Xunit;

namespace FreeSQL.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// None of the calls pass this path; it is the fixed file the report is expected to be
        /// written to.
        /// </summary>
        static readonly string report = Path.Combine(Path.GetTempPath(), "freesql.html");

        /// <summary>
        /// Uses string, DateTime and decimal columns, so widths, a date format and a numeric sum
        /// can each be seen.
        /// </summary>
        static DataTable Sales()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("region", typeof(string));
            dt.Columns.Add("day", typeof(DateTime));
            dt.Columns.Add("amount", typeof(decimal));
            dt.Rows.Add("east", new DateTime(2024, 1, 2), 1.5m);
            dt.Rows.Add("east", new DateTime(2024, 1, 3), 2m);
            dt.Rows.Add("west", new DateTime(2024, 1, 4), 10m);
            return dt;
        }

        /// <summary>
        /// Takes each td or th in document order, keeps its inner text non-greedily and strips
        /// nested tags, e.g. "&lt;th
        /// width=30%&gt;Region&lt;/th&gt;&lt;td&gt;&lt;b&gt;x&lt;/b&gt;&lt;/td&gt;" gives
        /// "Region|x".
        /// </summary>
        static string Cells(string html)
        {
            return string.Join("|", Regex.Matches(html, "<t[dh][^>]*>(.*?)</t[dh]>").Cast<Match>().Select(m => Regex.Replace(m.Groups[1].Value, "<.*?>", "")));
        }

        [Fact]
        public void Print_OffersEveryColumn_AndWritesTheReportWithGroupsAndSums()
        {
            Ui.Sql("drop table if exists t_print; create table t_print (region varchar(10), amount numeric(10,2)); insert into t_print values ('east', 1.5), ('east', 2), ('west', 10);");
            frmSQL w = Ui.Open();
            Ui.Get<TextBox>(w, "sqlText").Text = "select region, amount from t_print order by region, amount";
            Ui.Click(w, "btnExecuteQuery_Click");
            File.Delete(report);
            string[] offered = null;
            // Cancelling the options dialog lets the test read the offered columns without
            // producing a report, which the next asserts confirm.
            Ui.Answer(f => { offered = Ui.Get<CheckedListBox>(f, "lstGroup").Items.Cast<string>().ToArray(); f.DialogResult = DialogResult.Cancel; });
            Ui.Click(w, "btnPrint_Click");
            Assert.Equal(new[] { "region", "amount" }, offered);
            Assert.False(File.Exists(report));

            // Ui.Opened records what the program asked the desktop to open; deleting it first
            // means only this print's request is read later.
            File.Delete(Ui.Opened);
            ToolStripProgressBar pb = (ToolStripProgressBar)Ui.Get<StatusStrip>(w, "statusBar").Items["pBar"];
            Ui.Answer(Ui.Press("btnOk_Click", f =>
            {
                // Groups on region, the first column, and ticks both columns under Sum.
                Ui.Get<CheckedListBox>(f, "lstGroup").SetItemChecked(0, true);
                // A text column ticked under Sum adds nothing.
                Ui.Get<CheckedListBox>(f, "lstSum").SetItemChecked(0, true);
                Ui.Get<CheckedListBox>(f, "lstSum").SetItemChecked(1, true);
            }));
            Ui.Click(w, "btnPrint_Click");
            // Expected to reach 3, matching the three result rows.
            Assert.Equal(3, pb.Value);
            // Gives the desktop open request time to be written to Ui.Opened before it is read.
            System.Threading.Thread.Sleep(500);
            Assert.Equal(report, File.ReadAllText(Ui.Opened).Trim());
            string html = File.ReadAllText(report);
            Assert.Contains("select region, amount from t_print order by region, amount", html);
            // Trace: each group gets a header row with its name, then its rows, then a subtotal
            // row. East's 1.50 and 2.00 give 3.50, west gives 10.00, and the total is 13.50. The
            // label cells show 0.00.
            Assert.EndsWith("region|amount|east|east|1.50|east|2.00|Subtotal east 0.00|3.50|west|west|10.00|Subtotal west 0.00|10.00|Total 0.00|13.50", Cells(html));
            Ui.Close(w);
        }

        [Fact]
        public void TheReport_AppliesWidthsAndFormats()
        {
            velrolor7 n7 = new velrolor7("", "", true);
            // Headers are split on ';'. A width can carry a format in braces, e.g.
            // "20{0:dd/MM/yyyy}" gives width=20% and prints 2024-01-02 as 02/01/2024, and "*50"
            // still gives 50%.
            n7.DataTableToHtml(Sales(), "Sales", "", "Region;Day;Amount;", "30;20{0:dd/MM/yyyy};*50", "", "", false, false);
            string html = File.ReadAllText(report);
            Assert.Contains("<th width=30%>Region</th><th width=20%>Day</th><th width=50%>Amount</th>", html);
            // Here 1.5m prints as 1.50, whereas the cancel test, whose widths have no '*', prints
            // it as 1.5.
            Assert.Equal("Region|Day|Amount|east|02/01/2024|1.50|east|03/01/2024|2.00|west|04/01/2024|10.00", Cells(html));
            Assert.Contains("<h2>Sales</h2>", html);
        }

        [Fact]
        public void Cancel_StopsTheReport_OnAnInstanceMadeCancelable()
        {
            velrolor7 n7 = new velrolor7("", "", true);
            int rows = 0;
            // The handler runs per row; setting Cancel on the first call is expected to stop
            // output after one row.
            n7.DataTableToHtmlElapsed += (s, e) => { rows++; n7.Cancel = true; };
            n7.DataTableToHtml(Sales(), "", "", "region;day;amount;", "30;30;40", "", "amount", false, false);
            Assert.Equal(1, rows);
            // Cancel is expected to be cleared again once the report stops.
            Assert.False(n7.Cancel);
            // Only the first row is written, in default DateTime and decimal text, followed by the
            // Total row for the amount column, which sums that one row to 1.50.
            Assert.EndsWith("east|01/02/2024 00:00:00|1.5|Total ||1.50", Cells(File.ReadAllText(report)));
        }
    }
}
