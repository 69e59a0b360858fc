/*
 * Edits the product group table in grid g, which is bound to dtInfo, alongside a parent-group list
 * and the printer list. On load, the parent-group combo is filled with a blank first entry. The
 * groups are then queried with their parent names, the grid is bound and formatted, and the
 * printers are loaded. While a cell is edited, StartEdit swaps in a hidden combo as the editor for
 * the MayIn and TenNhomCha columns. AfterEdit then copies the chosen parent code into MaNhomCha.
 * F4 checks every live MaNhom and writes all pending row changes of dtInfo in one transaction.
 */
using System.Windows.Forms;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using System;
using System.Collections;
using System.Data;

namespace S00_DanhMuc
{
    public partial class S00F_NhomHang : AdalineForm
    {
        /// <summary>
        /// Grid data source; adds, edits and removals collect here until SaveData writes them back.
        /// </summary>
        private DataTable dtInfo = null;
        private DataTable dtNhomHangCha = null;

        public S00F_NhomHang()
        {
            InitializeComponent();
            dtNhomHangCha = new DataTable();
            // The grid name keys the saved layout that FormatGrid applies, so it must be set
            // before Load runs.
            g.Options.GridName = "S00F_NhomHang.g";
        }

        private void S00F_NhomHang_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible)
            {
                btnF5.PerformClick();
            }
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                g.aaDeleteRowNull();
                string strValid = "";
                foreach (DataRow r in dtInfo.Rows)
                {
                    // Rows removed with F5 stay in Rows as Deleted and are skipped, because
                    // reading a deleted row's fields throws.
                    if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) continue;

                    // The first invalid code ends the loop with a warning, and nothing is saved.
                    if (!DataUtil.KiemTraQuyTacNhapMaChuongTrinh(r["MaNhom"].ToString(), ref strValid))
                    {
                        Msg.Warning("Mã nhóm " + strValid, null);
                        return;
                    }
                }
                SaveData();
                Msg.SaveOk(null);
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
                Msg.Warning("Nhóm hàng này đang chứa một mặt hàng khác nên không thề xóa nhóm này được. nếu muốn xóa vui lòng xóa hết các mặt hàng thuộc nhóm này rồi mới xóa nhóm này", null);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            if (g.Row <= 0) return;
            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaNhom"]?.ToString() + " ?", "") != DialogResult.Yes) return;
                // No database call happens here; the database changes only when F4 saves dtInfo.
                g.Rows.Remove(g.Row);
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void GetData()
        {
            using (var db = new DbExecutor())
            {
                // The 'TienGio' group is left out unless dbo.S00F_KiemTraTinhTienGio() returns 1.
                // The left join keeps groups that have no parent, giving them a null TenNhomCha.
                string strSql = "select a.*,TenNhomCha = TenNhomCha_V from dbo.S00T_NhomHang a left outer join S00T_NhomHangCha b on a.MaNhomCha = b.MaNhomCha " +
                    " where ( a.MaNhom <> 'TienGio' and dbo.S00F_KiemTraTinhTienGio() = 0 ) or ( dbo.S00F_KiemTraTinhTienGio() = 1  ) order by a.STTu";
                dtInfo = db.ExecQuery_ReturnTable(strSql, new object[0]);
            }
        }

        private void SaveData()
        {
            using (var db = new DbExecutor())
            {
                try
                {
                    db.BeginTransaction();
                    db.UpdateTable("SELECT * FROM S00T_NhomHang", dtInfo, new object[0]);
                    db.Commit();
                }
                catch
                {
                    // Rollback undoes any partial write, and rethrowing hands the error to
                    // btnF4_Click's catch, which shows the warning.
                    db.Rollback();
                    throw;
                }
            }
        }

        private void LoadData()
        {
            dtNhomHangCha = BillDanhMuc.GetCodeName_NhomHangCha();
            DataRow rowStart = dtNhomHangCha.NewRow();
            rowStart["Code"] = "";
            rowStart["Name"] = "";
            // The blank entry ends up at index 0 either way, so a group can be left without a
            // parent.
            if (dtNhomHangCha.Rows.Count > 0)
            {
                dtNhomHangCha.Rows.InsertAt(rowStart, 0);
            }
            else
            {
                dtNhomHangCha.Rows.Add(rowStart);
            }

            cboNhomHangCha.DataSource = dtNhomHangCha;
            cboNhomHangCha.ValueMember = "Code";
            cboNhomHangCha.DisplayMember = "Name";

            GetData();
            // Redraw stays off while binding and formatting so the grid paints only once.
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
            LayThongTinMayIn();
        }

        private void LayThongTinMayIn()
        {
            // The same list backs cboPrinter, the MayIn cell editor, and cboMayIn, the
            // apply-to-all choice.
            ArrayList arrPrinterList = AdalineSetting.LayDSMayIn();
            cboPrinter.DataSource = arrPrinterList;
            cboMayIn.DataSource = arrPrinterList;
        }

        private void FormatGrid()
        {
            g.SetFormatGrid(g.Options.GridName, 3);
        }

        private void S00F_NhomHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dtInfo == null) return;
            // GetChanges(Unchanged) returns null when no row is unchanged. So the prompt shows
            // whenever a row was added, modified or deleted, and also for an empty table.
            // Answering No cancels the close.
            if (dtInfo.GetChanges(DataRowState.Unchanged) == null || dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count != dtInfo.Rows.Count)
            {
                if (Msg.QuestionClose() == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void g_AfterAddRow(object sender, RowColEventArgs e)
        {
            try
            {
                if (e.Row > 1)
                {
                    // The sequence follows the row above: if it holds 7, the new row gets 8, and a
                    // non-numeric value counts as 0, giving 1. Row 1 is the first data row, so it
                    // gets 1.
                    g[e.Row, "STTu"] = TalriRo.Fields.ToInt(g[e.Row - 1, "STTu"], 0) + 1;
                }
                else
                {
                    g[e.Row, "STTu"] = 1;
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void g_StartEdit(object sender, RowColEventArgs e)
        {
            // Header rows keep the grid's default editor.
            if (g.Row < 1) return;
            string strOldValue = g.Cols[g.Col].Name;

            if (StringUtils.IsEqual("MayIn", strOldValue))
            {
                g.Editor = cboPrinter;
            }
            else if (StringUtils.IsEqual("TenNhomCha", strOldValue))
            {
                g.Editor = cboNhomHangCha;
            }
        }

        private void g_AfterEdit(object sender, RowColEventArgs e)
        {
            if (!StringUtils.IsEqual("TenNhomCha", g.Cols[e.Col].Name)) return;
            // The cell keeps the displayed name, while MaNhomCha takes the combo's Code value,
            // which is empty for the blank entry.
            g[g.Row, "MaNhomCha"] = cboNhomHangCha.SelectedValue;
        }

        private void cboMayIn_SelectedIndexChanged(object sender, EventArgs e)
        { }

        private void chkApplyAll_CheckedChanged(object sender, EventArgs e)
        {
            String strChuoi = "Bạn có muốn áp dụng máy in [" + cboMayIn.Text + "] cho toàn bộ nhóm món?";
            // Nothing happens when the box is unchecked, when no printer is chosen or when the
            // user declines.
            if (chkApplyAll.Checked && !String.IsNullOrEmpty(cboMayIn.Text) && Msg.Question(strChuoi, "") == DialogResult.Yes)
            {
                // The loop stops before the last row, which with AllowAddNew is the empty add-new
                // row.
                for (int i = g.Rows.Fixed; i < g.Rows.Count - 1; i++)
                {
                    g[i, "MayIn"] = cboMayIn.Text;
                }
            }
        }
    }
}
