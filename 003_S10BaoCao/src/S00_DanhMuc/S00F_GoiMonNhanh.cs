/*
 * Edits the list of quick-order items (S00T_HangHoa_GoiMonNhanh) attached to one item, MaHang.
 * Load runs S00S_GetData_GoiMonNhanh for MaHang and language lg, binds the result to grid g, and
 * loads a Code/Name lookup of items in use with LoaiHH 0 or 1, leaving out MaHang itself. A key
 * press while editing MaMon opens FormSearch over that lookup. Picking an item fills MaMon and
 * TenMon, while closing without a known code clears them. F4 writes MaHang into each live row and
 * saves the table in a transaction.
 */
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace S00_DanhMuc
{
    public partial class S00F_GoiMonNhanh : AdalineForm
    {
        /// <summary>
        /// These rows are bound to the grid and are the rows saved by SaveData.
        /// </summary>
        private DataTable dtInfo;
        private string MaHang;
        private string TenHang;
        /// <summary>
        /// This lookup feeds the search form and also checks the typed code when the search form
        /// closes.
        /// </summary>
        private DataTable dtHangHoa;
        /// <summary>
        /// One search form is created per form and reused for every lookup; its two events lead
        /// back to the handlers below.
        /// </summary>
        private FormSearch sf;
        public S00F_GoiMonNhanh()
        {
            // Without an item, MaHang stays empty, so the procedure and the lookup both get an
            // empty code.
            this.MaHang = "";
            this.TenHang = "";
            this.InitializeComponent();
            this.dtInfo = new DataTable();
            this.dtHangHoa = new DataTable();
            this.sf = new FormSearch();
            this.sf.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(this.sf_aaItemSelected);
            this.sf.aaFormClose += new FormSearch.aaFormCloseEventHandler(this.sf_aaFormClose);
            this.g.Options.GridName = "S00F_GoiMonNhanh.g";
        }
        /// <summary>
        /// Builds the form for the given item.
        /// </summary>
        public S00F_GoiMonNhanh(string MaHang_, string TenHang_)
        {
            this.MaHang = MaHang_;
            this.TenHang = TenHang_;
            this.InitializeComponent();
            this.sf = new FormSearch();
            this.sf.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(this.sf_aaItemSelected);
            this.sf.aaFormClose += new FormSearch.aaFormCloseEventHandler(this.sf_aaFormClose);
            this.dtInfo = new DataTable();
            this.dtHangHoa = new DataTable();
        }
        private void LoadData()
        {
            // Both reads and the grid binding run inside the one delegate passed to Db.ExeNoTran.
            Db.ExeNoTran(delegate (DbExecutor db)
            {
                this.dtInfo = db.ExecProc_ReturnTable("S00S_GetData_GoiMonNhanh", new object[]
				{
					"@MaHang",
					SqlDbType.NVarChar,
					this.MaHang,
					"@lang",
					SqlDbType.NVarChar,
					this.lg
				});
                this.g.Redraw = false;
                this.g.DataSource = this.dtInfo;
                this.formatgrid();
                this.g.Redraw = true;
                // Name takes TenHang_V when @lang is 'v' and TenHang_E otherwise. Leaving out
                // @MaHang keeps an item from being listed as its own quick-order item.
                this.dtHangHoa = db.ExecQuery_ReturnTable("Select Code = MaHang, Name = case when @lang = 'v' then TenHang_V else TenHang_E end \nfrom S00T_HangHoa where SuDung = 1 and LoaiHH in (0,1) and MaHang <> @MaHang", new object[]
				{
					"@lang",
					SqlDbType.NVarChar,
					this.lg,
					"@MaHang",
					SqlDbType.NVarChar,
					this.MaHang
				});
            });
            // The labels are set after the delegate returns and show the item being edited.
            this.lblMaHang.Text = this.MaHang;
            this.lblTenHang.Text = this.TenHang;
        }
        private void formatgrid()
        {
            this.g.SetFormatGrid("", 0);
        }
        private void SaveData()
        {
            Db.ExecTran(delegate (DbExecutor db)
            {
                // The table's added, changed and deleted rows are written inside the ExecTran
                // call, and any error reaches btnF4_Click.
                db.UpdateTable("SELECT * FROM S00T_HangHoa_GoiMonNhanh", this.dtInfo, new object[0]);
            }, null, null);
        }
        private void S00F_GoiMonNhanh_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }
        private void g_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            string name = this.g.Cols[e.Col].Name;
            if (CoreCols.Is("MaMon", name))
            {
                // The pipe-separated captions, widths and column names pair up in order: Code gets
                // "Mã hàng" and width 150. The text already typed is passed to the search form.
                // ShowDialog blocks, and the close or selection handler then works on the editor
                // while it is still open.
                this.sf.A_LoadInfo(this.dtHangHoa, "Mã hàng|Tên hàng", "150|350", "Search", this.g.Editor.Text, "Code|Name");
                this.sf.ShowDialog();
            }
        }
        private void sf_aaFormClose()
        {
            try
            {
                // Single quotes are doubled so the code can sit inside the filter string; A'B
                // becomes 'A''B'. When no Code matches, the typed code and TenMon are cleared.
                if (this.dtHangHoa.Select("Code = '" + this.g.Editor.Text.Replace("'", "''") + "'").Length == 0)
                {
                    this.g.Editor.Text = "";
                    this.g[this.g.Row, "TenMon"] = "";
                    this.g.StartEditing(this.g.Row, this.g.Cols["MaMon"].Index - 1);
                }
            }
            catch
            {
            }
        }
        private void sf_aaItemSelected(DataRow dr, bool Multi)
        {
            try
            {
                // The code goes into the open editor so it is written to MaMon when editing ends.
                // The name is written straight into the TenMon cell.
                this.g.Editor.Text = Convert.ToString(dr["Code"]);
                this.g[this.g.Row, "TenMon"] = dr["Name"];
                this.g.StartEditing(this.g.Row, this.g.Cols["SoLuong"].Index - 1);
            }
            catch (Exception e)
            {
                Msg.CommonError(e);
            }
        }
        private void g_StartEdit(object sender, RowColEventArgs e)
        {
            // When editing starts on any cell of a row that has no quantity yet, SoLuong for that row is set to 1.
            if (string.IsNullOrEmpty(Convert.ToString(this.g[e.Row, "SoLuong"])))
            {
                this.g[e.Row, "SoLuong"] = 1;
            }
        }
        private void btnF5_Click(object sender, EventArgs e)
        {
            // A row of 0 or less means there is no data row to remove.
            if (this.g.Row <= 0)
            {
                return;
            }
            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá: " + ((this.g[this.g.Row, "MaMon"] != null) ? this.g[this.g.Row, "MaMon"].ToString() : null) + " ?", "") != DialogResult.Yes)
                {
                    return;
                }
                this.g.Rows.Remove(this.g.Row);
            }
            catch (Exception ex)
            {
                // Errors here are logged, not shown to the user.
                Msg.LogError(ex);
            }
        }
        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                this.g.aaDeleteRowNull();
                foreach (DataRow dataRow in this.dtInfo.Rows)
                {
                    // Rows added in the grid get the current item's code before saving. Deleted
                    // and detached rows are skipped because their fields cannot be set.
                    if (dataRow.RowState != DataRowState.Deleted && dataRow.RowState != DataRowState.Detached)
                    {
                        dataRow["MaHang"] = this.MaHang;
                    }
                }
                // The success message appears only if SaveData returns without throwing.
                this.SaveData();
                Msg.SaveOk(null);
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }
    }
}
