/*
 * Manages the tables (MaBan) of each area (MaKV). GetData loads every table into dtInfo, and
 * LoadData also loads the area list into dtKhuVuc. SetupGridAreaAndTable then shows both as a grid
 * with one node per area and up to five table codes per row. Adding one table, or a generated
 * range, appends rows to dtInfo, calls SaveData to write them, then GetData and
 * SetupGridAreaAndTable to rebuild the grid from the database. Deletes run SQL directly and then
 * do the same reload. GetData must always come before SetupGridAreaAndTable, because the grid is
 * built from dtInfo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using System.Data.SqlClient;

namespace S00_DanhMuc
{
    public partial class S00F_Ban : PrineVo.AdalineForm
    {
        /// <summary>
        /// Holds the table rows from the last GetData; it is used for duplicate checks and is what
        /// SaveData writes. Each GetData replaces it, so unsaved rows are lost on reload.
        /// </summary>
        private DataTable dtInfo;
        /// <summary>
        /// Row most recently appended to dtInfo by a single add or by generation.
        /// </summary>
        private DataRow drInfo;
        /// <summary>
        /// Area list with Code and Name columns; it feeds the area combobox and MergeData_Area.
        /// </summary>
        private DataTable dtKhuVuc;

        public S00F_Ban()
        {
            InitializeComponent();
            g.Options.GridName = "S00F_Ban.g";
        }

        private void S00F_Ban_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 runs the delete only while the delete button is both enabled and visible, so
            // hiding or disabling the button also blocks the key.
            if (e.KeyCode == Keys.F5 &&
                this.btnF5.Enabled == true &&
                this.btnF5.Visible == true)
            {
                this.btnF5.PerformClick();
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            // Row 0 is the hidden header row, and -1 means nothing is selected
            // (SetupGridAreaAndTable sets -1), so there is nothing to delete.
            if (g.Row <= 0)
                return;
            try
            {
                // The text of the current cell is taken as the table code, so the cursor must be
                // on one of the table cells. The area code comes from the MaKV column of the same
                // grid row.
                if (Msg.ConfirmDelete(Convert.ToString(g[g.Row, g.Col])) == DialogResult.Yes)
                {
                    Delete(Convert.ToString(g[g.Row, g.Col]), Convert.ToString(g[g.Row, "MaKV"]));                                    
                    Msg.DeleteOk();
                    GetData();
                    SetupGridAreaAndTable();
                }
            }
            catch (Exception ex)
            {
                // Every exception from the delete or the reload is shown with this one message,
                // which says the table already has vouchers.
                Msg.Warning("Bàn này đã phát sinh chứng từ, không thể xóa bàn.", ex);
            }

        }     

        private void g_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Inserts an unaggregated node row above each run of rows sharing the value in grid
            // column 2 (TenKV, after the fixed column 0 and MaKV). Tree.Show(1) then sets how far
            // the outline is expanded.
            g.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.None, 0, 2, 8, "{0}");
            g.Tree.Show(1);
        }

        private void S00F_Ban_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dtInfo == null) return;
            // GetChanges(Unchanged) returns only untouched rows. If that count is below the row
            // count, some row is added, modified or deleted, and closing needs a Yes. Example: 10
            // rows, all unchanged, gives 10 = 10, so the form closes without asking. An empty
            // dtInfo returns null and so still asks.
            if ((dtInfo.GetChanges(DataRowState.Unchanged) == null ||
                dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count != dtInfo.Rows.Count) &&
                Msg.QuestionClose() != DialogResult.Yes)               
                e.Cancel = true;

        }

        private void btnThemBan_Click(object sender, EventArgs e)
        {
            try
            {
                string result;
                result = CheckBeforeToSave();
                if (!string.IsNullOrEmpty(result))
                {
                    Msg.Warning(result);
                    return;
                }
                if (txtMaBan.IsEmpty == true)
                {
                    Msg.Warning("Bạn chưa nhập mã bàn", null);
                    txtMaBan.Focus();
                    return;
                }
                string xx = "";
                // On failure IsValidNhapMa writes the reason into xx, which is appended to the
                // warning.
                if (txtMaBan.IsValidNhapMa(ref xx) == false)
                {
                    Msg.Warning("Mã bàn " + xx, null);
                    txtMaBan.Focus();
                    return;
                }
                string _Error;
                // The duplicate check looks only at the in-memory dtInfo, which was refreshed by
                // the last GetData.
                _Error = KiemTraTrungKhoa(txtMaBan.Text, Convert.ToString(cboMaKV.aaValueCode));
                if (!string.IsNullOrEmpty(_Error))
                {
                    Msg.Warning(_Error);
                    return;
                }
                drInfo = dtInfo.NewRow();
                drInfo["MaKV"] = cboMaKV.aaValueCode;
                drInfo["TenKV"] = cboMaKV.aaValueName;
                drInfo["MaBan"] = txtMaBan.Text;
                dtInfo.Rows.Add(drInfo);
                // SaveData writes all pending changes in dtInfo, not only the row just added;
                // GetData then replaces dtInfo with database contents.
                SaveData();
                GetData();
                SetupGridAreaAndTable();
                txtMaBan.Focus();
                // Focus goes back to the code box, which is cleared for the next entry.
                txtMaBan.Text = "";
            }

            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void txtMaBan_aaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnThemBan.Focus();
                // Enter acts as a click on the add button; the handler ignores sender and e, so
                // nulls are accepted.
                btnThemBan_Click(null, null);
            }
        }


        private void btnTaoTuDong_Click(object sender, EventArgs e)
        {
            try
            {
                string result;
                result = CheckBeforeToSave();
                if (!string.IsNullOrEmpty(result))
                {
                    Msg.Warning(result);
                    return;
                }
                // If TaoTuDongBan stops early on an invalid or duplicate code, the rows it already
                // added are still saved. Example: range 1–5 where code 3 exists saves 1 and 2.
                TaoTuDongBan();
                SaveData();
                GetData();
                SetupGridAreaAndTable();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void btnXoaALL_Click(object sender, EventArgs e)
        {
            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá tất cả các bàn thuộc khu vực: " + cboMaKV.aaValueCode + " ?") == DialogResult.Yes)
                {
                    // One statement removes every table of the selected area.
                    DeleteALL(Convert.ToString(cboMaKV.aaValueCode));
                    Msg.DeleteOk();
                    GetData();
                    SetupGridAreaAndTable();
                }
            }
            catch (Exception ex)
            {
                Msg.Warning(string.Format(@"Bàn trong khu vực {0} đã phát sinh chứng từ, không thể xóa!", cboMaKV.aaValueCode), ex);
            }
        }

        #region GetData SaveData Delete

        private void GetData()
        {
            using (DbExecutor dbExec = new DbExecutor())
            {
                dtInfo = dbExec.ExecQuery_ReturnTable("exec S00S_GetData_Ban @lg", new object[] { "@lg", SqlDbType.NVarChar, Convert.ToString(lg) });
            }
        }

        private void SaveData()
        {
            using (DbExecutor dbExec = new DbExecutor())
            {
                dbExec.BeginTransaction();
                // Runs UpdateTable with the S00T_Ban select and dtInfo inside a transaction that
                // is committed right after.
                dbExec.UpdateTable("SELECT * FROM S00T_Ban", dtInfo);
                dbExec.Commit();
            }
        }

        private void Delete(string MaBan, string MaKV)
        {

            using (DbExecutor dbExec = new DbExecutor())
            {
                dbExec.BeginTransaction();
                string strSQL = @"delete S00T_Ban where MaBan=@MaBan and MaKV=@MaKV";

                dbExec.ExecNonQuery(strSQL, new object[] { "@MaBan", SqlDbType.NVarChar, MaBan, "@MaKV", SqlDbType.NVarChar, MaKV });
                dbExec.Commit();
            }
        }

        private void DeleteALL(string MaKV)
        {
            using (DbExecutor dbExec = new DbExecutor())
            {
                dbExec.BeginTransaction();
                dbExec.ExecNonQuery("delete S00T_Ban where MaKV=@MaKV", new object[] { "@MaKV", SqlDbType.NVarChar, MaKV});
                dbExec.Commit();
            }
        }

        #endregion

        #region Các hàm xử lí giao diện, không gọi đến data
        private void FormatGrid()
        {
            g.SetFormatGrid("S00F_Ban.g", 3);        
        }

        private void LoadData()
        {
            GetData();
            // dtKhuVuc must be loaded before the grid is built, because MergeData_Area iterates
            // it.
            dtKhuVuc = BillDanhMuc.GetCodeName_KhuVuc();
            cboMaKV.aaDataSource = dtKhuVuc;
            SetupGridAreaAndTable();
        }

        public void SetupGridAreaAndTable()
        {
            g.DataSource = MergeData_Area(dtInfo, dtKhuVuc);
            g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            g.ExtendLastCol = true;
            g.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            g.Tree.Column = 1;
            g.Styles.Normal.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Raised;
            g.Styles.Normal.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            C1.Win.C1FlexGrid.CellStyle cs = g.Styles[C1.Win.C1FlexGrid.CellStyleEnum.Subtotal0];
            cs.BackColor = System.Drawing.Color.FromArgb(228, 219, 193);
            cs.ForeColor = System.Drawing.Color.Black;
            cs.Font = new System.Drawing.Font("tahoma", 10, System.Drawing.FontStyle.Bold);
            // Drawing is suspended during the bulk formatting below and switched back on near the
            // end.
            g.Redraw = false;

            try
            {
                g.SetFormatGrid("S00F_Ban.g");

                // Writes running numbers into column 0 from row 2 on; that column is hidden at the
                // end.
                for (int i = 2; i <= (g.Rows.Count - 1); i++)
                {
                    g[i, 0] = i - 1;
                }
                for (int icol = 1; icol <= g.Cols.Count - 1; icol++)
                {
                    // Columns narrower than 3 pixels are collapsed to width 0.
                    if (g.Cols[icol].Width >= 0 && g.Cols[icol].Width < 3) g.Cols[icol].Width = 0;
                }
            }
            catch (Exception exError)
            {
                Msg.FormatGridError(exError);
            }

            //Gán tên khu vực cho các dòng level 0
            foreach (C1.Win.C1FlexGrid.Row row in g.Rows)
            {
                // For each level-0 area node, copies TenKV from the rows beneath it into the
                // node's MaKV cell, stopping at the next level-0 node. Since the tree column is 1,
                // the node shows the area name.
                if (row.IsNode && row.Node.Level == 0)
                {
                    for (int i = row.Index + 1; i <= g.Rows.Count - 1; i++)
                    {
                        C1.Win.C1FlexGrid.Row childRow = g.Rows[i];
                        if (childRow.IsNode && childRow.Node.Level == 0)
                        {
                            break;
                        }
                        row["MaKV"] = childRow["TenKV"];
                    }
                }
            }
            // Clears the selection, so the delete handler returns until a cell is picked.
            g.Row = -1;
            g.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            g.Cols["TenKV"].Visible = false;
            //Merge multi cells 
            g.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            for (int i = 0; i <= g.Cols.Count - 1; i++)
            {
                g.Cols[i].AllowMerging = true;
            }

            for (int i = 0; i <= g.Rows.Count - 1; i++)
            {
                g.Rows[i].AllowMerging = true;
            }
            // From column 2 on, every column gets width 50; column 1, the tree column, is narrowed
            // to 15 afterwards.
            for (int i = 2; i <= g.Cols.Count - 1; i++)
            {
                g.Cols[i].Width = 50;
            }
            for (int i = 0; i <= g.Rows.Count - 1; i++)
            {
                g.Rows[i].Height = 30;
            }

            g.Redraw = true;
            g.Cols[1].Width = 15;
            g.Cols[0].Visible = false;
            // Hides the fixed column 0 and the header row 0.
            g.Rows[0].Visible = false;
        }

        /// <summary>
        /// Pivots the table rows into one or more grid rows per area, with table codes placed in
        /// Col1–Col5 (indexes 2–6). An area with 12 tables gives rows holding 5, 5 and 2 codes. An
        /// area with no tables still gets one row carrying only its code and name.
        /// </summary>
        public DataTable MergeData_Area(DataTable dtTable, DataTable dtArea)
        {
            DataTable newDT = new DataTable();
            DataUtil.AddColumn(newDT, "MaKV");
            DataUtil.AddColumn(newDT, "TenKV");
            DataUtil.AddColumn(newDT, "Col1");
            DataUtil.AddColumn(newDT, "Col2");
            DataUtil.AddColumn(newDT, "Col3");
            DataUtil.AddColumn(newDT, "Col4");
            DataUtil.AddColumn(newDT, "Col5");
            int k = 0;
            foreach (DataRow drArea in dtArea.Rows)
            {
                DataRow[] drResult = dtTable.Select("MaKV='" + drArea["Code"] + "'");
                int colcount = 2;
                DataRow row = newDT.NewRow();
                newDT.Rows.Add(row);
                row["MaKV"] = drArea["Code"];
                row["TenKV"] = drArea["Name"];
                for (int i = 0; i <= drResult.Length - 1; i++)
                {
                    // Index 7 means Col5 was just filled, so a new row for the same area is
                    // started before writing the next code.
                    if (colcount == 7 && i < drResult.Length)
                    {
                        colcount = 2;
                        k++;
                        row = newDT.NewRow();
                        newDT.Rows.Add(row);
                        row["MaKV"] = drArea["Code"];
                        row["TenKV"] = drArea["Name"];
                    }

                    row[colcount] = drResult[i]["MaBan"];
                    colcount++;
                }
            }
            return newDT;
        }

        #endregion

        #region Các hàm xử lí giao diện & dữ liệu
        /// <summary>
        /// Only the area selection is checked; the error text ends with a line break, and focus
        /// moves to the combobox.
        /// </summary>
        private string CheckBeforeToSave()
        {
            string _Error = "";
            if (cboMaKV.IsEmpty == true)
            {
                _Error += "Bạn chưa chọn khu vực\r\n";
                cboMaKV.Focus();
            }
            return _Error;
        }

        private string KiemTraTrungKhoa(string MaBan, string MaKV)
        {
            string _Error = "";
            if (dtInfo.Select(@"MaBan='" + MaBan + @"' and MaKV='" + MaKV + @"'").Length != 0)
                _Error = "Bàn " + MaBan + " tại khu vực " + MaKV + " đã được tạo";
            return _Error;
        }

        private void TaoTuDongBan()
        {
            // Non-numeric text makes Convert.ToInt32 throw; the caller reports this through
            // CommonError. If the start number is above the end number, no rows are generated.
            int chieudai = Convert.ToInt32(txtChieuDai.Text);
            int tuso = Convert.ToInt32(txtTuSo.Text);
            int denso = Convert.ToInt32(txtDenSo.Text);
            string xx = "";
            for (int i = tuso; i <= denso; i++)
            {
                string so = Convert.ToString(i);
                // Left-pads with zeros up to the length field. With length 2, number 5 becomes
                // "05", while 123 stays "123". With symbol "B" the code is "B05".
                if (so.Length < chieudai)
                {
                    for (int k = so.Length + 1; k <= chieudai; k++)
                    {
                        so = Convert.ToString(0) + so;
                    }
                }
                string mabhg = txtKyHieu.Text + so;
                // On the first invalid code, generation stops; rows added before it stay in
                // dtInfo.
                if (DataUtil.KiemTraQuyTacNhapMaChuongTrinh(mabhg, ref xx) == false)
                {
                    Msg.Warning("Mã bàn " + xx, null);
                    txtKyHieu.Focus();
                    return;
                }

                string _Error;
                _Error = KiemTraTrungKhoa(mabhg, Convert.ToString(cboMaKV.aaValueCode));
                if (!string.IsNullOrEmpty(_Error))
                {
                    Msg.Warning(_Error);
                    return;
                }
                drInfo = dtInfo.NewRow();
                drInfo["MaKV"] = cboMaKV.aaValueCode;
                drInfo["TenKV"] = cboMaKV.aaValueName;
                drInfo["MaBan"] = mabhg;
                dtInfo.Rows.Add(drInfo);

            }
        }

        #endregion

        private void btnThemKV_Click(object sender, EventArgs e)
        {
            S00F_KhuVuc frm = new S00F_KhuVuc();
            // The area form opens modally, and LoadData then reloads both tables and areas so a
            // new area shows in the combobox and the grid.
            frm.ShowDialog();
            LoadData();

        }

    }
}
