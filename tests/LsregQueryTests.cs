/*
 * The tests drive the list and detail screens end to end through LsregQueryMain.OnDrillDown,
 * against LsregService on a free loopback port set up once by the static constructor. Each test
 * opens a fresh list form with OpenList, finds controls by name, and reads the grid with Column.
 * ClickCell raises a cell click and catches the modal dialog it opens with a timer, because the
 * click blocks until that dialog closes. All tests share the server and the static HSNProxy and
 * SystemContext settings, which is why xUnit parallel runs are turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ELDATRA.DC.INV.CL.Common;
using ELDATRA.DC.INV.CL.Common.CLControls;
using ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery;
using LsregServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LsregQuery.Tests
{
    /// <summary>
    /// The three jobs, started as the shell starts them, against the service stand-in on loopback
    /// holding 17 registrations of branch A01 and one of branch B02.
    /// </summary>
    public class LsregQueryTests
    {
        /// <summary>
        /// This constructor runs once before the first test, so every test sees the same records,
        /// server, URL and login branch.
        /// </summary>
        static LsregQueryTests()
        {
            // Record i gets limit number "L" + i, signing sequence "1" and registration sequence
            // "2". Records 1 to 17 belong to A01 and record 18 to B02. RECORDSTS alternates, so
            // i=1 gives "1" and i=2 gives "0". OPERDATE carries day i in two digits.
            List<Dictionary<string, string>> records = Enumerable.Range(1, 18).Select(i => new Dictionary<string, string>
            {
                { "ENCODE", i <= 17 ? "A01" : "B02" }, { "OLOANNO", "L" + i }, { "SIGNNO", "1" }, { "FERNO", "2" },
                { "GRPCODE", "G" + i }, { "GRPNAME", "集团" + i }, { "RECORDSTS", (i % 2).ToString() },
                { "OPERDATE", "2026-03-" + i.ToString("00") }, { "ENNAME1", "In " + i }, { "ENNAME2", "Out " + i }
            }).ToList();
            // Binding port 0 lets the OS pick a free port. The listener is then stopped so
            // HttpListener can take that port.
            TcpListener port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            // Start returns at once, and requests are then answered on a background task for the
            // rest of the run.
            new LsregService(records).Start(url);
            // HttpListener prefixes must end in '/', and HSNProxy appends the service name
            // straight after it.
            HSNProxy.ServerUrl = url;
            SystemContext.SetUser(new UserInfo { OrgCode = "A01" });
        }

        /// <summary>
        /// OnDrillDown returns only a bool, so the opened form is taken as the newest LsregListForm
        /// in Application.OpenForms.
        /// </summary>
        private static LsregListForm OpenList()
        {
            Assert.True(new LsregQueryMain().OnDrillDown());
            return Application.OpenForms.OfType<LsregListForm>().Last();
        }

        /// <summary>
        /// Find also searches nested controls. Single throws when the name is missing or
        /// duplicated, which fails the test.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks a grid cell as a user does and returns what read took from the modal form it opened
        /// before closing it again, or the default when none opened.
        /// </summary>
        private static T ClickCell<T>(DataGridView grid, int column, int row, Func<Form, T> read)
        {
            Form modal = null;
            T seen = default(T);
            // A WinForms Timer ticks through the message loop, which ShowDialog keeps pumping. The
            // tick can therefore read and close the dialog while the click below is still blocked.
            // If no dialog opens, the click returns before any tick.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // modal is captured once, so read runs only for the first modal form found.
                if (modal == null && (modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal)) != null)
                {
                    seen = read(modal);
                }
                modal?.Close();
            };
            timer.Start();
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // OnCellContentClick is protected, so reflection is used to raise the CellContentClick
            // event the list form handles.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
            // By this point any dialog has closed, because the click returns only after it does.
            // Disposing the timer stops it from closing a later form.
            timer.Dispose();
            return seen;
        }

        /// <summary>
        /// Each cell value is cast to string, so the column must hold strings or nulls.
        /// </summary>
        private static string[] Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).ToArray();
        }

        [Fact]
        public void OpenListShowsFirstPageOfLoginBranch()
        {
            using (LsregListForm form = OpenList())
            {
                DataGridView grid = Find<CLDataGridView>(form, "clDataGridView1");
                // With 15 rows per page and 17 A01 rows, the first page holds L1 to L15.
                Assert.Equal(Enumerable.Range(1, 15).Select(i => "L" + i), Column(grid, 0));
                // Columns 1 to 6 hold signing sequence, registration sequence, group name,
                // borrowing member name, status text and date. Rows 0 and 1 carry RECORDSTS "1"
                // and "0", which checks the list form's status mapping. The date is compared in
                // the machine's short date format.
                Assert.Equal(new[] { "1", "2", "集团1", "Out 1", "录入待复核", new DateTime(2026, 3, 1).ToShortDateString() },
                    Enumerable.Range(1, 6).Select(c => grid.Rows[0].Cells[c].Value));
                Assert.Equal("复核生效", grid.Rows[1].Cells[5].Value);
                CLEXDataGridViewNavigator navigator = Find<CLEXDataGridViewNavigator>(form, "clexDataGridViewNavigator1");
                // 17 rows at 15 per page gives (17 + 14) / 15 = 2 pages.
                Assert.Equal("共 17 条  第 1/2 页", navigator.Items["infoItem"].Text);
            }
        }

        [Fact]
        public void NavigatorLoadsThePageItShows()
        {
            using (LsregListForm form = OpenList())
            {
                DataGridView grid = Find<CLDataGridView>(form, "clDataGridView1");
                CLEXDataGridViewNavigator navigator = Find<CLEXDataGridViewNavigator>(form, "clexDataGridViewNavigator1");
                // Each click must move the pager and also make the grid show that page. Page 2
                // holds only L16 and L17.
                foreach (var step in new[] { ("moveNextItem", 2), ("movePreviousItem", 1), ("moveLastItem", 2), ("moveFirstItem", 1) })
                {
                    navigator.Items[step.Item1].PerformClick();
                    Assert.Equal(step.Item2, navigator.CurrentPageNo);
                    Assert.Equal(step.Item2 == 1 ? Enumerable.Range(1, 15).Select(i => "L" + i) : new[] { "L16", "L17" }, Column(grid, 0));
                }

                navigator.Items["pageNoItem"].Text = "2";
                navigator.Items["gotoItem"].PerformClick();
                Assert.Equal(new[] { "L16", "L17" }, Column(grid, 0));
                Assert.Equal("2", navigator.Items["pageNoItem"].Text);

                // A page past the last is refused and the page shown stays.
                navigator.Items["pageNoItem"].Text = "3";
                // Page 3 is beyond PageCount, so MoveTo raises no event and writes the current
                // page back into the box.
                navigator.Items["gotoItem"].PerformClick();
                Assert.Equal(new[] { "L16", "L17" }, Column(grid, 0));
                Assert.Equal("2", navigator.Items["pageNoItem"].Text);
            }
        }

        [Fact]
        public void LimitNumberClickOpensThatRegistrationsDetail()
        {
            using (LsregListForm form = OpenList())
            {
                DataGridView grid = Find<CLDataGridView>(form, "clDataGridView1");
                // Clicking column 1 opens no dialog, so ClickCell returns null. Only the limit
                // number column opens the detail.
                Assert.Null(ClickCell(grid, 1, 2, f => f));

                // Row 2 is record L3. The detail shows raw values, so RECORDSTS appears as "1"
                // rather than the list's status text.
                Assert.Equal(new[] { "L3", "1", "2", "A01", "G3", "集团3", "In 3", "Out 3", "1", "2026-03-03" },
                    ClickCell(grid, 0, 2, detail => detail is LsregQueryDetailForm
                        ? new[] { "OLOANNO", "SIGNNO", "FERNO", "ENCODE", "GRPCODE", "GRPNAME", "ENNAME1", "ENNAME2", "RECORDSTS", "OPERDATE" }
                            .Select(field => Find<TextBox>(detail, "txt" + field).Text).ToArray()
                        : null));
            }
        }

        [Fact]
        public void DetailOfNoSuchRecordIsLoggedAndShowsCommonMessage()
        {
            using (LsregListForm form = OpenList())
            {
                DataGridView grid = Find<CLDataGridView>(form, "clDataGridView1");
                // Editing the registration sequence in the grid makes the detail call ask for L1 /
                // 1 / 9. The service has no such record, so it answers with an error and its
                // message.
                grid.Rows[0].Cells[2].Value = "9";
                string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log");
                // The log file is deleted so the check below sees only this test's entry.
                File.Delete(log);

                // The dialog read here is expected to carry the message code as its title.
                Assert.Equal("COMMON1018", ClickCell(grid, 0, 0, message => message.Text));
                Assert.Contains("no registration L1 / 1 / 9", File.ReadAllText(log));
            }
        }
    }
}
