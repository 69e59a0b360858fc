/*
 * Finishes a sales bill and keeps the table map's colours in step with it. LuuHoaDon copies the
 * four working tables (bill info, items, return info, return items) and marks every copied row as
 * added. It then writes them to the permanent tables and deletes the matching _tmp rows inside one
 * database transaction, and afterwards resets the form. Table-map colouring goes through
 * SetColorTable, which ToMauBanTrenLuoi calls for every saved or booked table and
 * ToMau01BanTrenLuoi calls for one table; GetDatPhong lets a booking override the style of an
 * empty or status-1 cell. GetLoaiThue and LoadLoaiThue map the rental-type radio buttons to codes
 * 0–3, and LaydtTinhTienGio rebuilds dtTinhGio1 from hourly-charge rows, all sharing form state
 * such as drInfo, dtItem, ID1, ID2 and Loading.
 */
using System;
using System.Linq;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using Bill_Modules;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data;


namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Reloads the temporary bill ID1 into the working tables and rebinds the item grid in view
        /// mode. Redraw is switched off while binding and formatting so the grid repaints once, and
        /// the cursor lands on the last item row. With ToMauBan true and at least one info row, the
        /// bill's table cell is recoloured from drInfo's MaKV, MaBan and TrangThai.
        /// </summary>
        private void LuuHoaDon_Tmp_AfterSave(bool ToMauBan = false)
        {
            Mode = Status_Form.View;
            GetData(ID1, ref dtInfo, ref dtItem, ref dtReturnInfo, ref dtReturnItem, false);
            gItem.Redraw = false;
            gItem.DataSource = dtItem;
            FormatGrid_Item();
            FormatGrid_Return();
            gItem.Row = gItem.Rows.Count - 1;
            gItem.Redraw = true;
            if (ToMauBan)//move method for case check trangthai ban(phong) and set color
                if (dtInfo.Rows.Count > 0)
                    ToMau01BanTrenLuoi(TalriRo.Fields.ToText(drInfo["MaKV"], ""), TalriRo.Fields.ToText(drInfo["MaBan"], ""), TalriRo.Fields.ToInt(drInfo["TrangThai"], 0));
        }
        /// <summary>
        /// Loading blocks re-entry while a save is running. The finally block clears it even when
        /// the save throws, so later clicks are not ignored forever.
        /// </summary>
        private void OnSaveKhachHang()
        {
            if (Loading) return;
            Loading = true;
            try
            {
                // With the hourly checkbox off the save goes through OnRadClick; with it on the
                // temporary bill is saved directly.
                if (!chkTinhGio.Checked)
                    OnRadClick();
                else
                    LuuHoaDon_Tmp(false, null);
            }
            finally { Loading = false; }
        }
        /// <summary>
        /// Hour gives 1, night 2, day 3 and auto 0; with no radio checked the result is also 0, the
        /// same as auto.
        /// </summary>
        private int GetLoaiThue()
        {
            if (radLoaiThueGio.Checked)
            {
                return 1;
            }
            else if (radLoaiThueDem.Checked)
            {
                return 2;
            }
            else if (radLoaiThueNgay.Checked)
            {
                return 3;
            }
            else if (radLoaiThueAuto.Checked)
            {
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Reverse of GetLoaiThue: the code is read from drInfo's MaNVKD column, defaulting to 0,
        /// and any other value such as 4 leaves all four radios unchecked. If the read throws, the
        /// exception is swallowed and the radios keep their previous state.
        /// </summary>
        private void LoadLoaiThue()
        {
            try
            {
                int LoaiThue = TalriRo.Fields.ToRowInt(drInfo, "MaNVKD", 0);

                radLoaiThueGio.Checked = LoaiThue == 1;
                radLoaiThueDem.Checked = LoaiThue == 2;
                radLoaiThueNgay.Checked = LoaiThue == 3;
                radLoaiThueAuto.Checked = LoaiThue == 0;
            }
            catch { }
        }
        /// <summary>
        /// Styles each item row by TrangThai. Status 0 gets only the delete-cell style, status 1
        /// red text plus the delete style, and status 2 blue text with the delete style only while
        /// btnChoTraMon is enabled. The loop starts at row 1, past the header row. A TrangThai that
        /// cannot be converted to an int stops the loop in the catch, leaving later rows unstyled.
        /// </summary>
        private void FillColorGridItem()
        {
            try
            {
                for (int i = 1; i <= gItem.Rows.Count - 1; i++)
                {
                    if (Convert.ToInt32(gItem[i, "TrangThai"]) == 0)
                        gItem.SetCellStyle(i, gItem.Cols["Del"].Index, cellDel);
                    
                    else if (Convert.ToInt32(gItem[i, "TrangThai"]) == 1)
                    {
                        gItem.Rows[i].StyleNew.ForeColor = System.Drawing.Color.Red;
                        gItem.SetCellStyle(i, gItem.Cols["Del"].Index, cellDel);
                    }
                    else if (Convert.ToInt32(gItem[i, "TrangThai"]) == 2)
                    {
                        gItem.Rows[i].StyleNew.ForeColor = System.Drawing.Color.Blue;
                        if (btnChoTraMon.Enabled)
                            gItem.SetCellStyle(i, gItem.Cols["Del"].Index, cellDel);
                    }
                    // Row height is set for every row, whatever its status.
                    gItem.Rows[i].Height = 24;
                }
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }

        /// <summary>
        /// Deletes the temporary bill inside one transaction, items before info. A failure is
        /// rolled back and shown as a warning rather than thrown, so callers carry on without an
        /// exception.
        /// </summary>
        public void DeleteHoaDonBan(string ID1)
        {
            Db.ExeNoTran(dbe =>
            {
                try
                {
                    dbe.BeginTransaction();
                    dbe.ExecNonQuery(@"delete S04T_HOADONBAN_ITEM_tmp where ID1=@ID1", "@ID1", SqlDbType.NVarChar, ID1);
                    dbe.ExecNonQuery(@"delete S04T_HOADONBAN_INFO_tmp where ID1=@ID1", "@ID1", SqlDbType.NVarChar, ID1);
                    dbe.Commit();                
                
                }
                catch (Exception ex)
                {
                    dbe.Rollback();
                    Msg.Warning("Không xóa hóa đơn được.", ex);
                }
            });
        }
        private int GetTrangThaiBan()
        {
            return TalriRo.Fields.ToInt(drInfo["TrangThai"], 0);
        }

        /// <summary>
        /// Returns the number of booking rows for a table; 0 means no booking. Empty arguments fall
        /// back to gTable's current cell: the MaKV column for the area and the current cell's value
        /// for the table code. Any exception also yields 0.
        /// </summary>
        private int GetDatPhong(string maKhuVuc = "", string maBan = "")
        {
            try
            {
                if (string.IsNullOrEmpty(maKhuVuc))
                {
                    maKhuVuc = Convert.ToString(gTable[gTable.Row, "MaKV"]);
                }
                if (string.IsNullOrEmpty(maBan))
                {
                    maBan = Convert.ToString(gTable[gTable.Row, gTable.Col]);
                }

                return BillBanHang.GetDatPhongByMaBan(maKhuVuc, maBan, 0).Rows.Count;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Status -1, 0, 1 and 2 select styleBanEmpty, styleBanSelected, styleBanTrong and
        /// styleBanPrintBill; any other value leaves the cell's style unchanged.
        /// </summary>
        private void SetColorTable(int rowSelect, int colSelect, int status, string maKv = "", string maBan = "")
        {
            try
            {
                gTable.Redraw = false;

                if (status == -1)
                    gTable.SetCellStyle(rowSelect, colSelect, styleBanEmpty);

                else if (status == 0)
                    gTable.SetCellStyle(rowSelect, colSelect, styleBanSelected);

                else if (status == 1)
                    gTable.SetCellStyle(rowSelect, colSelect, styleBanTrong);

                else if (status == 2)
                    gTable.SetCellStyle(rowSelect, colSelect, styleBanPrintBill);

                // For status -1 or 1 a booking overrides the style, so status 1 with GetDatPhong
                // returning 2 ends as styleDatPhong. When maKv and maBan are empty the booking is
                // looked up for the current grid cell, not for rowSelect/colSelect.
                if (status == -1 || status == 1)
                {
                    var datPhong = GetDatPhong(maKv, maBan);
                    if (datPhong > 0)
                    {
                        gTable.SetCellStyle(rowSelect, colSelect, styleDatPhong);
                    }
                }

                gTable.Redraw = true;
                // The highlight colour is copied from the current cell so the selection shows the
                // table's status colour. This is skipped when the cursor is on a fixed row or
                // column (index 0 or less).
                if (gTable.Row <= 0 | gTable.Col <= 0) return;
                gTable.Styles.Highlight.BackColor = gTable.GetCellStyle(gTable.Row, gTable.Col).BackColor;
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }

        /// <summary>
        /// Recolours every known table on the map. It starts from the tables that have temporary
        /// bills and then adds the booked tables.
        /// </summary>
        private void ToMauBanTrenLuoi()
        {
            try
            {
                DataTable dt = BillBanHang.GetList_BanDaDat();//Lấy danh sách các bàn phiếu đã lưu tmp
                DataTable dtBan = BillBanHang.GetTinhTrangDatPhong();
                // Booked tables without a temporary bill are appended with TrangThai -1 and an
                // empty ID1, so they still get the empty style, which a booking then overrides.
                foreach (DataRow dr in dtBan.Rows)
                {
                    DataRow[] drBan = dt.Select("MaKV='" + dr["MaKV"].ToString() + "' and MaBan='" + dr["MaBan"].ToString() + "'");
                    if (drBan.Length == 0)
                    {
                        DataRow drNew = dt.NewRow();
                        dt.Rows.Add(drNew);
                        drNew["MaKV"] = dr["MaKV"];
                        drNew["MaBan"] = dr["MaBan"];
                        drNew["TrangThai"] = -1;
                        drNew["ID1"] = "";
                    }
                }

                // Rows with an empty area or table code have no grid cell to match and are
                // skipped.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    string maBan = Convert.ToString(dt.Rows[i]["MaBan"]);
                    string maKV = Convert.ToString(dt.Rows[i]["MaKV"]);
                    if (string.IsNullOrEmpty(maBan) || string.IsNullOrEmpty(maKV))
                    {
                        continue;
                    }
                    int trangThaiBan = Convert.ToInt32(dt.Rows[i]["TrangThai"]);
                    // Node rows and rows whose MaKV is null, empty or a different area are passed
                    // over.
                    for (int rowGridTable = 0; rowGridTable <= gTable.Rows.Count - 1; rowGridTable++)
                    {
                        if (gTable.Rows[rowGridTable].IsNode || Information.IsDBNull(gTable[rowGridTable, "MaKV"]) || (string.Compare(gTable[rowGridTable, "MaKV"].ToString(), string.Empty) == 0) || maKV != Convert.ToString(gTable[rowGridTable, "MaKV"]))
                        {
                            continue;
                        }
                        // Table codes sit from column 3 onward. The first matching cell in a row
                        // is recoloured, then the scan moves to the next grid row.
                        for (int colGridTableLoop = 3; colGridTableLoop <= gTable.Cols.Count - 1; colGridTableLoop++)
                        {
                            if (!(Information.IsDBNull(gTable[rowGridTable, colGridTableLoop])) && (string.Compare(gTable[rowGridTable, colGridTableLoop].ToString(), string.Empty) != 0) && Convert.ToString(gTable[rowGridTable, colGridTableLoop]) == maBan)
                            {
                                SetColorTable(rowGridTable, colGridTableLoop, trangThaiBan, maKV, maBan);
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, so a failed refresh leaves the previous colours
                // silently.
                Msg.LogError(ex);
            }
        }

        /// <summary>
        /// Same search as ToMauBanTrenLuoi but for one table, starting after the fixed rows. Empty
        /// codes are passed to SetColorTable, so any booking check uses the grid's current cell.
        /// </summary>
        private void ToMau01BanTrenLuoi(string MaKV, string MaBan, int Status)
        {
            try
            {
                for (int i = gTable.Rows.Fixed; i <= gTable.Rows.Count - 1; i++)
                {
                    if (gTable.Rows[i].IsNode != true & Information.IsDBNull(gTable[i, "MaKV"]) != true & gTable[i, "MaKV"].ToString() != string.Empty & MaKV == Convert.ToString(gTable[i, "MaKV"]))
                    {
                        for (int j = 3; j <= gTable.Cols.Count - 1; j++)
                        {
                            if (Information.IsDBNull(gTable[i, j]) != true & gTable[i, j].ToString() != string.Empty & MaBan == Convert.ToString(gTable[i, j]))
                            {
                                SetColorTable(i, j, Status, "", "");
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }
        /// <summary>
        /// Loads hourly-charge data for printing through a stored procedure. On failure both
        /// messages are shown and an empty table is returned, so callers see zero rows instead of
        /// an exception.
        /// </summary>
        public DataTable GetData_TienGio(string ID1, string lang, int Reprint = 0)
        {
            try
            {
                return Db.ProcReturnTable("S04S_GetData_TienGio_Print", "@ID1", SqlDbType.NVarChar, ID1, "@lang", SqlDbType.NVarChar, lang, "@Reprint", SqlDbType.Int, Reprint);
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
                Msg.Warning("Không lấy dữ liệu tiền giờ được.", null);
                return new DataTable();
            }
        }
        /// <summary>
        /// Rebuilds dtTinhGio1 from the rows whose DishID is TienGio or TienGio2.
        /// </summary>
        private void LaydtTinhTienGio(DataTable dtTienGio)
        {
            try
            {
                DataRow[] drTinhGio = dtTienGio.Select("DishID = 'TienGio' or DishID = 'TienGio2'");
                // Columns are cleared before they are re-added, because adding an existing column
                // name again throws on repeat calls.
                dtTinhGio1.Columns.Clear();
                dtTinhGio1.Rows.Clear();
                dtTinhGio1.Columns.Add("MaHang");
                dtTinhGio1.Columns.Add("TenHang");
                dtTinhGio1.Columns.Add("SoLuong", typeof(double));
                dtTinhGio1.Columns.Add("GiaBan", typeof(double));
                dtTinhGio1.Columns.Add("CK", typeof(double));
                dtTinhGio1.Columns.Add("TienCK", typeof(double));
                dtTinhGio1.Columns.Add("ThanhTien", typeof(double));
                dtTinhGio1.Columns.Add("GioVao");
                dtTinhGio1.Columns.Add("GioRa");
                dtTinhGio1.Columns.Add("SoGio");
                // With no hourly rows the table keeps its new schema but has no rows.
                if (drTinhGio.Length == 0)
                    return;
                for (int i = 0; i <= drTinhGio.Length - 1; i++)
                {
                    DataRow dr = dtTinhGio1.NewRow();
                    dr["MaHang"] = drTinhGio[i]["DishID"];
                    dr["TenHang"] = drTinhGio[i]["DishName"];
                    dr["SoLuong"] = drTinhGio[i]["Qty"];
                    dr["GiaBan"] = drTinhGio[i]["Price"];
                    dr["CK"] = drTinhGio[i]["Discount"];
                    dr["TienCK"] = drTinhGio[i]["DiscAmount"];
                    dr["ThanhTien"] = drTinhGio[i]["Amount"];
                    // Note is read as "in->out,hours". For example, "08:00->10:30,2.5" gives
                    // GioVao 08:00, GioRa 10:30 and SoGio 2.5. Without an arrow only GioVao is
                    // filled and the other two are set empty. An arrow with no comma makes
                    // arrNote[1] throw, which ends in the catch and stops the remaining rows.
                    string[] arrNote = drTinhGio[i]["Note"].ToString().Split(',');
                    string[] arrGio = arrNote[0].Replace("->", ",").Split(',');
                    if (arrGio.Length > 0)
                        dr["GioVao"] = arrGio[0];
                    if (arrGio.Length > 1)
                    {
                        dr["GioRa"] = arrGio[1];
                        dr["SoGio"] = arrNote[1];
                    }
                    else
                    {
                        dr["GioRa"] = "";
                        dr["SoGio"] = "";
                    }
                    dtTinhGio1.Rows.Add(dr);
                }


            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }

        /// <summary>
        /// Collects every failed check as a line ending in CRLF; an empty result means the bill may
        /// be saved.
        /// </summary>
        private string CheckDataBeforeToSave()
        {
            string sErrors = "";
            if (dtItem.Rows.Count == 0 & dtReturnItem.Rows.Count == 0)
            {
                sErrors += ("Bạn chưa chọn món, không được lưu phiếu thanh toán!" + "\r\n");
            }
            // When the InBillTruocKhiLuu parameter is 1, any item still at TrangThai 0 or 1 blocks
            // the save.
            if (dtItem.Select("TrangThai = 0 or TrangThai = 1").Length > 0 && Bill_Modules.Bill_BanHang.BillThamSo.InBillTruocKhiLuu == 1)
            {
                sErrors += ("Bạn chưa in phiếu thanh toán!" + "\r\n");
            }
            if (ID1 == "")
            {
                sErrors += ("Mã phiếu không được để trống!" + "\r\n");
            }
            if (cboLoaiThanhToan.aaValueCode == "")
            {
                sErrors += ("Bạn chưa chọn loại thanh toán!" + "\r\n");
            }
            // Hourly billing needs an item whose MaHang is exactly TienGio; a TienGio2 row alone
            // does not satisfy this check.
            if (chkTinhGio.Checked)
            {
                if (dtItem.Select("MaHang = 'TienGio'").Length == 0)
                {
                    sErrors += ("Bạn chưa tính tiền giờ cho bàn(phòng) đang chọn" + "\r\n");
                }
            }
            return sErrors;
        }
        private void LuuHoaDon()
        {
            
            try
            {
                // When Field3 holds a valid date it overrides NgayLap and NgayHT on the info row
                // and on the first return-info row. The code assumes dtInfo has at least one row.
                if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                {
                    dtInfo.Rows[0]["NgayLap"] = Convert.ToDateTime(dtInfo.Rows[0]["Field3"]);
                    dtInfo.Rows[0]["NgayHT"] = Convert.ToDateTime(dtInfo.Rows[0]["Field3"]);
                    if (dtReturnInfo.Rows.Count > 0)
                    {
                        dtReturnInfo.Rows[0]["NgayLap"] = Convert.ToDateTime(dtInfo.Rows[0]["Field3"]);
                        dtReturnInfo.Rows[0]["NgayHT"] = Convert.ToDateTime(dtInfo.Rows[0]["Field3"]);
                    }
                }
                // The inserts work on copies, so the working tables keep their state if the save
                // fails.
                DataTable dtInfoIns = dtInfo.Copy();
                DataTable dtItemIns = dtItem.Copy();
                DataTable dtReturnInfoIns = dtReturnInfo.Copy();
                DataTable dtReturnItemsIns = dtReturnItem.Copy();
                // Return rows are stamped with the current ID1 and ID2 so they attach to this
                // bill.
                foreach (DataRow dr in dtReturnItemsIns.Rows)
                {
                    dr["ID1"] = ID1;
                }
                foreach (DataRow dr in dtReturnInfoIns.Rows)
                {
                    dr["ID1"] = ID1;
                    dr["ID2"] = ID2;
                }

                // SetAdded only works on Unchanged rows, hence the AcceptChanges first. Together
                // they turn every row, even ones loaded from the temp tables, into an INSERT for
                // UpdateTable.
                dtInfoIns.AcceptChanges();
                foreach (DataRow dr in dtInfoIns.Rows)
                {
                    dr.SetAdded();
                }

                dtItemIns.AcceptChanges();
                foreach (DataRow dr in dtItemIns.Rows)
                {
                    dr.SetAdded();
                }
                dtReturnInfoIns.AcceptChanges();
                foreach (DataRow dr in dtReturnInfoIns.Rows)
                {
                    dr.SetAdded();
                }
                dtReturnItemsIns.AcceptChanges();
                foreach (DataRow dr in dtReturnItemsIns.Rows)
                {
                    dr.SetAdded();
                }

                Db.ExeNoTran(dbe =>
                {
                    try
                    {
                        dbe.BeginTransaction();
                        // A bill with no items and TrangThai 1 gets a fresh ID2 before insert.
                        // TangID2 runs after the deletes, just before commit.
                        if (dtItemIns.Rows.Count == 0 && Convert.ToInt32(dtInfoIns.Rows[0]["TrangThai"]) == 1)///Day la cho save k co mon ma chi luu.
                        {
                            GetID2(null);
                            dtInfoIns.Rows[0]["ID2"] = ID2;
                            if (dtReturnInfoIns.Rows.Count > 0)
                            {
                                dtReturnInfoIns.Rows[0]["ID2"] = ID2;
                            }
                        }
                        // Info rows are written before item rows, then returns.
                        dbe.UpdateTable("select * from S04T_HOADONBAN_INFO", dtInfoIns);
                        dbe.UpdateTable("select * from S04T_HOADONBAN_ITEM", dtItemIns);
                        dbe.UpdateTable("select * from S04T_PhieuTraHangKH_INFO", dtReturnInfoIns);
                        dbe.UpdateTable("select * from S04T_PhieuTraHangKH_ITEM", dtReturnItemsIns);
                        // The temp rows are deleted in the same transaction, so a failure rolls
                        // back both the inserts and the deletes.
                        dbe.ExecNonQuery("delete S04T_HOADONBAN_ITEM_tmp where ID1=@ID1", "@ID1", SqlDbType.NVarChar, ID1);
                        dbe.ExecNonQuery("delete S04T_HOADONBAN_INFO_tmp where ID1=@ID1", "@ID1", SqlDbType.NVarChar, ID1);
                        dbe.ExecNonQuery("delete S04T_PhieuTraHangKH_ITEM_tmp where ID1=@ID1", "@ID1", SqlDbType.NVarChar, ID1);
                        dbe.ExecNonQuery("delete S04T_PhieuTraHangKH_INFO_tmp where ID1=@ID1", "@ID1", SqlDbType.NVarChar, ID1);
                        if (dtItemIns.Rows.Count == 0 && Convert.ToInt32(dtInfoIns.Rows[0]["TrangThai"]) == 1)
                        {
                            TangID2(null);
                        }
                        dbe.Commit();
                    }
                    catch
                    {
                        // The exception is rethrown so the outer catch reports SaveError and the
                        // form is not reset.
                        dbe.Rollback();
                        throw;
                    }
                });
                // After a successful save the working tables are emptied and a blank drInfo row is
                // added so bound controls have a row. The table at iTableRow/iTableCol is then
                // shown as empty (-1), or as booked if a booking exists.
                dtInfo.Rows.Clear();
                dtItem.Rows.Clear();
                dtReturnInfo.Rows.Clear();
                dtReturnItem.Rows.Clear();
                gItem.DataSource = dtItem;
                FormatGrid_Item();
                FormatGrid_Return();
                drInfo = dtInfo.NewRow();
                dtInfo.Rows.Add(drInfo);
                RefreshDataControl();
                SetColorTable(iTableRow, iTableCol, -1);
                Msg.SaveOk();
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        /// <summary>
        /// Turns check-in date, hour and minute entry on or off together.
        /// </summary>
        private void EnableTienGio(bool isEnable)
        {
            dtpNgayVao.Enabled = isEnable;
            txtGioVao.Enabled = isEnable;
            txtPhutVao.Enabled = isEnable;
        }
    }
}
