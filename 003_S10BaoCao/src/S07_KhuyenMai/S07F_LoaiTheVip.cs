/*
 * Lets the user edit the VIP card types held in S07T_LoaiTheVip in a grid that allows new rows.
 * Load reads the whole table into dtInfo, binds it to g and applies the saved grid style. F4
 * removes empty rows, checks every live MaLoaiThe against DataUtil's code rule, and only then
 * writes the table's changes through Db.ExecTranError. F5 removes the current grid row after
 * confirmation. Closing asks for confirmation when any row is not unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using System.Data;

namespace S07_KhuyenMai
{
    public partial class S07F_LoaiTheVip : AdalineForm
    {
        /// <summary>
        /// One table is shared by the grid binding, the save in F4 and the check made on closing.
        /// </summary>
        private DataTable dtInfo;

        public S07F_LoaiTheVip()
        {
            InitializeComponent();
            g.Options.GridName = "S07F_LoaiTheVip.g"; // Style lưới
        }

        private void S07F_LoaiTheVip_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
                UISetting.SetControl(this); // Tùy biến Form
            }
            catch (Exception ex)
            {
                // Load errors are only logged, so the form still opens with whatever was bound.
                Msg.LogError(ex);
            }
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // The F5 key runs the same handler as the button, but only while the button is enabled
            // and visible.
            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible)
                btnF5_Click(null, null);
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // --- KIỂM TRA BẮT BUỘC NHẬP BẢNG GRID---
                g.aaDeleteRowNull();

                #region Kiểm tra nhập liệu
                // The check fills AaMa through ref, and the warning uses it to explain which code
                // failed.
                string AaMa = "";
                foreach (DataRow r in dtInfo.Rows)
                {
                    // Deleted rows are skipped because reading a field of a deleted DataRow throws
                    // DeletedRowInaccessibleException.
                    if (!(r.RowState == DataRowState.Deleted) && !(r.RowState == DataRowState.Detached))
                    {
                        if (!DataUtil.KiemTraQuyTacNhapMaChuongTrinh(r["MaLoaiThe"].ToString(), ref AaMa))
                        {
                            // The first invalid code stops the whole save, so none of the changes
                            // are written.
                            Msg.Warning("Mã loại thẻ " + AaMa, null);
                            return;
                        }
                    }
                }
                #endregion
                SaveData();
                Msg.SaveOk();
            }
            catch (Exception aaErr)
            {
                Msg.SaveError(aaErr);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            // Row 0 or below means no data row is selected.
            if (g.Row <= 0) return;
            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaLoaiThe"] + " ?") != DialogResult.Yes) return;
                // No database call is made here. The removal reaches the database only when F4
                // runs SaveData.
                g.Rows.Remove(g.Row);                
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        #region Method
        private void GetData()
        {
            dtInfo = Db.QueryReturnTable("select * from dbo.S07T_LoaiTheVip");
        }

        // Lưu dữ liệu
        private void SaveData()
        {
            Db.ExecTranError(db =>
            {
                // dtInfo's pending changes are written using a SELECT over the same table that
                // GetData reads.
                db.UpdateTable("SELECT * FROM S07T_LoaiTheVip", dtInfo);
            }
             , null);
        }

        // Thiết lập Format của lưới
        private void FormatGrid()
        {
            g.SetFormatGrid("S07F_LoaiTheVip.g", 0);  //<<========  Important!!!. Thiết lập Style của lưới từ file chung .XML
        }

        private void LoadData()
        {
            GetData();
            g.DataSource = dtInfo;
            FormatGrid();
        }

        private void S07F_LoaiTheVip_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dtInfo == null) return;
            // GetChanges(Unchanged) returns null when no row is unchanged, and an empty table also
            // gives null and prompts. For example, with 5 rows where 1 is edited or deleted, 4 are
            // unchanged, 4 is not 5, so the user is asked. Answering No cancels the close.
            if (dtInfo.GetChanges(DataRowState.Unchanged) == null || dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count != dtInfo.Rows.Count)
                if (Msg.QuestionClose() == DialogResult.No)
                    e.Cancel = true;
        }

        private void g_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
