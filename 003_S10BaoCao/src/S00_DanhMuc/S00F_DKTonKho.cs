using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using Bill_Modules;
using Microsoft.VisualBasic.CompilerServices;

namespace S00_DanhMuc
{
    public partial class S00F_DKTonKho : PrineVo.AdalineForm
    {
        private DataTable dtInfo;
        private DataRow drInfo;
        private int rowIndex;

        public S00F_DKTonKho()
        {
            rowIndex = -1;                          // Ham Dung Cho Form Co <= 5 Cot Can Focus

            InitializeComponent();  // Khoi tao Form
            g.Options.GridName = "S00F_DKTonKho.g"; // Gan Grid Name      
        }

        #region Load
        private void S00F_DKTonKho_Load(object sender, EventArgs e)
        {
            LoadData(0);                            // Load Du Lieu
            UISetting.SetControl(this);             // Set UI Cho Form
        }
        #endregion

        #region 1. Events
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible) { btnF2.PerformClick(); }   // Shortcut F2
            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible) { btnF5.PerformClick(); }   // Shortcut F5
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible) { btnF3.PerformClick(); }   // Shortcut F3
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
    
                // Row 0 is the header row, so a value of 0 or less means no data row is selected.
                if (this.g.Row <= 0) { return; }                                                         // Vi tri dong grid
                rowIndex = this.g.Row;
                Mode = Status_Form.Update;

                foreach (DataRow dr in dtInfo.Rows)
                {
                    // Matches on ID and not on grid position, so the right DataRow is found even
                    // after sorting or filtering.
                    if (Operators.ConditionalCompareObjectEqual(dr["ID"], g[g.Row, "ID"], false))      // So Sanh Datarow Trong Table Voi
                    {
                        drInfo = dr;
                        break;
                    }
                }

                SetControlText();                                                                       // Set text cac control
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
        }
   
        private void btnF3_Click(object sender, EventArgs e)
        {
            try
            {
                string strCheck = CheckDataBeforeSave();                                        // Kiem tra du lieu hop le
                if (!String.IsNullOrEmpty(strCheck))
                {
                    Msg.Warning(strCheck);
                    return;
                }

                // Clears any grid search filter on the default view so the new row and the saved
                // rows are all visible when the table is written back.
                dtInfo.DefaultView.RowFilter = "1=1";
                if (Mode == Status_Form.Add)
                {
                    drInfo = dtInfo.NewRow();                                                       // Neu them moi datarow moi
                    dtInfo.Rows.Add(drInfo);
                }
                else
                {
                    foreach (DataRow dr in dtInfo.Rows)
                    {
                        if (TalriRo.Fields.ToDouble(dr["ID"], 0) == this.txtID.NumValue) { drInfo = dr; break; }
                    }
                }

                // Add mode appends a new row first and edit mode looks the row up again by its ID,
                // so this write always lands in a row that belongs to dtInfo.
                GetDataControl();                                                                   // Lay du lieu tren cac control
                // The form returns to Add mode after every save, so the next F3 makes a new row
                // unless F2 is pressed again.
                Mode = Status_Form.Add; 
                // Clearing resets ID, year, quantity, amount and date only; item, warehouse and
                // note stay as they were for the next entry.
                ClearData();                                                                        // Xoa Du Lieu Sau Khi Nhap  
                // Writes every added or changed row of dtInfo back to S00T_DKTonKho in one
                // transaction. GetData_TonKho then reloads the table from the server, so the grid
                // shows the saved values.
                SaveData();                                                                         // Tien Hanh Cap Nhat Du Lieu
                GetData_TonKho();                                                                   // Load Data
                this.txtTongSoLuong.Text = Convert.ToString(DataUtil.Sum_Col(dtInfo, "SoLuong", ""));
                this.txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtInfo, "ThanhTien", ""));
            } 
            catch (Exception ex)
            {
                 Msg.CommonError(ex); 
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            if (this.g.Row <= 0) { return; }                                                        // Vi tri dong grid
            try
            {

                rowIndex = this.g.Row; 
                if (Msg.Question("Bạn có chắc muốn xoá: " + Convert.ToString(this.g[this.g.Row, "MaHang"]) + " ?", "") == DialogResult.Yes)
                {
                    Delete(Convert.ToInt32(this.g[this.g.Row, "ID"]));
                    GetData_TonKho();
                    Msg.DeleteOk();
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
                Msg.Error("Xóa thất bại!");
            }
        }
        #endregion

        #region 2. Functions

        private void LoadData(int Type)
        {
            try
            {
                this.cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa_NVL();   // Load Danh Sach Hang Hoa Nguyen Vat Lieu
                this.cboMaHang.SelectFirstItem();
                this.cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();        // Load Danh Sach Khp Hang
                this.cboMaKho.SelectFirstItem();
                // The grid, date, year and Add mode are set only when Type is 0; other values
                // refresh only the two lookup lists and the totals.
                if (Type == 0) { GetData_TonKho(); this.dtpNgayNhap.Value = DateTime.Now; this.txtNam.Text = Convert.ToString(DateTime.Now.Year); Mode = Status_Form.Add; } // Chi Load Datagrid Khi Form Showup
                
                this.txtTongSoLuong.Text = Convert.ToString(DataUtil.Sum_Col(dtInfo, "SoLuong", ""));
                this.txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtInfo, "ThanhTien", ""));
            }
            catch (Exception ex) 
            {
                Msg.LoadDataError(ex); 
            }
        }
 
        private void GetData_TonKho()
        {
            // Replaces dtInfo with a new table, so any DataRow held in drInfo no longer belongs to
            // it until F2 picks one again.
            dtInfo = Db.ProcReturnTable("S00S_GetData_TonKhoDK", "@lang", SqlDbType.NVarChar, lg);
            this.g.Redraw = false;
            this.g.DataSource = dtInfo;
            FormatGrid();
            this.g.Redraw = true;
            txtTongSoLuong.NumValue = DataUtil.Sum_Col(dtInfo, "SoLuong", "");
            txtTongTien.NumValue = DataUtil.Sum_Col(dtInfo, "ThanhTien", "");
        }

        private void FormatGrid()
        {
            try
            {
                // rowIndex starts at -1, so the first load always takes this branch. After a
                // delete the old index can be past the end, and then the last row is focused.
                if (rowIndex <= (this.g.Rows.Count - 1)) { this.g.Row = rowIndex; }     // Focus den dong nhap line vua xoa
                else { this.g.Row = this.g.Rows.Count - 1; }

                g.SetFormatGrid("S00F_DKTonKho.g", 5);
            }
            catch (Exception ex) 
            {
                Msg.FormatGridError(ex);
            }
        }

        private void GetDataControl()
        {
            // Fills drInfo from the form's controls, txtID included. The two name columns are then
            // filled from the combo boxes' display names.
            DataUtil.GetDataFromControl(ref drInfo, this); 
            drInfo["TenKho"] = this.cboMaKho.aaValueName;
            drInfo["TenHang"] = this.cboMaHang.aaValueName;
        }

        private void SaveData()
        {
            Db.ExecTran(db =>
            {
                db.UpdateTable("SELECT * FROM S00T_DKTonKho", dtInfo);
            });
        }

        private void SetControlText()                                                               // Gan Text cho cac control da dc chon tren Grid
        {
            DataUtil.SetDataToControl(drInfo, this);
        }

        private void ClearData()
        {
            this.txtSoLuong.Text = "0"; this.txtThanhTien.Text = "0";    // Clear data
            this.txtID.IntValue = 0;
            this.txtNam.Text = Convert.ToString(DateTime.Now.Year);
            this.dtpNgayNhap.Value  = DateTime.Now;
        }

        // Delete One Line
        private void Delete(int ID)
        {
            // The ID comes from Convert.ToInt32 on the grid cell, so only an integer is placed
            // into the statement.
            Db.ExecTran(db => db.ExecNonQuery("delete S00T_DKTonKho where id=" + Convert.ToString(ID)));
        }

        private string CheckDataBeforeSave()
        {
            string sTemp = "";
            int iFocusType = 0;
            if (this.cboMaHang.IsEmpty == true) { sTemp += "Chưa chọn hàng hoá.\r\n"; if (iFocusType == 0) { iFocusType = 1; } }                        // Ma Hang Rong
            if (this.cboMaKho.IsEmpty == true) { sTemp += "Chưa chọn kho hàng.\r\n"; if (iFocusType == 0) { iFocusType = 2; } }                        // Ma Kho Rong
            // Quantity must be above zero, although the box itself accepts negative numbers.
            if (this.txtSoLuong.NumValue <= 0) { sTemp += "Số lượng phải lớn hơn 0.\r\n"; if (iFocusType == 0) { iFocusType = 3; } }                        // So Luong Bang 0
           

            // Looks for a row with the same item, warehouse and year but a different ID. In edit
            // mode txtID holds the row's own ID, so the row being edited does not match itself.
            if (dtInfo.Select("MaHang='" + this.cboMaHang.SelectedValue + "' and MaKho='" + this.cboMaKho.SelectedValue + "' and ID<>'" + this.txtID.Text + "' and Nam=" + this.txtNam.Text).Length > 0) 
            { 
                sTemp += "Đã tồn tại hàng hoá và kho hàng này trên lưới.\r\n"; 
                // A duplicate always moves focus to the item box, even when an earlier check has
                // set another target.
                iFocusType = 1; 
            }

            switch (iFocusType)                                                                                                                             // Xac dinh vi tri focus
            {
                case 1: this.cboMaHang.Focus(); break;
                case 2: this.cboMaKho.Focus(); break;
                case 3: this.txtSoLuong.Focus(); break;
            }
            return sTemp;
        }


        #endregion

        private void txtMota_aaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) { return; }
            // Enter in the note box, the last input field, saves the entry just as F3 does.
            btnF3_Click(null, null);
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row opens it for editing only while the edit button is enabled.
            if (btnF2.Enabled) { btnF2.PerformClick(); }
        }
    }
}
