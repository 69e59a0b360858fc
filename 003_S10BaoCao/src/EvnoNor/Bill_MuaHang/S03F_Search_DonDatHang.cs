/*
 * Runs a purchase-order search screen. On load it fills the date-option combo, the employee and
 * supplier lists, then triggers the filter button. The filter queries "S03S_GetList_DonDatHangMua"
 * with the date range, employee and supplier, and binds the result to grid g. Clicking a row loads
 * that order's lines into gChiTiet. Choosing passes the current row's ID1 and an ID list to
 * OnSelectedItem, then closes the form. The Multiple flag switches the list between single-row
 * choice and checkbox choice.
 */
using TalriRo;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvnoNor.Bill_MuaHang
{
    public partial class S03F_Search_DonDatHang : PrineVo.AdalineForm
    {
        /// <summary>
        /// Gates the "Chon" checkbox column in GetList and btnF6_Click, and the multi-row branch in
        /// btnChon_Click.
        /// </summary>
        bool Multiple = false;
        DataTable dtItem;

        public S03F_Search_DonDatHang()
        {
            InitializeComponent();
            dtItem = new DataTable();
            Multiple = false;
            this.txtTimKiem.g = g;
        }

        /// <summary>
        /// Uses the same key as FormatGrid, so a layout saved here is reapplied on the next filter.
        /// </summary>
        private void S03F_BK_DonDatHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            this.g.SaveFormatGrid("S03F_Search_DonDatHang.g");
        }

        private void S04F_BK_HoaDonBanSi_Load(object sender, EventArgs e)
        {
            // Keeps the designer from running the database calls below.
            if (DesignMode) return;

            OptionTime.LoadData(this.cbcTime, PrineVo.GlobalRequest.Request.FromToBKByMonth);
            // Subscribing before the explicit SetTime call means later combo changes reset both
            // date pickers, while the call sets the initial range.
            this.cbcTime.SelectedIndexChanged += (s, e1) => OptionTime.SetTime(dtpTuNgay, dtpDenNgay, this.cbcTime);
            OptionTime.SetTime(dtpTuNgay, dtpDenNgay, this.cbcTime);
            // Fills the combos before the filter click, because GetList reads their SelectedValue.
            this.LoadData();
            UISetting.SetControl(this, null);
            btnF6.PerformClick();
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut fires only when its button is both enabled and visible: F2 views
            // details, F3 chooses, F6 filters.
            if (e.KeyCode == Keys.F2 && this.btnXemCT.Enabled & this.btnXemCT.Visible) this.btnXemCT.PerformClick();
            if (e.KeyCode == Keys.F3 && this.btnChonCT.Enabled & this.btnChonCT.Visible) this.btnChonCT.PerformClick();
            if (e.KeyCode == Keys.F6 && (this.btnF6.Enabled & this.btnF6.Visible))
            {
                this.btnF6_Click(null, null);
                return;
            }
        }

        private void btnXemCT_Click(object sender, EventArgs e)
        {
            // Row 0 is treated as the header, so nothing loads until a data row is current.
            if (g.Row <= 0) return;

            String ID = (String)g.GetValueString("ID1", "");
            if (!String.IsNullOrEmpty(ID))
            {
                // Suspends repainting while the detail grid is rebound and formatted.
                gChiTiet.Redraw = false;
                gChiTiet.DataSource = Db.ProcReturnTable("S03S_GetDataItem_DonDatHangMua", new object[] { "@ID1", SqlDbType.NVarChar, ID, "@lang", SqlDbType.NVarChar, this.lg });
                FormatGridDetail();
                gChiTiet.Redraw = true;
            }
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            String ID = g.GetValueString("ID1", "");
            // ID is read first, but the method leaves when there is no data row or that row has no
            // ID1.
            if (g.Row <= 0 || string.IsNullOrEmpty(ID))
                return;
            try
            {
                String IDS = "";
                if (Multiple)
                {
                    // Sorted sets drop duplicates and order the IDs; e.g. checked rows B/KH1 and
                    // A/KH1 give t={KH1} and IDS "A;B".
                    SortedSet<String> t = new SortedSet<String>();
                    SortedSet<String> t1 = new SortedSet<String>();
                    foreach (DataRow dr in this.g.Table.Rows)
                    {
                        if (Fields.ToBool(dr["Chon"], false))
                        {
                            t.Add(Fields.ToText(dr["MaKH"], ""));
                            t1.Add(Fields.ToText(dr["ID1"], ""));
                        }
                    }
                    // Rejects the choice when the checked rows span more than one MaKH. With
                    // nothing checked, t is empty and IDS stays "".
                    if (t.Count > 1)
                    {
                        Msg.Info("Đơn hàng không cùng khách hàng, vui lòng chọn lại","");
                        return;
                    }
                    IDS = string.Join(";", t1);
                }
                else
                {
                    IDS = CoreCols.GetString("ID1", this.g);
                }
                // The first argument is always the current row's ID1, even in multi mode.
                this.OnSelectedItem(ID, IDS);
                Close();
            }
            catch (Exception ex)
            {
                // On error the failure is logged and the form stays open.
                Msg.LogError(ex);
            }
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides details on each new query, since they belong to the previous row.
                pnDetail.Visible = false;
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                if (Multiple)
                {
                    // Only this column is editable, and it is moved to position 1.
                    g.Column("Chon").Caption("Chọn").Width(50).AllowEdit(true).Move(1);
                }
                g.StartEdittingGrid(1, 1, '\0');
                g.Redraw = true;
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void LoadData()
        {
            this.cboMaNVLap.aaInsertRowNull = true;
            this.cboMaNVLap.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();

            this.cboMaKH.aaInsertRowNull = true;
            this.cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhaCungCap();
        }

        DataTable GetList()
        {
            DataTable dt = Db.ProcReturnTable("S03S_GetList_DonDatHangMua", new object[] { "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue
                                                                                        ,"@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue
                                                                                        ,"@MaNV", SqlDbType.NVarChar, cboMaNVLap.SelectedValue
                                                                                        ,"@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue
                                                                                        ,"@MaHD", SqlDbType.NVarChar, ""
                                                                                        ,"@TenHD", SqlDbType.NVarChar, ""
                                                                                        ,"@lang", SqlDbType.NVarChar, this.lg});
            // Drops any "Chon" column the procedure returns, then adds a fresh bool column at
            // ordinal 0 only in multi mode.
            if (dt.Columns.Contains("Chon"))
            { dt.Columns.Remove("Chon"); }
            if (Multiple) { DataUtil.AddColumn(dt, "Chon", typeof(bool)).SetOrdinal(0); }
            return dt;
        }

        void FormatGrid()
        {
            g.SetFormatGrid("S03F_Search_DonDatHang.g", 0);
        }

        void FormatGridDetail()
        {
            gChiTiet.SetFormatGrid("S03F_Search_DonDatHang.gChiTiet", 0);
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            btnXemCT_Click(null, null);
        }

        private void g_Click(object sender, EventArgs e)
        {
            // A single click also reloads details, so gChiTiet follows the clicked row.
            btnXemCT_Click(null, null);
        }
    }
}
