/*
 * Lets the cashier pick a VIP card for the open bill and shows the card's holder, phone, expiry,
 * points and discount. On F4 it reports the card code and discount to ppAfterSelectTheVip
 * subscribers and closes. The caller sets ppMaTheVip, ppTrangThai and ppSuaCKSauKhiInHD before the
 * form loads. Load reads the card list into dtTheVip, which HienThiTheVip searches each time the
 * combo selection changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using S00_DanhMuc;
using S07_KhuyenMai;

namespace S04_BanHang.ThuNgan
{
    /// <summary>
    /// Chọn thẻ VIP cho hóa đơn đang mở: xem chủ thẻ, điểm, mức chiết khấu và báo lại
    /// (mã thẻ, % chiết khấu) cho màn hình thu ngân.
    /// </summary>
    public partial class FrmThongTinTheVip : AdalineForm
    {
        /// <summary>
        /// The discount arrives as text built by Convert.ToString from the double fetched for the
        /// card, e.g. 10 becomes "10".
        /// </summary>
        public delegate void AfterSelectTheVipEventHandler(string maTheVip, string mucCK);
        public event AfterSelectTheVipEventHandler ppAfterSelectTheVip;

        /// <summary>Thẻ đang gắn với hóa đơn.</summary>
        public string ppMaTheVip { get; set; }

        /// <summary>Trạng thái hóa đơn (2 = đã in thanh toán).</summary>
        public int ppTrangThai { get; set; }

        /// <summary>Được sửa chiết khấu sau khi đã in hóa đơn.</summary>
        public bool ppSuaCKSauKhiInHD { get; set; }

        /// <summary>
        /// Full card list from BillKhuyenMai.GetList_TheVip; it stays null if loading fails, which
        /// HienThiTheVip treats as no match.
        /// </summary>
        private DataTable dtTheVip;

        public FrmThongTinTheVip()
        {
            InitializeComponent();
        }

        private bool ChoSuaChietKhau
        {
            // With ppTrangThai 2 and ppSuaCKSauKhiInHD false this gives false; status 1, or status
            // 2 with the flag true, gives true.
            get { return ppTrangThai != 2 || ppSuaCKSauKhiInHD; }
        }

        private void FrmThongTinTheVip_Load(object sender, EventArgs e)
        {
            // Màn hình thu ngân đặt form ngay trên nút Thẻ Vip; giữ form trong màn hình.
            System.Drawing.Rectangle vung = Screen.FromPoint(this.Location).WorkingArea;
            // Clamps the form into the screen's working area, e.g. Left 1800, Width 300 and a
            // right edge of 1920 give min(1800, 1620) = 1620, while Max keeps it from passing the
            // left edge.
            this.Left = Math.Max(vung.Left, Math.Min(this.Left, vung.Right - this.Width));
            this.Top = Math.Max(vung.Top, Math.Min(this.Top, vung.Bottom - this.Height));
            try
            {
                dtTheVip = BillKhuyenMai.GetList_TheVip();
                DataTable dtCodeName = new DataTable();
                dtCodeName.Columns.Add("Code", typeof(string));
                dtCodeName.Columns.Add("Name", typeof(string));
                // The combo gets only Code and Name; a card whose holder name is blank is listed
                // under TenThe_V, and a DBNull name converts to "" and falls back the same way.
                foreach (DataRow dr in dtTheVip.Rows)
                {
                    string ten = Convert.ToString(dr["TenKH"]);
                    if (ten.Trim() == "")
                        ten = Convert.ToString(dr["TenThe_V"]);
                    dtCodeName.Rows.Add(Convert.ToString(dr["MaThe"]), ten);
                }
                cboMaTheVip.aaDataSource = dtCodeName;
                // Preselects the card already on the bill; HienThiTheVip is then called directly
                // to fill the detail fields for it.
                cboMaTheVip.aaValueCode = ppMaTheVip;
                HienThiTheVip();

                // This runs after HienThiTheVip, which leaves the label alone while editing is
                // blocked, so this message stays while cards are browsed.
                if (!ChoSuaChietKhau)
                {
                    btnF4.Enabled = false;
                    lblThongBao.Text = "Hóa đơn đã in thanh toán, không được phép thay đổi chiết khấu.";
                }
                cboMaTheVip.Focus();
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void cboMaTheVip_aaItemChanged(object sender, EventArgs e)
        {
            HienThiTheVip();
        }

        private void HienThiTheVip()
        {
            string maThe = cboMaTheVip.aaValueCode;
            // Single quotes in the code are doubled for the DataTable filter expression; an empty
            // code or a table that never loaded yields no rows, and every field is cleared.
            DataRow[] rows = dtTheVip == null || maThe == "" ? new DataRow[0] : dtTheVip.Select("MaThe = '" + maThe.Replace("'", "''") + "'");
            if (rows.Length == 0)
            {
                txtTenKH.Text = "";
                txtDienThoai.Text = "";
                txtNgayHetHan.Text = "";
                txtDiemTichLuy.NumValue = 0;
                txtMucChietKhau.NumValue = 0;
                if (ChoSuaChietKhau)
                    lblThongBao.Text = "";
                return;
            }

            DataRow dr = rows[0];
            txtTenKH.Text = Convert.ToString(dr["TenKH"]);
            txtDienThoai.Text = Convert.ToString(dr["DienThoai"]);
            txtNgayHetHan.Text = dr["NgayHetHan"] == DBNull.Value ? "" : Convert.ToDateTime(dr["NgayHetHan"]).ToString("dd/MM/yyyy");
            txtDiemTichLuy.NumValue = Fields.ToDouble(dr["DiemTichLuy"], 0d);
            // The discount shown comes from BillDanhMuc.LayChietKhau_TheVip, not from the loaded
            // row.
            txtMucChietKhau.NumValue = BillDanhMuc.LayChietKhau_TheVip(maThe);
            // A KiemTra_TheVip result of 0 shows the expired-or-not-yet-issued warning; otherwise
            // the label is cleared.
            if (ChoSuaChietKhau)
                lblThongBao.Text = BillDanhMuc.KiemTra_TheVip(maThe) == 0 ? "Thẻ đã hết hạn hoặc chưa đến ngày phát hành." : "";
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            // Checks run in order: a card is chosen, editing is allowed, the card passes
            // KiemTra_TheVip; any failure warns and keeps the form open.
            string maThe = cboMaTheVip.aaValueCode;
            if (maThe == "")
            {
                Msg.Warning("Bạn chưa chọn thẻ VIP.");
                cboMaTheVip.Focus();
                return;
            }
            if (!ChoSuaChietKhau)
            {
                Msg.Warning("Hóa đơn đã in thanh toán, không được phép thay đổi chiết khấu.");
                return;
            }
            if (BillDanhMuc.KiemTra_TheVip(maThe) == 0)
            {
                Msg.Warning("Thẻ VIP không hợp lệ hoặc đã hết hạn.");
                return;
            }

            // The discount is fetched again at confirm time, and the event fires before Close;
            // with no subscriber the form just closes.
            double mucCK = BillDanhMuc.LayChietKhau_TheVip(maThe);
            ppAfterSelectTheVip?.Invoke(maThe, Convert.ToString(mucCK));
            this.Close();
        }

        private void FrmThongTinTheVip_KeyDown(object sender, KeyEventArgs e)
        {
            // F4 acts only while the button is visible and enabled, so the key cannot pass the
            // block set in Load; Handled stops the key from going further.
            if (e.KeyCode == Keys.F4 && this.btnF4.Visible && this.btnF4.Enabled)
            {
                e.Handled = true;
                btnF4_Click(sender, e);
            }
        }
    }
}
