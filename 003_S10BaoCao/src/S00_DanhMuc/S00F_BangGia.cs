/*
 * Edits price lists and item prices in two grids. gDMBangGia binds the list catalogue,
 * dtDMBangGia. g binds dtGia, which has one price column per list named by its code. LoadData
 * fetches both tables, binds them and formats them. Saving commits open edits and validates new
 * codes. It writes modified lists and prices through Db.ExecTran, then inserts each new list
 * through a procedure and reloads. lstMaBG holds the saved codes so that their cells stay locked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using S04_BanHang;

namespace S00_DanhMuc
{
    public partial class S00F_BangGia : AdalineForm
    {
        private DataTable dtDMBangGia;
        private DataTable dtGia;
        /// <summary>
        /// Holds the codes of the lists as loaded; it is rebuilt by every GetData.
        /// </summary>
        private readonly List<string> lstMaBG = new List<string>();

        public S00F_BangGia()
        {
            InitializeComponent();
            // Grid names are set before Load, which formats the grids under the same keys.
            gDMBangGia.Options.GridName = "S00F_BangGia.gDMBangGia";
            g.Options.GridName = "S00F_BangGia.g";
        }

        private void S00F_BangGia_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
                UISetting.SetControl(this);
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // FinishEditing(false) commits the cell being edited, so its value is part of the
                // row states read below.
                if (gDMBangGia.Editor != null)
                    gDMBangGia.FinishEditing(false);
                if (g.Editor != null)
                    g.FinishEditing(false);
                gDMBangGia.aaDeleteRowNull();
                string xMaBG = "";
                foreach (DataRow dr in dtDMBangGia.Rows)
                {
                    // Only added rows are checked, and the first bad code stops the save before
                    // anything is written; xMaBG receives the text shown after "Mã bảng giá".
                    if (dr.RowState == DataRowState.Added && !DataUtil.KiemTraQuyTacNhapMaChuongTrinh(dr["MaBG"].ToString(), ref xMaBG))
                    {
                        Msg.Warning("Mã bảng giá " + xMaBG);
                        return;
                    }
                }
                SaveData();
                Msg.SaveOk();
                // A new price list brings a new column of prices.
                LoadData();
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        #region Get-Save-Load Data
        private void GetData()
        {
            // Both tables are replaced, so any unsaved edits are discarded on reload.
            dtDMBangGia = BillBanHang.GetPriceCol();
            dtGia = BillBanHang.GetListPrice("", lg);
            lstMaBG.Clear();
            foreach (DataRow dr in dtDMBangGia.Rows)
                lstMaBG.Add(Convert.ToString(dr["MaBG"]));
        }

        private void SaveData()
        {
            // GetChanges returns null when no row is in that state, hence the null checks; both
            // are taken before any write.
            DataTable dtMoi = dtDMBangGia.GetChanges(DataRowState.Added);
            DataTable dtSua = dtDMBangGia.GetChanges(DataRowState.Modified);
            Db.ExecTran(db =>
            {
                if (dtSua != null)
                    db.UpdateTable("SELECT * FROM S00T_DMBangGia", dtSua);
                db.UpdateTable("SELECT * FROM S00T_BangGia", dtGia);
            });
            // A new price list also adds its column to S00T_BangGia (ALTER TABLE, which cannot be
            // part of the transaction), so it goes through the procedure once the prices are written.
            if (dtMoi == null)
                return;
            // The procedure runs once per added row, in table order, with STTu passed as an int.
            foreach (DataRow dr in dtMoi.Rows)
            {
                Db.ProcNonQuery("S00S_Insert_DMBangGia",
                    "@MaBG", SqlDbType.NVarChar, dr["MaBG"],
                    "@TenBG_V", SqlDbType.NVarChar, dr["TenBG_V"],
                    "@TenBG_E", SqlDbType.NVarChar, dr["TenBG_E"],
                    "@STTu", SqlDbType.Int, dr["STTu"]);
            }
        }

        private void FormatGrid()
        {
            gDMBangGia.SetFormatGrid("S00F_BangGia.gDMBangGia", SKey.INT);
            gDMBangGia.Cols["MaBG"].Caption = "Mã bảng giá";
            gDMBangGia.Cols["TenBG_V"].Caption = "Tên bảng giá";
            gDMBangGia.Cols["TenBG_E"].Caption = "Tên tiếng anh";
            gDMBangGia.Cols["STTu"].Caption = "STT";
            gDMBangGia.Cols["MaBG"].Width = 110;
            gDMBangGia.Cols["TenBG_V"].Width = 250;
            gDMBangGia.Cols["TenBG_E"].Width = 250;

            g.SetFormatGrid("S00F_BangGia.g");
            // The item name is moved to sit right after the item code.
            g.Cols["TenHang"].Move(g.Cols["MaHang"].Index + 1);
            g.Cols["MaHang"].Caption = "Mã hàng";
            g.Cols["TenHang"].Caption = "Tên hàng";
            g.Cols["MaHang"].AllowEditing = false;
            g.Cols["TenHang"].AllowEditing = false;
            g.Cols["TenHang"].Width = 250;
            // One column per price list, captioned with its name.
            foreach (DataRow dr in dtDMBangGia.Rows)
            {
                string maBG = Convert.ToString(dr["MaBG"]);
                // A list whose code has no column in dtGia is skipped rather than failing.
                if (g.Cols.Contains(maBG))
                {
                    g.Cols[maBG].Caption = Convert.ToString(dr["TenBG_V"]);
                    g.Cols[maBG].Width = 110;
                }
            }
        }

        private void LoadData()
        {
            GetData();
            // Drawing is suspended while binding and formatting and resumed afterwards.
            gDMBangGia.Redraw = false;
            g.Redraw = false;
            gDMBangGia.DataSource = dtDMBangGia;
            g.DataSource = dtGia;
            FormatGrid();
            gDMBangGia.Redraw = true;
            g.Redraw = true;
        }
        #endregion

        private void S00F_BangGia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form closes without a prompt when loading never filled the table or when neither
            // table has pending changes.
            if (dtDMBangGia == null || (dtDMBangGia.GetChanges() == null && dtGia.GetChanges() == null))
                return;
            // Answering No keeps the form open, with its edits intact.
            if (Msg.QuestionClose() == DialogResult.No)
                e.Cancel = true;
        }

        private void gDMBangGia_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The code of a saved price list names its column of S00T_BangGia, so only a new row
            // takes a code.
            if (gDMBangGia.Cols[e.Col].Name.Is("MaBG") && lstMaBG.Contains(Convert.ToString(gDMBangGia[e.Row, "MaBG"])))
                e.Cancel = true;
        }
    }
}
