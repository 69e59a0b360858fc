/*
 * Handles the sale-invoice screen's colouring, hourly charges and final save. Item rows in gItem
 * and table cells in gTable are coloured by status codes. Hourly-charge rows are turned into the
 * dtTinhGio1 table. LuuHoaDon writes the bound tables dtInfo, dtItem, dtReturnInfo and
 * dtReturnItem in one transaction and removes their _tmp rows for the same ID1. After a successful
 * save it resets those tables and the grids for the next invoice. CheckDataBeforeToSave gathers
 * the blocking messages for a save, and an empty result means no check failed.
 */
#region Using

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using FastReport;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

#endregion

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
		#region efines
        
		/// <summary>
		/// Colours each gItem row from index 1 by its TrangThai code and sets every row to 24
		/// pixels high. Codes 0 and 1 give the Del cell the cellDel style, and 1 also turns the row
		/// red. Code 2 turns the row blue and styles Del only while btnChoTraMon is enabled. Any
		/// other code changes only the height.
		/// </summary>
		private void FillColorGridItem()
        {
            try
            {
                int nRow = gItem.Rows.Count - 1;
                for (int i = 1; i <= nRow; i++)
                {
                    // A null TrangThai cell makes ToString throw, so the catch logs it and the
                    // rows after it keep their old style.
                    int nTrangThai = Fields.ToInt(gItem[i, "TrangThai"].ToString());
                    if (nTrangThai == 0)
                    {
                        gItem.SetCellStyle(i, gItem.Cols["Del"].Index, cellDel);
                    }
                    else if (nTrangThai == 1)
                    {
                        gItem.Rows[i].StyleNew.ForeColor = Color.Red;
                        gItem.SetCellStyle(i, gItem.Cols["Del"].Index, cellDel);
                    }
                    else if (nTrangThai == 2)
                    {
                        gItem.Rows[i].StyleNew.ForeColor = Color.Blue;
                        if (btnChoTraMon.Enabled == true) gItem.SetCellStyle(i, gItem.Cols["Del"].Index, cellDel);
                    }
                    gItem.Rows[i].Height = 24;
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        /// <summary>
        /// Removes the item _tmp rows before the info _tmp rows for this ID1, inside one
        /// transaction. A failure shows a warning through the handler instead of throwing to the
        /// caller.
        /// </summary>
        public void DeleteHoaDonBan(string ID1)
        {
            Db.ExecTran(delegate (DbExecutor db)
            {
                db.ExecNonQuery("delete S04T_HOADONBAN_ITEM_tmp where ID1=@ID1", new object[] { "@ID1", SqlDbType.NVarChar, ID1 });
                db.ExecNonQuery("delete S04T_HOADONBAN_INFO_tmp where ID1=@ID1", new object[] { "@ID1", SqlDbType.NVarChar, ID1 });
            }, (Exception ex) =>
            {
                Msg.Warning("Không xóa hóa đơn được.", ex);
            }, null);
        }

        /// <summary>
        /// Maps status -1, 0, 1 and 2 to cs4, cs1, cs2 and cs3. Any other value leaves the cell as
        /// it is. Redraw is turned off around the change so the grid repaints once.
        /// </summary>
        private void SetColorTable(int rowSelect, int colSelect, int status)
        {
            try
            {
                gTable.Redraw = false;
                if (status == -1) { gTable.SetCellStyle(rowSelect, colSelect, cs4); }
                if (status == 0) { gTable.SetCellStyle(rowSelect, colSelect, cs1); }
                if (status == 1) { gTable.SetCellStyle(rowSelect, colSelect, cs2); }
                if (status == 2) { gTable.SetCellStyle(rowSelect, colSelect, cs3); }
                gTable.Redraw = true;

                // No cell is current when Row or Col is 0 or less, so there is no colour to copy
                // into the highlight.
                if (gTable.Row <= 0 | gTable.Col <= 0)
                {
                    return;
                }
                // Copying the current cell's back colour into the highlight lets a selected table
                // keep showing its status colour instead of the default highlight.
                gTable.Styles.Highlight.BackColor = gTable.GetCellStyle(gTable.Row, gTable.Col).BackColor;
            }
            catch (Exception exception)
            {
                Msg.LogError(exception);
            }
        }

        /// <summary>
        /// For each booked table from BillBanHang, this finds the non-node gTable rows whose MaKV
        /// matches. It then scans columns from index 3 for the cell holding MaBan. Only the first
        /// matching column per row is coloured. For example, MaKV "A", MaBan "B01" and TrangThai 1
        /// give the B01 cell in area A the cs2 style.
        /// </summary>
        private void ToMauBanTrenLuoi()
        {
            try
            {
                DataTable dataTable = BillBanHang.GetList_BanDaDat();
                int num = dataTable.Rows.Count - 1;
                for (int i = 0; i <= num; i++)
                {
                    string banA = CoreCols.GetString("MaBan", dataTable.Rows[i]);
                    string khuA = CoreCols.GetString("MaKV", dataTable.Rows[i]);
                    int num2 = CoreCols.GetInt("TrangThai", dataTable.Rows[i]);
                    int num3 = gTable.Rows.Count - 1;
                    for (int j = 0; j <= num3; j++)
                    {
                        // The false argument makes both comparisons binary, so differences in case
                        // stop a match.
                        if (!gTable.Rows[j].IsNode && !Information.IsDBNull(gTable[j, "MaKV"]) && Operators.CompareString(gTable[j, "MaKV"].ToString(), "", false) != 0 && Operators.ConditionalCompareObjectEqual(khuA, gTable[j, "MaKV"], false))
                        {
                            int num4 = 3;
                            int num5 = gTable.Cols.Count - 1;
                            for (int k = num4; k <= num5; k++)
                            {
                                if (!Information.IsDBNull(gTable[j, k]) && Operators.CompareString(gTable[j, k].ToString(), "", false) != 0 && Operators.ConditionalCompareObjectEqual(banA, gTable[j, k], false))
                                {
                                    SetColorTable(j, k, num2);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Msg.LogError(exception);
            }
        }

        /// <summary>
        /// Recolours one table instead of all booked ones. Rows are scanned from the first
        /// non-fixed row, and string.Equals matches area and table codes case-sensitively.
        /// </summary>
        private void ToMau01BanTrenLuoi(string MaKV, string MaBan, int Status)
        {
            try
            {
                int Fixed = gTable.Rows.Fixed;
                int num = gTable.Rows.Count - 1;
                for (int i = Fixed; i <= num; i++)
                {
                    string maKV = Fields.ToText(gTable[i, "MaKV"], "");

                    if (!gTable.Rows[i].IsNode && !string.IsNullOrEmpty(maKV) && maKV.Equals(MaKV))
                    {
                        int num2 = 3;
                        int num3 = gTable.Cols.Count - 1;
                        for (int k = num2; k <= num3; k++)
                        {
                            string maBan = Fields.ToText(gTable[i, k], "");

                            if (!string.IsNullOrEmpty(maBan) && maBan.Equals(MaBan))
                            {
                                SetColorTable(i, k, Status);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Msg.LogError(exception);
            }
        }

        public DataTable GetData_TienGio(string ID1, string lang, int Reprint = 0)
        {
            // Reprint is passed to the procedure as 0 unless the caller supplies another value.
            return Db.ProcReturnTable("S04S_GetData_TienGio_Print", "@ID1", SqlDbType.NVarChar, ID1, "@lang", SqlDbType.NVarChar, lang, "@Reprint", SqlDbType.Int, Reprint);
        }

        /// <summary>
        /// Rebuilds dtTinhGio1's columns on every call. An empty selection therefore still leaves a
        /// table with the full schema and no rows.
        /// </summary>
        private void LaydtTinhTienGio(DataTable dtTienGio)
        {
            try
            {
                // Only the hourly-charge dishes TienGio and TienGio2 are kept.
                DataRow[] array = dtTienGio.Select("DishID = 'TienGio' or DishID = 'TienGio2'");
                dtTinhGio1.Columns.Clear();
                dtTinhGio1.Rows.Clear();
                dtTinhGio1.Columns.Add("MaHang");
                dtTinhGio1.Columns.Add("TenHang");

                dtTinhGio1.Columns.Add("SoLuong", typeof(Double));
                dtTinhGio1.Columns.Add("GiaBan", typeof(Double));
                dtTinhGio1.Columns.Add("CK", typeof(Double));
                dtTinhGio1.Columns.Add("TienCK", typeof(Double));
                dtTinhGio1.Columns.Add("ThanhTien", typeof(Double));
                dtTinhGio1.Columns.Add("GioVao");
                dtTinhGio1.Columns.Add("GioRa");
                dtTinhGio1.Columns.Add("SoGio");

                if (array.Length == 0)
                {
                    return;
                }

                int num = array.Length - 1;
                for (int i = 0; i <= num; i++)
                {
                    DataRow dataRow = dtTinhGio1.NewRow();
                    dataRow["MaHang"] = array[i]["DishID"];
                    dataRow["TenHang"] = array[i]["DishName"];

                    dataRow["SoLuong"] = array[i]["Qty"];
                    dataRow["GiaBan"] = array[i]["Price"];
                    dataRow["CK"] = array[i]["Discount"];
                    dataRow["TienCK"] = array[i]["DiscAmount"];
                    dataRow["ThanhTien"] = array[i]["Amount"];

                    // Note is read as "in->out,hours". For "08:00->10:30,2.5" the comma split
                    // gives "08:00->10:30" and "2.5". Replacing the arrow and splitting again
                    // gives GioVao 08:00 and GioRa 10:30, with SoGio 2.5.
                    string[] array2 = array[i]["Note"].ToString().Split(new char[] { ',' });
                    string[] array3 = array2[0].Replace("->", ",").Split(new char[] { ',' });
                    // Split always returns at least one element, so GioVao is always set, even to
                    // an empty string.
                    if (array3.Length != 0) { dataRow["GioVao"] = array3[0]; }
                    // Without an arrow there is no out time, so GioRa and SoGio are left empty.
                    // With an arrow but no comma part, array2[1] throws, and the catch keeps only
                    // the rows added so far.
                    if (array3.Length > 1)
                    {
                        dataRow["GioRa"] = array3[1];
                        dataRow["SoGio"] = array2[1];
                    }
                    else
                    {
                        dataRow["GioRa"] = "";
                        dataRow["SoGio"] = "";
                    }
                    dtTinhGio1.Rows.Add(dataRow);
                }
            }
            catch (Exception exception)
            {
                Msg.LogError(exception);
            }
        }

        /// <summary>
        /// Each failed check appends its own line ending in CRLF, so several problems are reported
        /// together.
        /// </summary>
        private string CheckDataBeforeToSave()
        {
            string text = "";
            if (dtItem.Rows.Count == 0 & dtReturnItem.Rows.Count == 0) text += "Bạn chưa chọn món, không được lưu phiếu thanh toán!\r\n";
            // Items still at TrangThai 0 or 1 block the save; only other codes, such as 2, pass.
            if (dtItem.Select("TrangThai = 0 or TrangThai = 1").Length != 0) text += "Bạn chưa in phiếu thanh toán!\r\n";
            if (txtID1.IsEmpty) text += "Mã phiếu không được để trống!\r\n";
            if (cboLoaiThanhToan.IsEmpty) text += "Bạn chưa chọn loại thanh toán!\r\n";
            return text;
        }

        private void LuuHoaDon()
        {
            try
            {
                // A valid date in Field3 replaces both NgayLap and NgayHT on the invoice and on
                // any return row. dtInfo must hold a row here, or the outer catch reports a save
                // error.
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

                // The save works on copies, so the bound tables are untouched until the save
                // finishes. They are then cleared only when the transaction succeeded, because
                // ExecTran reports failure through its handler and does not throw.
                DataTable dataTable = dtInfo.Copy();
                DataTable dataTable2 = dtItem.Copy();
                DataTable dataTable3 = dtReturnInfo.Copy();
                DataTable dataTable4 = dtReturnItem.Copy();
                // The return rows are tied to this invoice by overwriting ID1, and for the return
                // info also ID2, with the form's current codes.
                foreach (DataRow dataRow in dataTable4.Rows)
                {
                    dataRow["ID1"] = txtID1.Text;
                }
                foreach (DataRow dataRow2 in dataTable3.Rows)
                {
                    dataRow2["ID1"] = txtID1.Text;
                    dataRow2["ID2"] = txtID2.Text;
                }
                // AcceptChanges followed by SetAdded marks every row as Added, whatever its
                // earlier state, so the update sees every row as new.
                dataTable.AcceptChanges();
                foreach (DataRow dataRow3 in dataTable.Rows)
                {
                    dataRow3.SetAdded();
                }
                dataTable2.AcceptChanges();
                foreach (DataRow dataRow4 in dataTable2.Rows)
                {
                    dataRow4.SetAdded();
                }
                dataTable3.AcceptChanges();
                foreach (DataRow dataRow5 in dataTable3.Rows)
                {
                    dataRow5.SetAdded();
                }
                dataTable4.AcceptChanges();
                foreach (DataRow dataRow6 in dataTable4.Rows)
                {
                    dataRow6.SetAdded();
                }
                // The failure handler clears this flag, because the failure is not seen as an
                // exception here.
                bool saved = true;
                Db.ExecTran(delegate (DbExecutor db)
                {
                    // An invoice with no items and TrangThai 1 gets a new ID2 from GetID2. That
                    // ID2 is written into the info copy and the first return row before the rows
                    // are stored.
                    if (dataTable2.Rows.Count == 0 && Operators.ConditionalCompareObjectEqual(dataTable.Rows[0]["TrangThai"], 1, false))
                    {
                        GetID2();
                        dataTable.Rows[0]["ID2"] = txtID2.Text;
                        if (dataTable3.Rows.Count > 0) dataTable3.Rows[0]["ID2"] = txtID2.Text;
                    }
                    // Info is written before its items and return info before return items. The
                    // _tmp rows are deleted in the same transaction, so they disappear only if the
                    // permanent writes succeed.
                    db.UpdateTable("select * from S04T_HOADONBAN_INFO", dataTable);
                    db.UpdateTable("select * from S04T_HOADONBAN_ITEM", dataTable2);
                    db.UpdateTable("select * from S04T_PhieuTraHangKH_INFO", dataTable3);
                    db.UpdateTable("select * from S04T_PhieuTraHangKH_ITEM", dataTable4);
                    db.ExecNonQuery("delete S04T_HOADONBAN_ITEM_tmp where ID1=@ID1", new object[]
                    {
                    "@ID1",
                    SqlDbType.NVarChar,
                    txtID1.Text
                    });
                    db.ExecNonQuery("delete S04T_HOADONBAN_INFO_tmp where ID1=@ID1", new object[]
                    {
                    "@ID1",
                    SqlDbType.NVarChar,
                    txtID1.Text
                    });
                    db.ExecNonQuery("delete S04T_PhieuTraHangKH_ITEM_tmp where ID1=@ID1", new object[]
                    {
                    "@ID1",
                    SqlDbType.NVarChar,
                    txtID1.Text
                    });
                    db.ExecNonQuery("delete S04T_PhieuTraHangKH_INFO_tmp where ID1=@ID1", new object[]
                    {
                    "@ID1",
                    SqlDbType.NVarChar,
                    txtID1.Text
                    });
                    // Repeats the earlier condition so TangID2 runs in the same transaction, after
                    // the rows carrying the new ID2 have been written.
                    if (dataTable2.Rows.Count == 0 && Operators.ConditionalCompareObjectEqual(dataTable.Rows[0]["TrangThai"], 1, false)) TangID2(db);
                }, delegate (Exception ex)
                {
                    saved = false;
                    Msg.SaveError(ex);
                }, null);
                // On failure the bound tables and grids keep the user's data, so the save can be
                // retried.
                if (!saved) return;
                // Clearing the tables and rebinding both grids empties the screen. A fresh blank
                // drInfo is added because the code above reads dtInfo.Rows[0].
                dtInfo.Rows.Clear();
                dtItem.Rows.Clear();
                dtReturnInfo.Rows.Clear();
                dtReturnItem.Rows.Clear();
                gItem.DataSource = dtItem;
                FormatGrid_Item();
                gReturn.DataSource = dtReturnItem;
                FormatGrid_Return();
                drInfo = dtInfo.NewRow();
                dtInfo.Rows.Add(drInfo);
                RefreshDataControl();
                // Status -1 gives the table just settled the cs4 style.
                SetColorTable(iTableRow, iTableCol, -1);
                Msg.SaveOk(null);
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        /// <summary>
        /// Switches the arrival date, hour and minute inputs together.
        /// </summary>
        private void EnableTienGio(bool isEnable)
        {
            dtpNgayVao.Enabled = isEnable;
            txtGioVao.Enabled = isEnable;
            txtPhutVao.Enabled = isEnable;
        }
		
		#endregion
    }
}
