/*
 * Shows log records in a grid and filters them by module, content text and a time range. Loading
 * the form reads every record once through OperateLogger.ReadLogger and fills the module drop-down
 * from the keys list that call receives. The search button reads all filters and rebinds the grid
 * to the result of ReadLoggerByCondition. The content column is resized on load and on every
 * resize so the grid fills the window width.
 */
using Com.Velvirio.BillingAssistant.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Velvirio.BillingAssistant
{
    public class LoggerForm : Form
    {
        //定义泛型 用于绑定关键字和获取关键字
        List<string> keys = new List<string>();

        /// <summary>
        /// Hosted in the toolbar at load time. It starts at the parsed first-use time, so the
        /// default range covers every record since then.
        /// </summary>
        ToolStripDateTimePicker dtpStart = new ToolStripDateTimePicker();

        ToolStripDateTimePicker dtpEnd = new ToolStripDateTimePicker();

        // 泛型  可以当做数组集合处理
        private List<Logger> loggers = null;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbFirst1;
        private ToolStripButton tsbPrePage1;
        private ToolStripButton tsbNextPage1;
        private ToolStripButton tsbLastPage1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox tstbGotoPage1;
        private ToolStripLabel tsld;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripLabel tslTotals1;
        private ToolStripButton btnSearch;
        private ToolStripTextBox tbContent;
        private ToolStripLabel toolStripLabel16;
        private ToolStripComboBox cbKey;
        private ToolStripLabel toolStripLabel2;
        private DataGridView dgv;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel4;

        public LoggerForm()
        {
            InitializeComponent();

            this.Load += new EventHandler(LoggerForm_Load);
            this.Resize += new EventHandler(LoggerForm_Resize);
        }

        /// <summary>
        /// The 400 leaves room for the two 150-wide columns. A window 1000 wide gives the content
        /// column 600; a narrower or minimized one keeps the column at its minimum width.
        /// </summary>
        private void LoggerForm_Resize(object sender, EventArgs e)
        {
            //最后一行是补齐 窗口大小 数据自动换行
            dgv.Columns[2].Width = Math.Max(dgv.Columns[2].MinimumWidth, this.Width - 400);
        }

        private void LoggerForm_Load(object sender, EventArgs e)
        {
            dtpStart.Alignment = ToolStripItemAlignment.Right;
            dtpStart.Width = 150;
            // Right-aligned ToolStrip items are placed from the right edge in collection order.
            // Inserting at 12 and then at 11 gives this left-to-right order: "时间：", start picker,
            // "至", end picker, search button. Changing either index or the order of the two
            // inserts moves the pickers around the labels.
            toolStrip1.Items.Insert(12, dtpStart);
            // DateTime.Parse throws a FormatException if FIRST_USE_TIME is not a readable date,
            // and then the form fails to load.
            dtpStart.Value = DateTime.Parse(GlobalDef.FIRST_USE_TIME);

            dtpEnd.Alignment = ToolStripItemAlignment.Right;
            dtpEnd.Width = 150;
            toolStrip1.Items.Insert(11, dtpEnd);
            dtpEnd.Value = DateTime.Now;


            // The same keys list is passed in here and read below, so the drop-down shows whatever
            // the call leaves in it. It must run before the drop-down is filled.
            loggers = OperateLogger.ReadLogger(keys);

            dgv.DataSource = loggers;
            dgv.Columns[0].HeaderText = "日志模块";
            dgv.Columns[0].Width = 150;

            dgv.Columns[1].HeaderText = "日志记录时间";
            dgv.Columns[1].Width = 150;

            dgv.Columns[2].HeaderText = "内容";
            dgv.Columns[2].Width = Math.Max(dgv.Columns[2].MinimumWidth, this.Width - 400);

            //动态绑定下拉列表
            cbKey.Items.Add("全部");
            foreach (string key in keys)
            {
                cbKey.Items.Add(key);
            }
            // Selects "全部", the entry added first, so the first search is not limited to one
            // module.
            cbKey.SelectedIndex = 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The drop-down text is passed as it is, so "全部" reaches the query as a key.
            string key = cbKey.Text;
            string content = tbContent.Text.Trim();
            // Clears the list that is still bound to the grid before the new result list replaces
            // it.
            loggers.Clear();
            loggers = OperateLogger.ReadLoggerByCondition(key, content,
                dtpStart.Value, dtpEnd.Value);
            dgv.DataSource = loggers;
            dgv.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoggerForm));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tsbFirst1 = new ToolStripButton();
            this.tsbPrePage1 = new ToolStripButton();
            this.tsbNextPage1 = new ToolStripButton();
            this.tsbLastPage1 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tstbGotoPage1 = new ToolStripTextBox();
            this.tsld = new ToolStripLabel();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.tslTotals1 = new ToolStripLabel();
            this.btnSearch = new ToolStripButton();
            this.toolStripLabel4 = new ToolStripLabel();
            this.toolStripLabel3 = new ToolStripLabel();
            this.tbContent = new ToolStripTextBox();
            this.toolStripLabel16 = new ToolStripLabel();
            this.cbKey = new ToolStripComboBox();
            this.toolStripLabel2 = new ToolStripLabel();
            this.dgv = new DataGridView();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = Color.FromArgb(207, 221, 238);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsbFirst1,
                this.tsbPrePage1,
                this.tsbNextPage1,
                this.tsbLastPage1,
                this.toolStripSeparator1,
                this.toolStripLabel1,
                this.tstbGotoPage1,
                this.tsld,
                this.toolStripSeparator10,
                this.tslTotals1,
                this.btnSearch,
                this.toolStripLabel4,
                this.toolStripLabel3,
                this.tbContent,
                this.toolStripLabel16,
                this.cbKey,
                this.toolStripLabel2});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = RightToLeft.No;
            this.toolStrip1.Size = new Size(1016, 30);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbFirst1
            // 
            this.tsbFirst1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbFirst1.ForeColor = SystemColors.HotTrack;
            this.tsbFirst1.Image = ((Image)(resources.GetObject("tsbFirst1.Image")));
            this.tsbFirst1.ImageTransparentColor = Color.Magenta;
            this.tsbFirst1.Name = "tsbFirst1";
            this.tsbFirst1.Size = new Size(23, 27);
            this.tsbFirst1.Text = "首页";
            // 
            // tsbPrePage1
            // 
            this.tsbPrePage1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbPrePage1.ForeColor = SystemColors.HotTrack;
            this.tsbPrePage1.Image = ((Image)(resources.GetObject("tsbPrePage1.Image")));
            this.tsbPrePage1.ImageTransparentColor = Color.Magenta;
            this.tsbPrePage1.Name = "tsbPrePage1";
            this.tsbPrePage1.Size = new Size(23, 27);
            this.tsbPrePage1.Text = "上一页";
            // 
            // tsbNextPage1
            // 
            this.tsbNextPage1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbNextPage1.ForeColor = SystemColors.HotTrack;
            this.tsbNextPage1.Image = ((Image)(resources.GetObject("tsbNextPage1.Image")));
            this.tsbNextPage1.ImageTransparentColor = Color.Magenta;
            this.tsbNextPage1.Name = "tsbNextPage1";
            this.tsbNextPage1.Size = new Size(23, 27);
            this.tsbNextPage1.Text = "下一页";
            // 
            // tsbLastPage1
            // 
            this.tsbLastPage1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbLastPage1.ForeColor = SystemColors.HotTrack;
            this.tsbLastPage1.Image = ((Image)(resources.GetObject("tsbLastPage1.Image")));
            this.tsbLastPage1.ImageTransparentColor = Color.Magenta;
            this.tsbLastPage1.Name = "tsbLastPage1";
            this.tsbLastPage1.Size = new Size(23, 27);
            this.tsbLastPage1.Text = "末页";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 30);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = Color.FromArgb(60, 84, 120);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(56, 27);
            this.toolStripLabel1.Text = "跳转至第";
            // 
            // tstbGotoPage1
            // 
            this.tstbGotoPage1.AutoSize = false;
            this.tstbGotoPage1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tstbGotoPage1.ForeColor = Color.Black;
            this.tstbGotoPage1.Name = "tstbGotoPage1";
            this.tstbGotoPage1.Size = new Size(30, 23);
            this.tstbGotoPage1.Text = "1";
            this.tstbGotoPage1.TextBoxTextAlign = HorizontalAlignment.Center;
            // 
            // tsld
            // 
            this.tsld.ForeColor = Color.FromArgb(60, 84, 120);
            this.tsld.Name = "tsld";
            this.tsld.Size = new Size(20, 27);
            this.tsld.Text = "页";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 30);
            // 
            // tslTotals1
            // 
            this.tslTotals1.ForeColor = Color.FromArgb(60, 84, 120);
            this.tslTotals1.Name = "tslTotals1";
            this.tslTotals1.RightToLeft = RightToLeft.No;
            this.tslTotals1.Size = new Size(130, 27);
            this.tslTotals1.Text = "{2}/{1}页，共{0}条数据";
            // 
            // btnSearch
            // 
            this.btnSearch.Alignment = ToolStripItemAlignment.Right;
            this.btnSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSearch.Image = ((Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(23, 27);
            this.btnSearch.Text = "toolStripButton22";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel4.ForeColor = Color.FromArgb(60, 84, 120);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new Size(20, 27);
            this.toolStripLabel4.Text = "至";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel3.ForeColor = Color.FromArgb(60, 84, 120);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(44, 27);
            this.toolStripLabel3.Text = "时间：";
            // 
            // tbContent
            // 
            this.tbContent.Alignment = ToolStripItemAlignment.Right;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new Size(100, 30);
            this.tbContent.TextBox.MinimumSize = new Size(100, 0);
            // 
            // toolStripLabel16
            // 
            this.toolStripLabel16.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel16.ForeColor = Color.FromArgb(60, 84, 120);
            this.toolStripLabel16.Name = "toolStripLabel16";
            this.toolStripLabel16.Size = new Size(44, 27);
            this.toolStripLabel16.Text = "内容：";
            // 
            // cbKey
            // 
            this.cbKey.Alignment = ToolStripItemAlignment.Right;
            this.cbKey.Name = "cbKey";
            this.cbKey.Size = new Size(121, 30);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel2.ForeColor = Color.FromArgb(60, 84, 120);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(44, 27);
            this.toolStripLabel2.Text = "模块：";
            // 
            // dgv
            // 
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Location = new Point(0, 30);
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new Size(1016, 463);
            this.dgv.TabIndex = 7;
            // 
            // LoggerForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 493);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoggerForm";
            this.Text = "开票通日志服务";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }

    //扩展ToolStripControlHost控件，时间控件
    public class ToolStripDateTimePicker : ToolStripControlHost
    {
        /// <summary>
        /// Wraps a DateTimePicker so it can sit in a ToolStrip. ShowUpDown swaps the calendar
        /// drop-down for a spinner, and the custom format lets the hour, minute and second be
        /// edited too.
        /// </summary>
        public ToolStripDateTimePicker()
            : base(new DateTimePicker())
        {
            DateTimePicker dtp = Control as DateTimePicker;
            dtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.ShowUpDown = true;
        }
        /// <summary>
        /// Reads and writes the hosted picker directly, so the value is never stored a second time
        /// here.
        /// </summary>
        public DateTime Value
        {
            get
            {
                DateTimePicker dtp = Control as DateTimePicker;
                return dtp.Value;
            }
            set
            {
                DateTimePicker dtp = Control as DateTimePicker;
                dtp.Value = value;
            }
        }
    }


}
