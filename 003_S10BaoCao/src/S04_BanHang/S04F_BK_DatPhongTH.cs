/*
 * Shows rows from BillBanHang.GetList_DatPhongTH in the inherited grid g, filtered by a date
 * range, an area code and a room code. On load, LoadData sets the date pickers and fills both
 * combo boxes, then the F6 handler runs GetList, which fills dtFind, and DoDLVaoLuoi, which binds
 * dtFind to the grid and applies the saved layout. F3 opens a ThuNgan.FrmDatPhong and reloads the
 * list when it closes. The detail button opens S04F_BK_DatPhong.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using PrineVo.Controls;
using PrineVo.Views;


namespace S04_BanHang
{
    public partial class S04F_BK_DatPhongTH : AdalineFormBangKe
    {
        /// <summary>
        /// dtFind is the table bound to the grid; GetList assigns dtExcel the same table each time,
        /// so both refer to one object.
        /// </summary>
        private DataTable dtFind = null;
        private DataTable dtExcel = null;
        public S04F_BK_DatPhongTH()
        {
            InitializeComponent();
        }
        #region Override Delete Key
        /// <summary>
        /// A key only acts while its button is enabled and visible; the designer hides btnF2, so F2
        /// does nothing here.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
            {
                btnF2_Click(null, null);
            }
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
            {
                btnF6_Click(null, null);
            }
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
            {
                btnF8_Click(null, null);
            }
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
            {
                btnF9_Click(null, null);
            }
        }
        #endregion

        private void btnF8_Click(object sender, EventArgs e)
        {
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            string strKhuVuc = "";
            string strPhong = "";
            ThuNgan.FrmDatPhong Frm = new ThuNgan.FrmDatPhong();
            // Empty area and room codes are passed to the opened form.
            Frm.MaKhuVuc = strKhuVuc;
            Frm.MaBan = strPhong;
            Frm.FormClosed += new FormClosedEventHandler(Frm_FormClosed);
            Forms.Show(Frm);

        }
        /// <summary>
        /// Refetches and rebinds using the filter values as they stand when the form closes.
        /// </summary>
        void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GetList(0);
            DoDLVaoLuoi();
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                GetList(0);

                DoDLVaoLuoi();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void LoadData()
        {
            try
            {
                cbcTime.Text = "Chọn thời gian ...!";
                dtpTuNgay.Value = DateTime.Now;
                // The range runs from now to 31 December of the current year.
                dtpDenNgay.Value = new DateTime(DateTime.Now.Year , 12 , 31);

                //Khu Vực
                DataTable dt = S00_DanhMuc.BillDanhMuc.GetCodeName_KhuVuc();
                // A blank row at index 0 lets the combo stay empty; its empty Code makes GetList
                // send an empty area code and skip the room filter.
                DataRow r = dt.NewRow();
                r["Code"] = "";
                r["Name"] = "";
                dt.Rows.InsertAt(r, 0);
                cboKhuVuc.aaDataSource = dt;

                //Phong
                DataTable dt1 = S00_DanhMuc.BillDanhMuc.GetCodeName_Phong();
                DataRow r1 = dt1.NewRow();
                r1["Code"] = "";
                r1["Name"] = "";
                dt1.Rows.InsertAt(r1, 0);
                cboPhong.aaDataSource = dt1;
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void GetList(int Type = 0)
        {
            try
            {
                DateTime dtTuNgay = this.dtpTuNgay.Value;
                DateTime dtDenNgay = this.dtpDenNgay.Value;
                string strMaKhuVuc = Convert.ToString(cboKhuVuc.aaValueCode);
                string maPhong = Convert.ToString(cboPhong.aaValueCode);

                // Only Type 0 fetches; any other value leaves dtFind unchanged.
                if (Type == 0)
                {
                    dtExcel = dtFind = BillBanHang.GetList_DatPhongTH(dtTuNgay, dtDenNgay, strMaKhuVuc, "v", 0);
                    // The room filter is applied locally on the MaBan column. Quotes are doubled,
                    // so a code O'1 becomes 'O''1' in the filter expression. ToTable then copies
                    // only the matching rows into a new table.
                    if (maPhong.Length > 0)
                    {
                        dtFind.DefaultView.RowFilter = "MaBan = '" + maPhong.Replace("'", "''") + "'";
                        dtExcel = dtFind = dtFind.DefaultView.ToTable();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed fetch leaves dtFind as it was.
                Msg.LoadDataError(ex, false);
            }
        }

        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw stays off while binding and formatting, so the grid repaints once.
                g.Redraw = false;
                g.DataSource = dtFind;
                this.FormatGrid();
                g.Redraw = true;
                if (dtFind.Rows.Count > 0) g.StartEdittingGrid(1, 1, '\0');
            }
            catch { }
        }

        private void FormatGrid()
        {
            // The key matches the one used in the save handler, so a layout saved there is applied
            // here.
            this.g.SetFormatGrid("S04F_BK_DatPhongTH.g", 3);
        }

        private void txtMaPhieu_Validated(object sender, EventArgs e)
        {

        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
        }

        private void Delete(string IDTuTang)
        {

        }

        private void btnF5_Click(object sender, EventArgs e)
        {
        }

        private void S04F_BK_DatPhongTH_Load(object sender, EventArgs e)
        {
            // LoadData must run first, because the F6 handler reads the pickers and combos it
            // fills.
            LoadData();
            btnF6_Click(null, null);
            UISetting.SetControl(this, null);
        }

        private void S04F_BK_DatPhongTH_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S04F_BK_DatPhongTH.g");
        }

        private void btnMoRong_Click(object sender, EventArgs e)
        {
            S04F_BK_DatPhong Frm = new S04F_BK_DatPhong();
            Forms.Show(Frm);
        }


    }
}
