/*
 * Shows a paged, read-only grid of records for the logged-in operator's organization code, fetched
 * fifteen at a time through HSNLsregQuery. OnLoad requests page 1, and each navigator move or goto
 * event calls pageQuery with the navigator's current page. Both paths end in LoadBuzz, which
 * clears the grid, resets the navigator's remote page count from TotalCount and adds one row per
 * LsregQueryBean. Clicking a cell in the first column reads the first three cells of that row and
 * opens LsregQueryDetailForm as a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELDATRA.DC.INV.CL.BaseFrame;
using ELDATRA.DC.INV.CL.Common;
using ELDATRA.DC.INV.CL.Common.CLControls;
using ELDATRA.DC.INV.Log;
using com.dc.countryOut.fe.entity;
using ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery.HSN;
using ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery.BEAN;
using ELDATRA.DC.INV.CL.Message;

namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery
{
    public class LsregListForm : BaseMdiForm
    {
        private IContainer components;
        private Label label2;
        private CLDataGridView clDataGridView1;
        private GroupBox groupBox1;
        private CLEXDataGridViewNavigator clexDataGridViewNavigator1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="businessMain">BaseMain</param>
        public LsregListForm(BaseMain businessMain)
            : base(businessMain, LsregQueryConst.C_FRM_ID_LsregListForm)
        {
            InitializeComponent();
            Buttons = new ButtonEnum[] { };
        }
        #endregion

        #region 方法实现
        public override bool OnLoad()
        {
            initialize();
            return true;
        }

        //初始化
        private void initialize()
        {
            //获取当前操作员登录网点的机构号
            string currentOrgCode = SystemContext.GetUser().OrgCode;

            //页码固定为1
            int pageNo = 1;

            //每页条数
            int pageSize = 15;

            //hsn方法层
            HSNLsregQuery hsnOperate = new HSNLsregQuery();

            //hsn层执行分页查询
            LsregQueryPage lsregQueryPage = hsnOperate.getLsregQueryList(currentOrgCode, pageNo, pageSize);

            //分页查询结果集放到dataGridView中
            LoadBuzz(lsregQueryPage);
        }

        /// <summary>
        /// 加载列表数据
        /// </summary>
        /// <param name="lsregQueryPage">LsregQueryPage</param>
        public void LoadBuzz(LsregQueryPage lsregQueryPage)
        {
            //清空
            if (this.clDataGridView1.RowCount > 0)
            {
                // Clearing first keeps rows from an earlier page from piling up, and it lets the
                // counter i start at 0 so that it tracks the index of each newly added row.
                this.clDataGridView1.Rows.Clear();
            }

            //行数
            int i = 0;

            //设置列表信息
            clexDataGridViewNavigator1.InitializePaginationRemote((int)lsregQueryPage.TotalCount);

            //有数据
            if (null != lsregQueryPage.Data)
            {
                //循环设置每一行数据
                foreach (LsregQueryBean data in lsregQueryPage.Data)
                {
                    // With AllowUserToAddRows off and the grid just cleared, Add appends at index
                    // i. The counter i only advances in the date assignment at the end of the
                    // loop, so every cell write before it targets this same row. OPERDATE goes
                    // through DateTime.Parse and ToShortDateString, so both parsing and display
                    // follow the current culture.
                    this.clDataGridView1.Rows.Add(); 


                    //设置第1列
                    clDataGridView1.Rows[i].Cells[0].Value = data.OLOANNO;
                    
                    //设置第1列样式
                    clDataGridView1.Rows[i].Cells[0].Style.ForeColor = System.Drawing.Color.Blue;

                    //设置第2列
                    clDataGridView1.Rows[i].Cells[1].Value = data.SIGNNO;

                    //设置第3列
                    clDataGridView1.Rows[i].Cells[2].Value = data.FERNO;

                    //设置第4列
                    clDataGridView1.Rows[i].Cells[3].Value = data.GRPNAME;

                    //设置第5列
                    clDataGridView1.Rows[i].Cells[4].Value = data.ENNAME2;

                    //设置第6列
                    if (data.RECORDSTS.Equals("0"))
                    {
                        // A RECORDSTS of "0" maps to the reviewed-and-effective text and "1" to
                        // the entered-awaiting-review text; any other value leaves the status cell
                        // empty.
                        clDataGridView1.Rows[i].Cells[5].Value = "复核生效";
                    }
                    else if (data.RECORDSTS.Equals("1"))
                    {
                        clDataGridView1.Rows[i].Cells[5].Value = "录入待复核";
                    }
                    
                    //设置第7列
                    clDataGridView1.Rows[i++].Cells[6].Value = DateTime.Parse(data.OPERDATE).ToShortDateString();                    
                }
            }
        }

        /// <summary>
        /// 翻页查询
        /// </summary>
        /// <param name="pageNo">页码</param>
        public void pageQuery(int pageNo)
        {
            //获取当前操作员登录网点的机构号
            string currentOrgCode = SystemContext.GetUser().OrgCode;

            //每页条数
            int pageSize = 15;

            //hsn方法层
            HSNLsregQuery hsnOperate = new HSNLsregQuery();

            //hsn层执行分页查询
            LsregQueryPage lsregQueryPage = hsnOperate.getLsregQueryList(currentOrgCode, pageNo, pageSize);

            //分页查询结果集放到dataGridView中
            LoadBuzz(lsregQueryPage);
        }
        #endregion

        #region 发生事件
        /// <summary>
        /// Each of the wired navigator handlers does the same thing: it reads CurrentPageNo from
        /// the navigator and refetches that page, so the page shown is whatever number the
        /// navigator holds when it raises the event.
        /// </summary>
        private void clexDataGridViewNavigator1_GotoItemClick_1(object sender, EventArgs e)
        {
            int currentPageNo = this.clexDataGridViewNavigator1.CurrentPageNo;
            pageQuery(currentPageNo);
        }

        private void clexDataGridViewNavigator1_GotoItemClick(object sender, EventArgs e)
        {
            int currentPageNo = this.clexDataGridViewNavigator1.CurrentPageNo;
            pageQuery(currentPageNo);
        }

        private void clexDataGridViewNavigator1_MoveFirstItemClick(object sender, EventArgs e)
        {
            int currentPageNo = this.clexDataGridViewNavigator1.CurrentPageNo;
            pageQuery(currentPageNo);
        }

        private void clexDataGridViewNavigator1_MoveLastItemClick(object sender, EventArgs e)
        {
            int currentPageNo = this.clexDataGridViewNavigator1.CurrentPageNo;
            pageQuery(currentPageNo);
        }

        private void clexDataGridViewNavigator1_MoveNextItemClick(object sender, EventArgs e)
        {
            int currentPageNo = this.clexDataGridViewNavigator1.CurrentPageNo;
            pageQuery(currentPageNo);
        }

        private void clexDataGridViewNavigator1_MovePreviousItemClick(object sender, EventArgs e)
        {
            int currentPageNo = this.clexDataGridViewNavigator1.CurrentPageNo;
            pageQuery(currentPageNo);
        }

        #endregion

        /// <summary>
        /// Only clicks in column 0 on a data row open the detail, because RowIndex -1 is the header
        /// row. The row comes from CurrentCell, and cells 0, 1 and 2 supply the three keys passed
        /// to initForm.
        /// </summary>
        private void clDataGridView1_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (clDataGridView1.CurrentCell != null)
            {
                try
                {
                    int currentColumn = clDataGridView1.CurrentCell.ColumnIndex;
                    int rowIndex = e.RowIndex;
                    if (currentColumn == 0 && rowIndex != -1)
                    {
                        //取得当前行
                        int currentRow = clDataGridView1.CurrentCell.RowIndex;
                        //境外放款额度编号
                        string oloanNo = this.clDataGridView1.Rows[currentRow].Cells[0].Value.ToString();
                        //签约序号
                        string signNo = this.clDataGridView1.Rows[currentRow].Cells[1].Value.ToString();
                        //登记次第
                        string ferNo = this.clDataGridView1.Rows[currentRow].Cells[2].Value.ToString();

                        //跳转到登记签约登记详细页面
                        LsregQueryDetailForm lsregDetailForm = new LsregQueryDetailForm();
                        lsregDetailForm.initForm(oloanNo, signNo, ferNo);
                        // ShowDialog blocks until the detail form closes, and a form shown modally
                        // is not disposed on close, so it is disposed explicitly afterwards.
                        lsregDetailForm.ShowDialog();
                        lsregDetailForm.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading the cells or opening the dialog is logged and
                    // reported with the COMMON1018 message instead of propagating.
                    Logger.Error(ex);
                    MessageHelper.ShowMsg("COMMON1018");                    
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not on the
            // finalizer path, before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order in AddRange fixes the cell indexes: Column1 is 0, Column7 is 1, Column4
        /// is 2, Column3 is 3, Column2 is 4, Column5 is 5 and Column6 is 6, matching the Cells[n]
        /// writes in LoadBuzz. The navigator uses remote pagination, matching
        /// InitializePaginationRemote, and the label, navigator and grid all dock to the top at y
        /// 19, 31 and 55.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column1Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column7Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column4Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column3Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column2Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column5Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column6Style = new DataGridViewCellStyle();
            this.label2 = new Label();
            this.clDataGridView1 = new CLDataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.groupBox1 = new GroupBox();
            this.clexDataGridViewNavigator1 = new CLEXDataGridViewNavigator();
            ((System.ComponentModel.ISupportInitialize)(this.clDataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(5, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(209, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "请点击境外放款额度编号查看详细信息";
            // 
            // clDataGridView1
            // 
            this.clDataGridView1.AllowUserToAddRows = false;
            this.clDataGridView1.AllowUserToDeleteRows = false;
            this.clDataGridView1.AllowUserToResizeRows = false;
            this.clDataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.clDataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.clDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.clDataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column7,
            this.Column4,
            this.Column3,
            this.Column2,
            this.Column5,
            this.Column6});
            this.clDataGridView1.Dock = DockStyle.Top;
            this.clDataGridView1.IsContainTripStripMenu = false;
            this.clDataGridView1.IsShowEditStatus = true;
            this.clDataGridView1.IsValiadtingAutomatic = true;
            this.clDataGridView1.Location = new System.Drawing.Point(5, 55);
            this.clDataGridView1.Name = "clDataGridView1";
            this.clDataGridView1.RowHeadersVisible = false;
            this.clDataGridView1.RowTemplate.Height = 23;
            this.clDataGridView1.Size = new System.Drawing.Size(822, 403);
            this.clDataGridView1.TabIndex = 9;
            this.clDataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.clDataGridView1_CellContentClick_1);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column1Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = column1Style;
            this.Column1.FillWeight = 110F;
            this.Column1.HeaderText = "境外放款额度编号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column7Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column7.DefaultCellStyle = column7Style;
            this.Column7.FillWeight = 70F;
            this.Column7.HeaderText = "签约序号";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column4Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = column4Style;
            this.Column4.FillWeight = 70F;
            this.Column4.HeaderText = "登记次第";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column3Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = column3Style;
            this.Column3.FillWeight = 120F;
            this.Column3.HeaderText = "企业集团中文名称";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column2Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = column2Style;
            this.Column2.HeaderText = "借款境外成员公司名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column5Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = column5Style;
            this.Column5.FillWeight = 80F;
            this.Column5.HeaderText = "审核状态";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column6Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = column6Style;
            this.Column6.FillWeight = 80F;
            this.Column6.HeaderText = "登记日期";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clDataGridView1);
            this.groupBox1.Controls.Add(this.clexDataGridViewNavigator1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(832, 486);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "境外放款签约登记列表";
            // 
            // clexDataGridViewNavigator1
            // 
            this.clexDataGridViewNavigator1.Dock = DockStyle.Top;
            this.clexDataGridViewNavigator1.Location = new System.Drawing.Point(5, 31);
            this.clexDataGridViewNavigator1.MinimumSize = new System.Drawing.Size(528, 24);
            this.clexDataGridViewNavigator1.Name = "clexDataGridViewNavigator1";
            this.clexDataGridViewNavigator1.PaginationType = PagiantionType.Remote;
            this.clexDataGridViewNavigator1.Size = new System.Drawing.Size(822, 24);
            this.clexDataGridViewNavigator1.TabIndex = 10;
            this.clexDataGridViewNavigator1.GotoItemClick += new System.EventHandler(this.clexDataGridViewNavigator1_GotoItemClick_1);
            this.clexDataGridViewNavigator1.MoveLastItemClick += new System.EventHandler(this.clexDataGridViewNavigator1_MoveLastItemClick);
            this.clexDataGridViewNavigator1.MovePreviousItemClick += new System.EventHandler(this.clexDataGridViewNavigator1_MovePreviousItemClick);
            this.clexDataGridViewNavigator1.MoveNextItemClick += new System.EventHandler(this.clexDataGridViewNavigator1_MoveNextItemClick);
            this.clexDataGridViewNavigator1.MoveFirstItemClick += new System.EventHandler(this.clexDataGridViewNavigator1_MoveFirstItemClick);
            // 
            // LsregListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 512);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LsregListForm";
            this.Text = "LsregListForm";
            ((System.ComponentModel.ISupportInitialize)(this.clDataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
