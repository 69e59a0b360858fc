/*
 * Keeps a list of money amounts, one per payment type and year, shown in grid g and held in the
 * shared DataTable dtInfo. Load fills the type combo and reloads dtInfo from a stored procedure.
 * F2 copies the selected row into the input controls by matching its ID. F3 validates the inputs,
 * copies them into a new row (in Insert mode) or into the row whose ID matches txtID, sends dtInfo
 * to UpdateTable and reloads it. F5 deletes by ID in the database and reloads. Mode chooses insert
 * or update on each save and goes back to Insert after every save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;

namespace S00_DanhMuc
{
    public partial class S00F_DKTien : AdalineForm
    {
        /// <summary>
        /// Replaced by each reload; the grid is bound to it, and F2, F3 and the duplicate check
        /// search its rows.
        /// </summary>
        private DataTable dtInfo;
        /// <summary>
        /// The row that F2 loads into the controls and that GetDataControl writes back into.
        /// </summary>
        private DataRow drInfo;
        /// <summary>
        /// The grid row to select again after a reload; -1 until an edit or a delete sets it.
        /// </summary>
        private int rowIndex = -1;

        public S00F_DKTien()
        {
            InitializeComponent();
            // The grid's option key is built from the form's Name, which InitializeComponent has
            // just set.
            g.Options.GridName = this.Name + ".g";
        }

        private void S00F_DKTien_Load(object sender, EventArgs e)
        {
            LoadData(0);
            UISetting.SetControl(this);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A shortcut key does nothing while its button is disabled or hidden.
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
            {
                btnF2.PerformClick();
            }
            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible)
            {
                btnF5.PerformClick();
            }
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible)
            {
                btnF3.PerformClick();
            }
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            // A row number of 0 or less is not a data row, so there is nothing to edit.
            if (g.Row <= 0)
                return;
            try
            {
                rowIndex = g.Row;
                Mode = Status_Form.Edit;
                foreach (DataRow dr in this.dtInfo.Rows)
                {
                    // Uses VB object equality so that the two boxed IDs match by value. If no row
                    // matches, drInfo keeps its previous row.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(dr["ID"], g[g.Row, "ID"], false))
                    {
                        this.drInfo = dr;
                        break;
                    }
                }
                SetControlText();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            try
            {
                string strErr = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(strErr))
                {
                    Msg.Error(strErr);
                    return;
                }
                // Clears any year filter that txtDKL_Nam_Validated put on the default view.
                dtInfo.DefaultView.RowFilter = "1=1";
                if (Mode == Status_Form.Insert)
                {
                    this.drInfo = this.dtInfo.NewRow();
                    this.dtInfo.Rows.Add(drInfo);
                }
                else
                {
                    foreach (DataRow dr in this.dtInfo.Rows)
                    {
                        // In edit mode the target row is found again by txtID, because dtInfo may
                        // have been reloaded since F2 ran.
                        if (Fields.ToDouble(dr["ID"], 0) == this.txtID.NumValue) { drInfo = dr; break; }
                    }
                }
                // Control values are copied into the row only after validation passes. In insert
                // mode this is the newly added row; in edit mode it is the row with the form's ID,
                // looked up again above.
                GetDataControl();
                // The mode is reset and the fields are cleared before saving. ClearData leaves the
                // combo and the description unchanged.
                this.Mode = Status_Form.Insert;
                ClearData();
                SaveData();
                GetData_CongNoKH();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        #region Function

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void btnF5_Click(object sender, EventArgs e)
        {
            if (g.Row <= 0)
                return;
            try
            {
                dtInfo.DefaultView.RowFilter = "1=1";
                rowIndex = g.Row;
                // Any answer other than Yes cancels the delete.
                if (DialogResult.Yes != Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaHTTToan"] + " ?", ""))
                {
                    return;
                }
                // Deletes straight from the database by the grid's ID, not through dtInfo. The
                // reload that follows removes the row from the grid.
                Delete(Convert.ToInt32(g[g.Row, "ID"]));
                GetData_CongNoKH();
                Msg.DeleteOk();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
                Msg.Error("Xóa thất bại!");
            }
        }

        #region Method

        private void LoadData(int Type)
        {
            try
            {
                // The combo is refilled on every call. A Type other than 0 does nothing more.
                cboMaHTTToan.aaDataSource = BillDanhMuc.GetCodeName_HinhThucTT();
                if (Type == 0)
                {
                    GetData_CongNoKH();
                    dtpNgayNhap.Value = DateTime.Now;
                    txtNam.Text = Convert.ToString(DateTime.Now.Year);
                    Mode = Status_Form.Insert;
                }
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void GetData_CongNoKH()
        {
            // Creates a new table, so drInfo no longer belongs to the grid's source until F2 or F3
            // sets it again.
            dtInfo = Db.ProcReturnTable("S00S_GetData_DKTien",
                new object[]
                {
                    "@lang", SqlDbType.NVarChar, lg
                });
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
        }

        private void FormatGrid()
        {
            try
            {
                // Example: with 4 rows and rowIndex 4 after a delete, 4 > 3, so row 3 is selected.
                if (rowIndex > g.Rows.Count - 1)
                    g.Row = g.Rows.Count - 1;
                else
                    g.Row = rowIndex;
                g.SetFormatGrid(this.Name + ".g", 5);
            }
            catch (Exception ex)
            {
                Msg.FormatGridError(ex);
            }
        }

        private void GetDataControl()
        {
            DataUtil.GetDataFromControl(ref drInfo, this);
            drInfo["TenHTTToan"] = cboMaHTTToan.aaValueName;
        }

        private void SaveData()
        {
            // Sends all of dtInfo, with its added and changed rows, to UpdateTable for S00T_DKTien
            // inside the ExecTran callback.
            Db.ExecTran(db => { db.UpdateTable("SELECT * FROM S00T_DKTien", dtInfo); }, null, null);
        }

        private void SetControlText()
        {
            DataUtil.SetDataToControl(drInfo, this);
        }

        private void ClearData()
        {
            txtGiaTri.Text = "0";
            dtpNgayNhap.Value = DateTime.Now;
            // An ID of 0 marks the next save as a new record for the duplicate check.
            txtID.IntValue = 0;
            txtNam.Text = Convert.ToString(DateTime.Now.Year);
        }

        private void Delete(int ID)
        {
            Db.ExecTran(db => { db.ExecNonQuery("delete S00T_DKTien where id=" + Convert.ToString(ID)); }, null, null);
        }

        private string CheckDataBeforeSave()
        {
            var strErr = "";
            // Records the first failed field so that it can get focus: 1 is the combo, 2 is the
            // amount.
            var pos = 0;
            if (cboMaHTTToan.IsEmpty)
            {
                strErr += "Chưa chọn hình thức\r\n";
                if (pos == 0)
                    pos = 1;
            }
            if (txtGiaTri.NumValue <= 0)
            {
                strErr += "Số tiền phải lớn hơn 0.\r\n";
                if (pos == 0)
                    pos = 2;
            }
            // Finds another row with the same type and year. Example: editing ID 7 with year 2024,
            // row 7 is excluded, but row 3 with the same type and 2024 fails. When inserting,
            // txtID is 0, so every matching row counts.
            if (dtInfo.Select("MaHTTToan=" + "'" + cboMaHTTToan.SelectedValue + "'" + " and ID<>" + "'" + txtID.Text +
                              "'" + " and Nam=" + txtNam.Text).Length != 0)
            {
                strErr += "Đã tồn tại hình thức này trên lưới.\r\n";
                // A duplicate always moves focus to the combo, even if the amount also failed.
                pos = 1;
            }
            switch (pos)
            {
                case 1:
                    cboMaHTTToan.Focus();
                    break;
                case 2:
                    txtGiaTri.Focus();
                    break;
            }
            return (strErr);
        }

        #endregion

        #region Event

        private void txtMota_aaKeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the description runs the same save as F3.
            if (e.KeyCode != Keys.Enter) return;
            btnF3_Click(null, null);
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (btnF2.Enabled)
            {
                btnF2.PerformClick();
            }
        }

        #endregion

        private void txtDKL_Nam_Validated(object sender, EventArgs e)
        {
            try
            {
                // An empty year or a year of 0 leaves the current filter unchanged.
                if (txtDKL_Nam.Text.ToDouble() == 0)
                    return;
                // The filter changes only the grid's view. The next F3 or F5 clears it.
                dtInfo.DefaultView.RowFilter = "Nam = " + Convert.ToString(Convert.ToDecimal(txtDKL_Nam.Text));
                g.Redraw = false;
                g.DataSource = dtInfo;
                FormatGrid();
                g.Redraw = true;
            }
            catch (Exception)
            {
            } 
        }
    }
}
