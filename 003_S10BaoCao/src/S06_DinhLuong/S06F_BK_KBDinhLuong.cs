/*
 * Shows a grid listing the quantity setups, filled from S06S_GetList_KBDinhLuong for the current
 * language, and restores the grid's saved layout. Load and F6 run the same fetch, bind and format
 * sequence. F2 or a double-click opens the S06F_KBDinhLuong editor for the current row's MaMon. F3
 * opens that editor with the default empty code, and F7 opens the import form. The form keeps one
 * editor reference in aaReload and passes the previous one to Forms.Dispose before it creates a
 * new one.
 */
using System;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;

namespace S06_DinhLuong
{
    public partial class S06F_BK_KBDinhLuong : AdalineFormBangKe
    {
        /// <summary>
        /// The last result of GetList. It is bound straight to g, so each refresh replaces the grid
        /// contents with a new table.
        /// </summary>
        private DataTable dtFind;

        public S06F_BK_KBDinhLuong()
        {
            InitializeComponent();
        }

        private void S06F_BK_KBDinhLuong_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // This saves under the same key that FormatGrid reads, so the user's layout changes
            // come back on the next load.
            g.SaveFormatGrid("S06F_BK_KBDinhLuong.g"); // <<======  Important!!!, Lưu lại định dạng của lưới
        }

        private void S06F_BK_KBDinhLuong_Load(object sender, EventArgs e)
        {
            UISetting.SetControl(this); // <<======  Important!!!, Tùy biến Form lần đầu
            GetList();
            g.DataSource = dtFind;
            FormatGrid();  // <<======  Important!!!. Thiết lập Style của lưới
            // Editing starts at row 1 only when there is data. Row 0 is the row the double-click
            // handler treats as no selection.
            if (dtFind.Rows.Count > 0)
                g.StartEdittingGrid(1, 1);
        }

        private void btnF7_Click(object sender, EventArgs e)
        {
            S06F_ImportDinhLuong frm = new S06F_ImportDinhLuong();
            frm.Show();
        }       

        private void btnF8_Click(object sender, EventArgs e)
        {
            
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank MaMon returns early, so no editor opens for an empty code.
                if (Operators.ConditionalCompareObjectEqual(g[g.Row, "MaMon"], "", false)) return;

                ShowDetail(Convert.ToString(g[g.Row, "MaMon"]));
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }      

        private void ShowDetail(string maMon = "")
        {
            // Only the newest editor is kept in aaReload. Opening another one hands the old one to
            // Forms.Dispose first.
            Forms.Dispose(aaReload);
            aaReload = new S06F_KBDinhLuong(maMon);
            Forms.Show(aaReload);
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private S06F_KBDinhLuong aaReload;

        private void GetList()
        {
            // lg, the form's language value, is sent as @lang, so the list comes back in the
            // current language.
            dtFind = Db.ProcReturnTable("S06S_GetList_KBDinhLuong", "@lang", SqlDbType.NVarChar, lg);
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S06F_BK_KBDinhLuong.g", 0);  // <<======  Important!!!. Thiết lập Style của lưới từ file chung .XML
        }

        #region Sự kiện lưới
        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (g.Row <= 0 || Operators.ConditionalCompareObjectEqual(g[g.Row, "MaMon"], "", false)) return;
                ShowDetail(Convert.ToString(g[g.Row, "MaMon"]));
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        private void btnF6_Click(object sender, EventArgs e)
        {
            // This repeats the Load sequence except UISetting.SetControl, which reloads the list
            // from the database.
            GetList();
            g.DataSource = dtFind;
            FormatGrid();
            if (dtFind.Rows.Count > 0)
                g.StartEdittingGrid(1, 1);
            
        }
    }
}
