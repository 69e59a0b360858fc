/*
 * Lets a user view and edit fixed-asset depreciation rows. The filter controls feed a stored
 * procedure that fills dtInfo, which is bound to grid g. Grid edits recompute NgayKT and
 * TienKhauHao for the row, and F4 checks every asset code before writing the whole table back. The
 * BoPhan column uses one shared search dialog whose callbacks write into the active grid editor.
 * LoadData runs on form load, and the other handlers rely on the dtInfo and dtBoPhan it fills.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using S00_DanhMuc;
using TalriRoData;

namespace S05T_ThuChiTien
{
    public partial class S05F_KhauHaoTaiSan : PrineVo.AdalineForm
    {
        /// <summary>
        /// The search dialog is created and its handlers are attached once here, so opening it
        /// again in g_KeyDownEdit does not add more handlers.
        /// </summary>
        public S05F_KhauHaoTaiSan()
        {
            InitializeComponent();
            sfBoPhan = new FormSearch();
            sfBoPhan.aaItemSelected += sfBoPhan_aaItemSelected;
            sfBoPhan.aaFormClose +=sfBoPhan_aaFormClose;
            g.Options.GridName = this.Name + ".g";
        }

        #region event

        void S05F_KhauHaoTaiSan_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
                UISetting.SetControl(this);
            }
            catch (Exception ex)
            {
                // A failed load logs the error and closes the form.
                Msg.LogError(ex);
                Close();
            }
        }

        void S05F_KhauHaoTaiSan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing goes ahead without asking when nothing was loaded or when the count of
            // Unchanged rows equals the row count. With 10 rows and one edited, 9 is not 10, so
            // the user is asked, and only a No answer cancels the close.
            if (dtInfo == null || (dtInfo.GetChanges(DataRowState.Unchanged) != null && dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == dtInfo.Rows.Count) || Msg.QuestionClose() != DialogResult.No)
                return;
            e.Cancel = true;
        }

        void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A key acts only when its button is enabled and visible.
            if (e.KeyCode == Keys.F4 && btnF4.Enabled && btnF4.Visible) { btnF4.Focus(); btnF4_Click(null, null); }
            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible) { btnF5_Click(null, null); }
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) { btnF6_Click(null, null); }
        }

        void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                g.aaDeleteRowNull();
                #region[KiemTraQuyTac]
                string tencanhbao = "";
                try
                {
                    foreach (DataRow item in dtInfo.Rows)
                    {
                        // Deleted rows are skipped because reading a column from a deleted DataRow
                        // throws.
                        if (item.RowState == DataRowState.Deleted || item.RowState == DataRowState.Detached)
                            continue;
                        // The first code that fails stops the save and shows the warning text the
                        // check filled in through ref, so nothing is written.
                        if (!(DataUtil.KiemTraQuyTacNhapMaChuongTrinh(item["MaTS"].ToString(), ref tencanhbao)))
                        {
                            Msg.Warning("Mã TS " + tencanhbao, null);
                            return;
                        }
                    }
                }
                finally { }
                #endregion
                SaveData();
                Msg.SaveOk();
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        void btnF5_Click(object sender, EventArgs e)
        {
            // Row 0 or below means no data row is selected. The removal changes only the grid and
            // dtInfo, and the database is not changed until F4 saves.
            if ((g.Row <= 0) || Msg.Question(("Bạn có chắc muốn xóa:" + Convert.ToString(g[g.Row, "MaTS"]) + " ?"), "") != DialogResult.Yes)
                return;
            g.Rows.Remove(g.Row);
        }

        void btnF6_Click(object sender, EventArgs e)
        {
            // The refreshed table replaces dtInfo, so any unsaved edits are dropped without a
            // prompt.
            GetData();
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
        }

        void GetData()
        {
            // Every parameter is sent as NVarChar, including the two dates taken from SqlValue.
            dtInfo = Db.ProcReturnTable("S05S_GetData_KhauHaoTS", new object[] { "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue, "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue, "@BoPhan", SqlDbType.NVarChar, cboBoPhan.aaValueCode, "@TenTS", SqlDbType.NVarChar, txtTenTS.Text, "@lang", SqlDbType.NVarChar, lg });
        }

        void SaveData()
        {
            Db.ExecTranError((db) =>
            {
                // The SELECT names the table and columns that the inserts, updates and deletes in
                // dtInfo are mapped onto.
                db.UpdateTable("SELECT * FROM S05T_KhauHaoTS", dtInfo);
            });
        }

        void FormatGrid()
        {
            try
            {
                g.SetFormatGrid(this.Name + ".g", 3);
                // These two columns are computed in g_AfterEdit, so they are locked against
                // typing.
                g.Cols["NgayKT"].AllowEditing = false;
                g.Cols["TienKhauHao"].AllowEditing = false;
            }
            catch (Exception ex) { Msg.FormatGridError(ex); }
        }

        void LoadData()
        {
            // The default range runs from January 1 of the current year to tomorrow.
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, 1, 1);
            dtpDenNgay.Value = DateTime.Now.AddDays(1);
            dtBoPhan = BillDanhMuc.GetCodeName_BoPhan();
            cboBoPhan.aaDataSource = dtBoPhan;
            GetData();
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
        }
        void g_AfterAddRow(object sender, RowColEventArgs e)
        {
            // The zero defaults keep g_AfterEdit from calling Convert.ToInt32 on DBNull, which
            // would throw.
            g[e.Row, "SoThang"] = 0;
            g[e.Row, "TienKhauHao"] = 0;
            g[e.Row, "TongTien"] = 0;
        }

        void g_AfterEdit(object sender, RowColEventArgs e)
        {
            // The row is recomputed after SoThang, NgayBD or TongTien is edited. Column names are
            // compared case-insensitively.
            if (Operators.CompareString(g.Cols[g.Col].Name.ToLower(), "SoThang".ToLower(), false) == 0 | Operators.CompareString(g.Cols[g.Col].Name.ToLower(), "NgayBD".ToLower(), false) == 0 | Operators.CompareString(g.Cols[g.Col].Name.ToLower(), "TongTien".ToLower(), false) == 0)
            {
                // A missing start date counts as 1900-01-01. The end date is left unchanged only
                // when the result is still 1900-01-01, which means no start date and zero months.
                DateTime TuNgay = Convert.ToDateTime(Interaction.IIf(Information.IsDBNull(g[g.Row, "NgayBD"]), new DateTime(1900, 1, 1), g[g.Row, "NgayBD"]));
                DateTime NgayKT = TuNgay.AddMonths(Convert.ToInt32(g[g.Row, "SoThang"]));
                if (Operators.CompareString(NgayKT.ToString("yyyyMMdd"), "19000101", false) != 0)
                    g[g.Row, "NgayKT"] = NgayKT;
                // For example, a TongTien of 1,200,000 over 12 months gives 100,000 per month. A
                // SoThang of 0 gives 0 instead of dividing by zero.
                g[g.Row, "TienKhauHao"] = Operators.ConditionalCompareObjectEqual(g[g.Row, "SoThang"], 0, false) ? 0 : Operators.DivideObject(g[g.Row, "TongTien"], g[g.Row, "SoThang"]);
            }
            else if (Operators.CompareString(g.Cols[g.Col].Name.ToLower(), "TenTS_V".ToLower(), false) == 0 && string.IsNullOrEmpty(g[g.Row, "TenTS_E"].ToString()))
            {
                // The value is copied only when TenTS_E is empty, so an existing TenTS_E is kept.
                g[g.Row, "TenTS_E"] = g[g.Row, "TenTS_V"];
            }
            
        }

        void g_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Only Enter pressed in the BoPhan column opens the search.
            if (e.KeyCode != Keys.Return || Operators.CompareString(g.Cols[e.Col].Name.ToLower(), "BoPhan".ToLower(), false) != 0)
                return;
            if (dtBoPhan.Rows.Count == 0)
            {
                Msg.Warning("Không có bộ phận.", null);
                return;
            }
            // The dialog starts from the editor's text. The result comes back through
            // sfBoPhan_aaItemSelected or sfBoPhan_aaFormClose.
            this.sfBoPhan.A_LoadInfo(dtBoPhan, "Mã bộ phận|Tên bộ phận", "100|250", "Search Bo phan", g.Editor.Text, "Code|Name");
            int num = (int)sfBoPhan.ShowDialog();
        }
        void sfBoPhan_aaFormClose()
        {
            // A typed code is kept only if it exists in dtBoPhan, and otherwise the code and name
            // are cleared. Quotes are doubled for the Select filter, so O'N becomes O''N.
            if (dtBoPhan.Select("Code='" + g.Editor.Text.Replace("'", "''") + "'").Length == 0)
            {
                g.Editor.Text = "";
                g[g.Row, "TenBoPhan"] = "";
            }
        }
        void sfBoPhan_aaItemSelected(DataRow dr, bool Multi)
        {
            // The chosen code goes into the open editor and its name into TenBoPhan, then editing
            // moves to the TenBoPhan column.
            g.Editor.Text = Convert.ToString(dr["Code"]);
                g[g.Row, "TenBoPhan"] = dr["Name"];
            g.Focus();
            g.StartEditing(g.Row, g.Cols["TenBoPhan"].Index);
        }
        #endregion



    }
}
