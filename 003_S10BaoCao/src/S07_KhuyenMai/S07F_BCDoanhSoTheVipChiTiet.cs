/*
 * Detail report form for one card. It runs S07S_BCDoanhSoTheVipChiTiet for the code in strMaTheVip
 * and shows the code, name and address in a label above the grid. When it is built with type 1, as
 * the list form's double-click does, the Load handler queries and binds at once and then resets
 * Type to 0. The parameterless constructor gives empty values and type 0, so nothing loads until
 * F6, which replaces the card code with the combo's selection and reloads.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using System.Data;
using System.Data.SqlClient;

namespace S07_KhuyenMai
{
    public partial class S07F_BCDoanhSoTheVipChiTiet : AdalineFormBangKe
    {
        string strMaTheVip;
        string strTenKH;
        string strDiaChi;
        /// <summary>
        /// 1 means load on open; Load sets it back to 0 after that first load.
        /// </summary>
        int Type;

        #region Sự kiện

        private void S07F_BCDoanhSoTheVipChiTiet_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S07F_BCDoanhSoTheVipChiTiet.g");
        }

        private void S07F_BCDoanhSoTheVipChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
                UISetting.SetControl(this);
                g.GrandTotal("MaPhieu");
                // The grand-total row keyed on MaPhieu sums these five columns.
                g.GrantTotalSumOn(new string[] { "TienHang", "TienThue", "TienCK", "PhiPhucVu", "TongTien" });
                if (Type == 1)
                {
                    // Set before GetList, so the label shows the passed values even if the query
                    // throws into the catch.
                    lblThongTinTheVip.Text = strMaTheVip + " - " + strTenKH + " - " + strDiaChi;
                    g.DataSource = GetList();
                    FormatGrid();
                    Type = 0;
                }
            }
            catch (Exception excp)
            {
                Msg.LogError(excp);
            }
        }

        /// <summary>
        /// Chains to the main constructor with empty strings and type 0, so Load skips the
        /// automatic query.
        /// </summary>
        public S07F_BCDoanhSoTheVipChiTiet()
            : this("", "", "", 0)
        { }
        public S07F_BCDoanhSoTheVipChiTiet(string MaTheVip, string TenKH, string DiaChi, int type = 1)
        {
            InitializeComponent();
            strMaTheVip = MaTheVip;
            strTenKH = TenKH;
            strDiaChi = DiaChi;
            Type = type;
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the code is replaced here. strTenKH and strDiaChi keep their constructor
                // values, so the label pairs the newly chosen code with the original name and
                // address.
                strMaTheVip = cboTheVip.SelectedValue;
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
                lblThongTinTheVip.Text = strMaTheVip + " - " + strTenKH + " - " + strDiaChi;
            }
            catch (Exception excp)
            {
                Msg.CommonError(excp);
            }
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Method
        private void LoadData()
        {
            cboTheVip.aaDataSource = BillKhuyenMai.GetCodeName_TheVip();
        }

        private DataTable GetList(int Type = 0)
        {
            // Reads strMaTheVip at call time, so it must be set first, as both Load and
            // btnF6_Click do.
            return Db.ProcReturnTable("S07S_BCDoanhSoTheVipChiTiet",
                "@MaTheVip", SqlDbType.NVarChar, strMaTheVip,
                "@lang", SqlDbType.NVarChar, lg);
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S07F_BCDoanhSoTheVipChiTiet.g", 3);
        }
        #endregion
    }
}
