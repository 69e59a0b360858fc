/*
 * Report form that lists rows from S07S_BCDoanhSoTheVip, filtered by the card combo selection and
 * the text box value. On load it fills the combo and sets a grand-total row that sums TongTien. F6
 * or its button runs GetList, which stores the result in dtFind, and then DoDLVaoLuoi binds dtFind
 * to the grid, so GetList must run first. Double-clicking a row opens the detail form for that
 * card with type 1, which makes the detail form load its data straight away.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using TalriRoData;

namespace S07_KhuyenMai
{
    public partial class S07F_BCDoanhSoTheVip : AdalineFormBangKe
    {
        /// <summary>
        /// Filter values and the result table are captured by GetList at search time; dtFind holds
        /// the result until DoDLVaoLuoi binds it.
        /// </summary>
        string strMaTheVip;
        string strTenKH;
        DataTable dtFind;

        #region Sự kiện

        private void S07F_BCDoanhSoTheVip_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Same key that FormatGrid passes to SetFormatGrid, so the layout saved here is the
            // one reapplied after each search.
            g.SaveFormatGrid("S07F_BCDoanhSoTheVip.g");
        }

        private void S07F_BCDoanhSoTheVip_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
                UISetting.SetControl(this);
                g.GrandTotal("MaTheVip");
                g.GrantTotalSumOn(new string[] { "TongTien" });
            }
            catch (Exception excp)
            {
                Msg.LogError(excp);
            }
        }

        public S07F_BCDoanhSoTheVip()
        {
            InitializeComponent();
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A shortcut fires only when its button is both enabled and visible, so hiding or
            // disabling a button also turns off its key.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                GetList();
                DoDLVaoLuoi();
            }
            catch (Exception excp)
            {
                Msg.LoadDataError(excp, false);
            }
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Row 0 or less (no selection or the header row) is skipped, as is any row with an
                // empty MaTheVip.
                if (g.Row <= 0 || "".Equals(g[g.Row, "MaTheVip"].ToString())) return;
                // The last argument 1 makes the detail form query and fill its grid inside its own
                // Load handler.
                Forms.Show(new S07F_BCDoanhSoTheVipChiTiet(
                    g[g.Row, "MaTheVip"].ToString(),
                    g[g.Row, "TenKH"].ToString(),
                    g[g.Row, "DiaChi"].ToString(), 1));
            }
            catch (Exception excp)
            {
                Msg.CommonError(excp);
            }
        }
        #endregion

        #region Method
        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw is switched off while the source is replaced and the layout applied, then
                // turned back on, so the grid repaints once.
                g.Redraw = false;
                g.DataSource = dtFind;
                FormatGrid();
                g.Redraw = true;
                // Editing starts at cell (1,1) only when at least one row came back; an empty
                // result just leaves the grid empty.
                if (dtFind.Rows.Count > 0)
                    g.StartEdittingGrid(1, 1);
            }
            catch (Exception excp)
            {
                Msg.LogError(excp);
            }
        }

        private void LoadData()
        {
            cboTheVip.aaDataSource = BillKhuyenMai.GetCodeName_TheVip();
        }

        private void GetList(int Type = 0)
        {
            // ToString is called on aaValueCode, so a null code throws here; btnF6_Click catches
            // it and reports it through Msg.LoadDataError.
            strMaTheVip = cboTheVip.aaValueCode.ToString();
            strTenKH = txtTenKH.Text;
            dtFind = Db.ProcReturnTable("S07S_BCDoanhSoTheVip",
                "@MaTheVip", SqlDbType.NVarChar, strMaTheVip,
                "@TenKH", SqlDbType.NVarChar, strTenKH,
                "@lang", SqlDbType.NVarChar, lg);
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S07F_BCDoanhSoTheVip.g", 3);
        }
        #endregion
    }
}
