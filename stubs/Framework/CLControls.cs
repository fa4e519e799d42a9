// Stand-in for the framework's controls (ELDATRA.DC.INV.CL.Common.CLControls): a data grid and a pager bar
// for remote paging, which only keeps the page number; the form loads that page itself on each event.
using System;
using System.Windows.Forms;

namespace ELDATRA.DC.INV.CL.Common.CLControls
{
    public class CLDataGridView : DataGridView
    {
        public bool IsContainTripStripMenu { get; set; }

        public bool IsShowEditStatus { get; set; }

        public bool IsValiadtingAutomatic { get; set; }
    }

    public enum PagiantionType
    {
        Remote
    }

    public class CLEXDataGridViewNavigator : ToolStrip
    {
        private readonly ToolStripButton moveFirstItem = new ToolStripButton("首页") { Name = "moveFirstItem" };
        private readonly ToolStripButton movePreviousItem = new ToolStripButton("上一页") { Name = "movePreviousItem" };
        private readonly ToolStripButton moveNextItem = new ToolStripButton("下一页") { Name = "moveNextItem" };
        private readonly ToolStripButton moveLastItem = new ToolStripButton("末页") { Name = "moveLastItem" };
        private readonly ToolStripTextBox pageNoItem = new ToolStripTextBox { Name = "pageNoItem", AutoSize = false, Width = 40 };
        private readonly ToolStripButton gotoItem = new ToolStripButton("跳转") { Name = "gotoItem" };
        private readonly ToolStripLabel infoItem = new ToolStripLabel { Name = "infoItem" };
        private int totalCount;

        /// <summary>
        /// Rows per page, the page size the form asks the service for.
        /// </summary>
        private const int PageSize = 15;

        public event EventHandler MoveFirstItemClick;
        public event EventHandler MovePreviousItemClick;
        public event EventHandler MoveNextItemClick;
        public event EventHandler MoveLastItemClick;
        public event EventHandler GotoItemClick;

        public CLEXDataGridViewNavigator()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Items.AddRange(new ToolStripItem[] { moveFirstItem, movePreviousItem, moveNextItem, moveLastItem, pageNoItem, gotoItem, infoItem });
            moveFirstItem.Click += (s, e) => MoveTo(1, MoveFirstItemClick);
            movePreviousItem.Click += (s, e) => MoveTo(CurrentPageNo - 1, MovePreviousItemClick);
            moveNextItem.Click += (s, e) => MoveTo(CurrentPageNo + 1, MoveNextItemClick);
            moveLastItem.Click += (s, e) => MoveTo(PageCount, MoveLastItemClick);
            gotoItem.Click += (s, e) => MoveTo(int.TryParse(pageNoItem.Text, out int pageNo) ? pageNo : 0, GotoItemClick);
            UpdateItems();
        }

        public PagiantionType PaginationType { get; set; }

        /// <summary>
        /// The page shown; already the new page when a move event fires.
        /// </summary>
        public int CurrentPageNo { get; private set; } = 1;

        private int PageCount
        {
            get { return Math.Max(1, (totalCount + PageSize - 1) / PageSize); }
        }

        /// <summary>
        /// Sets the count of all rows on the server; the current page stays unless it is past the last.
        /// </summary>
        public void InitializePaginationRemote(int total)
        {
            totalCount = total;
            CurrentPageNo = Math.Min(CurrentPageNo, PageCount);
            UpdateItems();
        }

        private void MoveTo(int pageNo, EventHandler handler)
        {
            bool inRange = pageNo >= 1 && pageNo <= PageCount;
            if (inRange)
            {
                CurrentPageNo = pageNo;
            }
            UpdateItems();
            if (inRange)
            {
                handler?.Invoke(this, EventArgs.Empty);
            }
        }

        private void UpdateItems()
        {
            moveFirstItem.Enabled = movePreviousItem.Enabled = CurrentPageNo > 1;
            moveNextItem.Enabled = moveLastItem.Enabled = CurrentPageNo < PageCount;
            pageNoItem.Text = CurrentPageNo.ToString();
            infoItem.Text = string.Format("共 {0} 条  第 {1}/{2} 页", totalCount, CurrentPageNo, PageCount);
        }
    }
}
