/*
 * Text boxes are filled only by initForm, which takes the detail record from HSNLsregQuery and
 * copies its ten fields as they are. The caller must therefore call initForm on a constructed form
 * before showing it. InitializeComponent builds the read-only grid of label and box pairs and
 * wires the close button.
 */
using System;
using System.Windows.Forms;
using com.dc.countryOut.fe.entity;
using ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery.HSN;

namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery
{
    /// <summary>
    /// Dialog with the details of one overseas loan signing registration, fetched from the server by
    /// limit number, signing sequence and registration sequence. A failed fetch is thrown to the caller.
    /// </summary>
    public class LsregQueryDetailForm : Form
    {
        private GroupBox groupBox1;
        /// <summary>
        /// Four columns: auto-sized label columns alternate with two box columns of 50% each, so
        /// each of the five rows holds two label/box pairs.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnClose;
        private Label label1;
        /// <summary>
        /// Each txt box is read-only and shows the Odi022 property with the same name.
        /// </summary>
        private TextBox txtOLOANNO;
        private Label label2;
        private TextBox txtSIGNNO;
        private Label label3;
        private TextBox txtFERNO;
        private Label label4;
        private TextBox txtENCODE;
        private Label label5;
        private TextBox txtGRPCODE;
        private Label label6;
        private TextBox txtGRPNAME;
        private Label label7;
        private TextBox txtENNAME1;
        private Label label8;
        private TextBox txtENNAME2;
        private Label label9;
        private TextBox txtRECORDSTS;
        private Label label10;
        private TextBox txtOPERDATE;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public LsregQueryDetailForm()
        {
            InitializeComponent();
        }
        #endregion

        #region 方法实现
        /// <summary>
        /// 查询并显示详细信息
        /// </summary>
        /// <param name="oloanno">境外放款额度编号</param>
        /// <param name="signno">签约序号</param>
        /// <param name="ferno">登记次第</param>
        public void initForm(string oloanno, string signno, string ferno)
        {
            //hsn方法层
            HSNLsregQuery hsnOperate = new HSNLsregQuery();

            //hsn层查询详细信息
            Odi022 record = hsnOperate.getLsregQueryDetail(oloanno, signno, ferno).OdiRecord;

            //设置各项信息
            this.txtOLOANNO.Text = record.OLOANNO;
            // Values are copied as plain strings with no formatting. RECORDSTS therefore shows the
            // raw status code, and OPERDATE the text the service sent. A null property leaves its
            // box empty.
            this.txtSIGNNO.Text = record.SIGNNO;
            this.txtFERNO.Text = record.FERNO;
            this.txtENCODE.Text = record.ENCODE;
            this.txtGRPCODE.Text = record.GRPCODE;
            this.txtGRPNAME.Text = record.GRPNAME;
            this.txtENNAME1.Text = record.ENNAME1;
            this.txtENNAME2.Text = record.ENNAME2;
            this.txtRECORDSTS.Text = record.RECORDSTS;
            this.txtOPERDATE.Text = record.OPERDATE;
        }
        #endregion

        #region 发生事件
        /// <summary>
        /// Enter also reaches this handler, because the form makes this button its AcceptButton.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Layout is suspended while the controls are added and resumed at the end, so the
        /// auto-sized table is measured once. The 680 by 190 client area leaves room below the
        /// 150-high group box for the button at y 158.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnClose = new Button();
            this.label1 = new Label();
            this.txtOLOANNO = new TextBox();
            this.label2 = new Label();
            this.txtSIGNNO = new TextBox();
            this.label3 = new Label();
            this.txtFERNO = new TextBox();
            this.label4 = new Label();
            this.txtENCODE = new TextBox();
            this.label5 = new Label();
            this.txtGRPCODE = new TextBox();
            this.label6 = new Label();
            this.txtGRPNAME = new TextBox();
            this.label7 = new Label();
            this.txtENNAME1 = new TextBox();
            this.label8 = new Label();
            this.txtENNAME2 = new TextBox();
            this.label9 = new Label();
            this.txtRECORDSTS = new TextBox();
            this.label10 = new Label();
            this.txtOPERDATE = new TextBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(680, 150);
            this.groupBox1.Text = "境外放款签约登记详细信息";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtOLOANNO, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSIGNNO, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtFERNO, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtENCODE, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtGRPCODE, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtGRPNAME, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtENNAME1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtENNAME2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtRECORDSTS, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtOPERDATE, 3, 4);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "境外放款额度编号";
            // 
            // txtOLOANNO
            // 
            this.txtOLOANNO.Dock = DockStyle.Fill;
            this.txtOLOANNO.Name = "txtOLOANNO";
            this.txtOLOANNO.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "签约序号";
            // 
            // txtSIGNNO
            // 
            this.txtSIGNNO.Dock = DockStyle.Fill;
            this.txtSIGNNO.Name = "txtSIGNNO";
            this.txtSIGNNO.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "登记次第";
            // 
            // txtFERNO
            // 
            this.txtFERNO.Dock = DockStyle.Fill;
            this.txtFERNO.Name = "txtFERNO";
            this.txtFERNO.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "机构号";
            // 
            // txtENCODE
            // 
            this.txtENCODE.Dock = DockStyle.Fill;
            this.txtENCODE.Name = "txtENCODE";
            this.txtENCODE.ReadOnly = true;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "企业集团代码";
            // 
            // txtGRPCODE
            // 
            this.txtGRPCODE.Dock = DockStyle.Fill;
            this.txtGRPCODE.Name = "txtGRPCODE";
            this.txtGRPCODE.ReadOnly = true;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Text = "企业集团中文名称";
            // 
            // txtGRPNAME
            // 
            this.txtGRPNAME.Dock = DockStyle.Fill;
            this.txtGRPNAME.Name = "txtGRPNAME";
            this.txtGRPNAME.ReadOnly = true;
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "境内放款成员公司名称";
            // 
            // txtENNAME1
            // 
            this.txtENNAME1.Dock = DockStyle.Fill;
            this.txtENNAME1.Name = "txtENNAME1";
            this.txtENNAME1.ReadOnly = true;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "借款境外成员公司名称";
            // 
            // txtENNAME2
            // 
            this.txtENNAME2.Dock = DockStyle.Fill;
            this.txtENNAME2.Name = "txtENNAME2";
            this.txtENNAME2.ReadOnly = true;
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Text = "审核状态";
            // 
            // txtRECORDSTS
            // 
            this.txtRECORDSTS.Dock = DockStyle.Fill;
            this.txtRECORDSTS.Name = "txtRECORDSTS";
            this.txtRECORDSTS.ReadOnly = true;
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Text = "登记日期";
            // 
            // txtOPERDATE
            // 
            this.txtOPERDATE.Dock = DockStyle.Fill;
            this.txtOPERDATE.Name = "txtOPERDATE";
            this.txtOPERDATE.ReadOnly = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(300, 158);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // LsregQueryDetailForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 190);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LsregQueryDetailForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "境外放款签约登记详细";
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
