using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace PrineVo
{
    /// <summary>
    /// Form cơ sở của các màn hình bảng kê và báo cáo: nút chức năng F2, F3, F5, F8, F9, ESC ở góc
    /// trên bên phải, thanh công cụ (kỳ, ô tìm kiếm, từ ngày, đến ngày, F6 Lọc dữ liệu, các nhãn phụ),
    /// lưới g và khung lọc pnlFilter nằm trên lưới. F6 ẩn khung lọc rồi để màn hình nạp lại danh sách;
    /// nút Mở rộng hiện lại khung lọc.
    /// </summary>
    public class AdalineFormBangKe : Form
    {
        protected AdaGrid g;
        protected AdalineSearch txtTimKiem;
        protected AdalineFilterPanel pnlFilter;
        protected Panel pnlToolbar;
        protected AdaDateTimePicker dtpTuNgay;
        protected AdaDateTimePicker dtpDenNgay;
        protected MetroComboBox cbcTime;
        protected MetroLink btnF2;
        protected MetroLink btnF3;
        protected MetroLink btnF5;
        protected MetroLink btnF6;
        protected MetroLink btnF8;
        protected MetroLink btnF9;
        protected MetroLink btnESC;
        protected MetroLink btnMoRong;
        protected Label lblLine;
        protected Label tlslbl1;
        protected Label tlslbl2;
        protected Label tlslbl3;
        protected Label tlslbl4;
        protected TextBox tlstxt1;
        protected ToolTip toolTip1;

        private readonly FlowLayoutPanel pnlNhan;
        private bool filterByYear;

        public AdalineFormBangKe()
        {
            this.g = new AdaGrid();
            this.txtTimKiem = new AdalineSearch();
            this.pnlFilter = new AdalineFilterPanel();
            this.pnlToolbar = new Panel();
            this.dtpTuNgay = new AdaDateTimePicker();
            this.dtpDenNgay = new AdaDateTimePicker();
            this.cbcTime = new MetroComboBox();
            this.btnF2 = FormParts.NewButton("btnF2", "Sửa");
            this.btnF3 = FormParts.NewButton("btnF3", "Thêm");
            this.btnF5 = FormParts.NewButton("btnF5", "Xóa");
            this.btnF6 = FormParts.NewButton("btnF6", "Lọc dữ liệu");
            this.btnF8 = FormParts.NewButton("btnF8", "Export");
            this.btnF9 = FormParts.NewButton("btnF9", "In ấn");
            this.btnESC = FormParts.NewButton("btnESC", "Đóng");
            this.btnMoRong = FormParts.NewButton("btnMoRong", MoRong);
            this.lblLine = FormParts.NewLine("lblLine");
            this.tlslbl1 = NewToolLabel("tlslbl1", false);
            this.tlslbl2 = NewToolLabel("tlslbl2", false);
            this.tlslbl3 = NewToolLabel("tlslbl3", false);
            this.tlslbl4 = NewToolLabel("tlslbl4", true);
            this.tlstxt1 = new TextBox();
            this.toolTip1 = new ToolTip();
            this.pnlNhan = new FlowLayoutPanel();

            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            this.SuspendLayout();

            // Nút chức năng, từ phải sang trái.
            this.btnESC.Location = new Point(1126, 7);
            this.btnF9.Location = new Point(1056, 7);
            this.btnF8.Location = new Point(986, 7);
            this.btnF5.Location = new Point(916, 7);
            this.btnF3.Location = new Point(846, 7);
            this.btnF2.Location = new Point(776, 7);
            this.btnMoRong.Location = new Point(696, 7);
            this.btnMoRong.Size = new Size(76, 36);
            this.btnF6.Size = new Size(100, 32);
            this.btnF6.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.toolTip1.SetToolTip(this.btnF2, "F2");
            this.toolTip1.SetToolTip(this.btnF3, "F3");
            this.toolTip1.SetToolTip(this.btnF5, "F5");
            this.toolTip1.SetToolTip(this.btnF6, "F6");
            this.toolTip1.SetToolTip(this.btnF8, "F8");
            this.toolTip1.SetToolTip(this.btnF9, "F9");
            this.toolTip1.SetToolTip(this.btnESC, "ESC");

            this.lblLine.Location = new Point(10, 47);
            this.lblLine.Size = new Size(1186, 1);

            // Thanh công cụ: kỳ, tìm kiếm, khoảng ngày, F6 và các nhãn phụ.
            this.cbcTime.Name = "cbcTime";
            this.cbcTime.DropDownStyle = ComboBoxStyle.DropDown;
            this.cbcTime.Location = new Point(0, 6);
            this.cbcTime.Size = new Size(110, 24);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.Location = new Point(116, 3);
            this.txtTimKiem.Size = new Size(299, 28);
            this.txtTimKiem.Label = "Tìm kiếm";
            this.txtTimKiem.g = this.g;
            this.dtpTuNgay.Name = "dtpTuNgay";
            this.dtpTuNgay.Label = "Từ ngày";
            this.dtpTuNgay.aaLabel = "Từ ngày";
            this.dtpTuNgay.aaLabelWidth = 60;
            this.dtpTuNgay.Location = new Point(425, 3);
            this.dtpTuNgay.Size = new Size(190, 28);
            this.dtpDenNgay.Name = "dtpDenNgay";
            this.dtpDenNgay.Label = "Đến ngày";
            this.dtpDenNgay.aaLabel = "Đến ngày";
            this.dtpDenNgay.aaLabelWidth = 60;
            this.dtpDenNgay.Location = new Point(620, 3);
            this.dtpDenNgay.Size = new Size(190, 28);
            this.btnF6.Location = new Point(815, 3);
            this.tlstxt1.Name = "tlstxt1";
            this.tlstxt1.Visible = false;
            this.tlstxt1.ReadOnly = true;
            this.tlstxt1.TextAlign = HorizontalAlignment.Right;
            this.tlstxt1.Size = new Size(120, 22);
            this.tlstxt1.Margin = new Padding(3, 8, 3, 0);
            this.pnlNhan.WrapContents = false;
            this.pnlNhan.Location = new Point(920, 0);
            this.pnlNhan.Size = new Size(266, 38);
            this.pnlNhan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlNhan.Controls.Add(this.tlslbl4);
            this.pnlNhan.Controls.Add(this.tlslbl1);
            this.pnlNhan.Controls.Add(this.tlslbl2);
            this.pnlNhan.Controls.Add(this.tlslbl3);
            this.pnlNhan.Controls.Add(this.tlstxt1);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Location = new Point(10, 50);
            this.pnlToolbar.Size = new Size(1186, 38);
            this.pnlToolbar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlToolbar.Controls.Add(this.pnlNhan);
            this.pnlToolbar.Controls.Add(this.btnF6);
            this.pnlToolbar.Controls.Add(this.dtpDenNgay);
            this.pnlToolbar.Controls.Add(this.dtpTuNgay);
            this.pnlToolbar.Controls.Add(this.txtTimKiem);
            this.pnlToolbar.Controls.Add(this.cbcTime);

            this.g.Name = "g";
            this.g.Location = new Point(10, 88);
            this.g.Size = new Size(1186, 441);
            this.g.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.g.AllowEditing = false;
            this.g.BackColor = Color.White;
            this.g.ExtendLastCol = true;
            this.g.Font = new Font("Arial", 10F);

            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Location = new Point(0, 94);
            this.pnlFilter.Size = new Size(1167, 183);

            this.ClientSize = new Size(1206, 539);
            this.BackColor = Color.White;
            this.KeyPreview = true;
            this.Controls.Add(this.btnF2);
            this.Controls.Add(this.btnF3);
            this.Controls.Add(this.btnF8);
            this.Controls.Add(this.pnlToolbar);
            this.Controls.Add(this.btnF9);
            this.Controls.Add(this.g);
            this.Controls.Add(this.btnESC);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.btnMoRong);
            this.Controls.Add(this.lblLine);
            this.pnlFilter.BringToFront();

            this.btnESC.Click += (s, e) => this.Close();
            this.btnF6.Click += (s, e) => this.pnlFilter.Visible = false;
            // Màn hình đặt lại chữ cho nút Mở rộng thì dùng nút cho việc khác (vd. Chi tiết phòng).
            this.btnMoRong.Click += (s, e) =>
            {
                if (this.btnMoRong.Text == MoRong)
                    this.pnlFilter.Toggle();
            };

            // Kỳ mặc định của bảng kê (tháng này hoặc hôm nay); đổi kỳ thì đặt lại hai ngày.
            OptionTime.LoadData(this.cbcTime, GlobalRequest.Request.FromToBKByMonth);
            OptionTime.SetTime(this.dtpTuNgay, this.dtpDenNgay, this.cbcTime);
            this.cbcTime.SelectedIndexChanged += (s, e) => OptionTime.SetTime(this.dtpTuNgay, this.dtpDenNgay, this.cbcTime);

            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private const string MoRong = "Mở rộng";

        /// <summary>
        /// Mã ngôn ngữ truyền vào các thủ tục (@lang, @lg).
        /// </summary>
        public string lg
        {
            get { return GlobalRequest.Request.Language; }
        }

        /// <summary>
        /// Danh mục lọc theo năm: khoảng ngày mặc định là từ đầu năm nay.
        /// </summary>
        public bool FilterByYear
        {
            get { return this.filterByYear; }
            set
            {
                this.filterByYear = value;
                if (value)
                    this.dtpTuNgay.Value = new DateTime(DateTime.Today.Year, 1, 1);
            }
        }

        /// <summary>
        /// Phát ra khi form đóng để màn hình lưu định dạng các lưới của mình (g.SaveFormatGrid).
        /// </summary>
        public event EventHandler aaSaveFormatGrids;

        /// <summary>
        /// Như bấm F6: ẩn khung lọc và chạy xử lý nạp danh sách của màn hình.
        /// </summary>
        protected void btnF6Base_Click(object sender, EventArgs e)
        {
            FormParts.Raise(this.btnF6);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Phím F6 nạp qua KeyDown của màn hình: ẩn khung lọc như khi bấm nút.
            if (e.KeyCode == Keys.F6 && this.btnF6.Enabled && this.btnF6.Visible)
                this.pnlFilter.Visible = false;
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            if (e.KeyCode == Keys.F5)
                e.Handled = FormParts.Press(this.btnF5);
            else if (e.KeyCode == Keys.Escape)
                e.Handled = FormParts.Press(this.btnESC);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            FormParts.SaveFormatGrids(this, this.aaSaveFormatGrids);
            base.OnFormClosed(e);
        }

        private static Label NewToolLabel(string name, bool visible)
        {
            Label l = new Label();
            l.Name = name;
            l.AutoSize = true;
            l.Visible = visible;
            l.Margin = new Padding(3, 11, 3, 0);
            l.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            return l;
        }
    }

    /// <summary>
    /// Khung lọc của bảng kê (pnlFilter): nằm trên lưới, có viền, Toggle để hiện/ẩn.
    /// </summary>
    public class AdalineFilterPanel : Panel
    {
        private bool showBorderLeft = true;
        private bool showBorderTop = true;
        private bool showBorderRight = true;
        private bool showBorderBottom = true;
        private bool shown = true;

        public AdalineFilterPanel()
        {
            this.BackColor = Color.White;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool ShowBorderLeft
        {
            get { return this.showBorderLeft; }
            set { this.showBorderLeft = value; this.Invalidate(); }
        }

        public bool ShowBorderTop
        {
            get { return this.showBorderTop; }
            set { this.showBorderTop = value; this.Invalidate(); }
        }

        public bool ShowBorderRight
        {
            get { return this.showBorderRight; }
            set { this.showBorderRight = value; this.Invalidate(); }
        }

        public bool ShowBorderBottom
        {
            get { return this.showBorderBottom; }
            set { this.showBorderBottom = value; this.Invalidate(); }
        }

        /// <summary>
        /// Hiện khung lọc nếu đang ẩn, ẩn nếu đang hiện.
        /// </summary>
        public void Toggle()
        {
            // Theo trạng thái của chính khung (Visible đọc ra false khi form chưa hiện).
            this.Visible = !this.shown;
            if (this.shown)
                this.BringToFront();
        }

        protected override void SetVisibleCore(bool value)
        {
            this.shown = value;
            base.SetVisibleCore(value);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(Color.FromArgb(0, 174, 219)))
            {
                int r = this.ClientSize.Width - 1;
                int b = this.ClientSize.Height - 1;
                if (this.showBorderLeft)
                    e.Graphics.DrawLine(p, 0, 0, 0, b);
                if (this.showBorderTop)
                    e.Graphics.DrawLine(p, 0, 0, r, 0);
                if (this.showBorderRight)
                    e.Graphics.DrawLine(p, r, 0, r, b);
                if (this.showBorderBottom)
                    e.Graphics.DrawLine(p, 0, b, r, b);
            }
        }
    }
}
