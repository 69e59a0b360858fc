/*
 * Returns goods from the open bill one unit at a time, and starts hourly room billing. A right
 * double-click on a grid line moves one unit from dtItem into dtReturnItem. Return lines are
 * merged by item code and status, and a single dtReturnInfo header is totalled from them. The
 * temporary bill is then recalculated and saved, and the form is cleared when nothing remains.
 * Small helpers read and advance the bill and goods counters. Hourly billing starts either from a
 * booking chosen in the booking form, through its callback, or directly; both paths stamp the
 * entry time, recalculate and save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using AD = TalriRo;

using Bill_Modules.Bill_BanHang;
using static TalriRo.Fields;

namespace S04_BanHang
{
	partial class S04F_HoaDonBanKS
	{
		/// <summary>
		/// Takes one unit of the clicked line off the bill, records it as a returned line according
		/// to the line's TrangThai, then recalculates, saves the temporary bill and puts the grid
		/// cursor back on the same row.
		/// </summary>
		private void gItem_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Needs the right button and a data row, since grid row 0 is the header. It also needs
			// an item code other than TienGio or TienGio2, compared case-insensitively, so those
			// lines can never be returned here.
			if (e.Button == MouseButtons.Right && gItem.Row > 0 && Operators.CompareString(gItem[gItem.Row, "MaHang"].ToString().ToLower(), "TienGio".ToLower(), false) != 0 && Operators.CompareString(gItem[gItem.Row, "MaHang"].ToString().ToLower(), "TienGio2".ToLower(), false) != 0)
			{
				string maHang = Convert.ToString(gItem[gItem.Row, "MaHang"]);
				double soLuong = Fields.ToDouble(gItem[gItem.Row, "SoLuong"], 0.0);
				double giaBan = Fields.ToDouble(gItem[gItem.Row, "GiaBan"], 0.0);
				int trangThai = Convert.ToInt32(gItem[gItem.Row, "TrangThai"]);
				// Only whole units are taken off. A quantity such as 0.5 goes to the warning in
				// the else branch instead.
				if (soLuong >= 1.0)
				{
					if (trangThai == 0)
					{
						// For status 0 the returned unit is recorded only when GhiNhanTraMon is 1;
						// otherwise the unit is simply removed from the bill below.
						if (BillThamSo.GhiNhanTraMon == 1)
						{
							// Apostrophes are doubled so the code is a valid filter literal, e.g.
							// A'B becomes 'A''B'. The filter also matches on status and on Field1
							// = 1, the marker set on lines created by this handler.
							DataRow[] foundRows = dtReturnItem.Select("MaHang = '" + maHang.Replace("'", "''") + "' and TrangThai = 0 and Field1 = 1");
							if (foundRows.Length == 0)
							{
								// A new return line holds one unit at the sale price, with no
								// discount, store KBH, status copied from the sold line and the
								// current time in Field2.
								drReturnItem = dtReturnItem.NewRow();
								dtReturnItem.Rows.Add(drReturnItem);
								drReturnItem["ID1"] = ID1;
								drReturnItem["MaHang"] = maHang;
								drReturnItem["SoLuong"] = 1;
								drReturnItem["GiaBan"] = giaBan;
								drReturnItem["GiaVon"] = 0;
								drReturnItem["GiaTruoc"] = 0;
								drReturnItem["KhuyenMai"] = 0;
								drReturnItem["TienHang"] = Operators.MultiplyObject(drReturnItem["SoLuong"], drReturnItem["GiaBan"]);
								drReturnItem["CK"] = 0;
								drReturnItem["TienCK"] = 0;
								drReturnItem["CK2"] = 0;
								drReturnItem["TienCK2"] = 0;
								drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
								drReturnItem["MaKho"] = "KBH";
								drReturnItem["Huy"] = 0;
								drReturnItem["TrangThai"] = trangThai;
								drReturnItem["Field1"] = 1;
								drReturnItem["Field2"] = DateTime.Now;
							}
							else if (foundRows.Length != 0)
							{
								// Adds one unit to the existing return line and reprices it, e.g.
								// SoLuong 2 at GiaBan 30000 becomes 3, giving TienHang and
								// ThanhTien of 90000.
								RowReturnItem = dtReturnItem.Rows.IndexOf(foundRows[0]);
								dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], 1);
								dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
								dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
							}
							// The return header holds exactly one row. On the first return it is
							// created from the bill's IDs, dates, staff, customer, tax rate, area
							// and table. Afterwards only the totals and location are refreshed.
							// TienHang and TongTien are the sum over all return lines, whatever
							// their status.
							if (dtReturnInfo.Rows.Count == 0)
							{
								drReturnInfo = dtReturnInfo.NewRow();
								dtReturnInfo.Rows.Add(drReturnInfo);
								drReturnInfo["ID1"] = ID1;
								drReturnInfo["ID2"] = ID2;
								drReturnInfo["NgayLap"] = dtpNgayLap.Value;
								drReturnInfo["NgayHT"] = dtpNgayHT.Value;
								drReturnInfo["MaNVLap"] = BillBanHang.strNVDangNhap;
								drReturnInfo["NVPVu"] = cboNVPVu.aaValueCode;
								drReturnInfo["NVchonMon"] = cboNVChonMon.aaValueCode;
								drReturnInfo["MaKH"] = cboMaKH.aaValueCode;
								drReturnInfo["ThueSuat"] = GetThueSuat();
								drReturnInfo["ChiPhi"] = 0;
								drReturnInfo["SiLe"] = 1;
								drReturnInfo["TienHang"] = dtReturnItem.Sum_Col("TienHang");
								drReturnInfo["CK"] = 0;
								drReturnInfo["TienCK"] = 0;
								drReturnInfo["TienThue"] = 0;
								drReturnInfo["PhiPhucVu"] = 0;
								drReturnInfo["TienPhiPhucVu"] = 0;
								drReturnInfo["TamUng"] = 0;
								drReturnInfo["TongTien"] = dtReturnItem.Sum_Col("TienHang");
								drReturnInfo["Huy"] = 0;
								drReturnInfo["MaKV"] = txtMaKV.Text;
								drReturnInfo["MaBan"] = txtMaBan.Text;
							}
							else
							{
								dtReturnInfo.Rows[0]["TienHang"] = dtReturnItem.Sum_Col("TienHang");
								dtReturnInfo.Rows[0]["TongTien"] = dtReturnItem.Sum_Col("TienHang");
								dtReturnInfo.Rows[0]["MaKV"] = txtMaKV.Text;
								dtReturnInfo.Rows[0]["MaBan"] = txtMaBan.Text;
							}
						}
						// The grid row is one ahead of the table index because grid row 0 is the
						// header.
						RowItem = gItem.Row - 1;
						// Example: SoLuong 3, GiaBan 50000, CK 10 with STCK false becomes SoLuong
						// 2, TienHang 100000, TienCK 10000, ThanhTien 90000.
						dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) - 1;
						dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
						// With STCK false, the percentage CK is kept and TienCK is recomputed from
						// it. Otherwise the amount TienCK is kept and the percentage is derived
						// from it.
						if (Operators.ConditionalCompareObjectEqual(dtItem.Rows[RowItem]["STCK"], false, false))
						{
							dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["CK"]), 100);
						}
						else
						{
							dtItem.Rows[RowItem]["CK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienCK"], 100), dtItem.Rows[RowItem]["TienHang"]);
						}
						dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);
						// A line whose quantity reaches zero is deleted from the bill.
						if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false))
						{
							dtItem.Rows[RowItem].Delete();
						}
					}
					else if (trangThai == 1)
					{
						// Status 1 records the return without consulting GhiNhanTraMon; the rest
						// matches the status 0 path.
						DataRow[] foundRows2 = dtReturnItem.Select("MaHang = '" + maHang.Replace("'", "''") + "' and TrangThai = 1 and Field1 = 1");
						if (foundRows2.Length == 0)
						{
							drReturnItem = dtReturnItem.NewRow();
							dtReturnItem.Rows.Add(drReturnItem);
							drReturnItem["ID1"] = ID1;
							drReturnItem["MaHang"] = maHang;
							drReturnItem["SoLuong"] = 1;
							drReturnItem["GiaBan"] = giaBan;
							drReturnItem["GiaVon"] = 0;
							drReturnItem["GiaTruoc"] = 0;
							drReturnItem["KhuyenMai"] = 0;
							drReturnItem["TienHang"] = Operators.MultiplyObject(drReturnItem["SoLuong"], drReturnItem["GiaBan"]);
							drReturnItem["CK"] = 0;
							drReturnItem["TienCK"] = 0;
							drReturnItem["CK2"] = 0;
							drReturnItem["TienCK2"] = 0;
							drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
							drReturnItem["MaKho"] = "KBH";
							drReturnItem["Huy"] = 0;
							drReturnItem["TrangThai"] = trangThai;
							drReturnItem["Field1"] = 1;
							drReturnItem["Field2"] = DateTime.Now;
						}
						else if (foundRows2.Length != 0)
						{
							RowReturnItem = dtReturnItem.Rows.IndexOf(foundRows2[0]);
							dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], 1);
							dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
							dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
						}
						if (dtReturnInfo.Rows.Count == 0)
						{
							drReturnInfo = dtReturnInfo.NewRow();
							dtReturnInfo.Rows.Add(drReturnInfo);
							drReturnInfo["ID1"] = ID1;
							drReturnInfo["ID2"] = ID2;
							drReturnInfo["NgayLap"] = dtpNgayLap.Value;
							drReturnInfo["NgayHT"] = dtpNgayHT.Value;
							drReturnInfo["MaNVLap"] = BillBanHang.strNVDangNhap;
							drReturnInfo["NVPVu"] = cboNVPVu.aaValueCode;
							drReturnInfo["NVchonMon"] = cboNVChonMon.aaValueCode;
							drReturnInfo["MaKH"] = cboMaKH.aaValueCode;
							drReturnInfo["ThueSuat"] = GetThueSuat();
							drReturnInfo["ChiPhi"] = 0;
							drReturnInfo["SiLe"] = 1;
							drReturnInfo["TienHang"] = dtReturnItem.Sum_Col("TienHang");
							drReturnInfo["CK"] = 0;
							drReturnInfo["TienCK"] = 0;
							drReturnInfo["TienThue"] = 0;
							drReturnInfo["PhiPhucVu"] = 0;
							drReturnInfo["TienPhiPhucVu"] = 0;
							drReturnInfo["TamUng"] = 0;
							drReturnInfo["TongTien"] = dtReturnItem.Sum_Col("TienHang");
							drReturnInfo["Huy"] = 0;
							drReturnInfo["MaKV"] = txtMaKV.Text;
							drReturnInfo["MaBan"] = txtMaBan.Text;
						}
						else
						{
							dtReturnInfo.Rows[0]["TienHang"] = dtReturnItem.Sum_Col("TienHang");
							dtReturnInfo.Rows[0]["TongTien"] = dtReturnItem.Sum_Col("TienHang");
							dtReturnInfo.Rows[0]["MaKV"] = txtMaKV.Text;
							dtReturnInfo.Rows[0]["MaBan"] = txtMaBan.Text;
						}
						RowItem = gItem.Row - 1;
						dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) - 1;
						dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
						if (Operators.ConditionalCompareObjectEqual(dtItem.Rows[RowItem]["STCK"], false, false))
						{
							dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["CK"]), 100);
						}
						else
						{
							dtItem.Rows[RowItem]["CK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienCK"], 100), dtItem.Rows[RowItem]["TienHang"]);
						}
						dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);
						if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false))
						{
							dtItem.Rows[RowItem].Delete();
						}
					}
					else if (trangThai == 2)
					{
						// Status 2 needs btnChoTraMon to be enabled. Otherwise the user is warned
						// and the handler returns before any table is touched.
						if (!btnChoTraMon.Enabled)
						{
							Msg.Warning("User đăng nhập không đủ quyền để trả hàng.", null);
							return;
						}
						DataRow[] foundRows3 = dtReturnItem.Select("MaHang = '" + maHang.Replace("'", "''") + "' and TrangThai = 2 and Field1 = 1");
						if (foundRows3.Length == 0)
						{
							drReturnItem = dtReturnItem.NewRow();
							dtReturnItem.Rows.Add(drReturnItem);
							drReturnItem["ID1"] = ID1;
							drReturnItem["MaHang"] = maHang;
							drReturnItem["SoLuong"] = 1;
							drReturnItem["GiaBan"] = giaBan;
							drReturnItem["GiaVon"] = 0;
							drReturnItem["GiaTruoc"] = 0;
							drReturnItem["KhuyenMai"] = 0;
							drReturnItem["TienHang"] = Operators.MultiplyObject(drReturnItem["SoLuong"], drReturnItem["GiaBan"]);
							drReturnItem["CK"] = 0;
							drReturnItem["TienCK"] = 0;
							drReturnItem["CK2"] = 0;
							drReturnItem["TienCK2"] = 0;
							drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
							drReturnItem["MaKho"] = "KBH";
							drReturnItem["Huy"] = 0;
							drReturnItem["TrangThai"] = trangThai;
							drReturnItem["Field1"] = 1;
							drReturnItem["Field2"] = DateTime.Now;
						}
						else if (foundRows3.Length != 0)
						{
							RowReturnItem = dtReturnItem.Rows.IndexOf(foundRows3[0]);
							dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], 1);
							dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
							dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
						}
						if (dtReturnInfo.Rows.Count == 0)
						{
							drReturnInfo = dtReturnInfo.NewRow();
							dtReturnInfo.Rows.Add(drReturnInfo);
							drReturnInfo["ID1"] = ID1;
							drReturnInfo["ID2"] = ID2;
							drReturnInfo["NgayLap"] = dtpNgayLap.Value;
							drReturnInfo["NgayHT"] = dtpNgayHT.Value;
							drReturnInfo["MaNVLap"] = BillBanHang.strNVDangNhap;
							drReturnInfo["NVPVu"] = cboNVPVu.aaValueCode;
							drReturnInfo["NVchonMon"] = cboNVChonMon.aaValueCode;
							drReturnInfo["MaKH"] = cboMaKH.aaValueCode;
							drReturnInfo["ThueSuat"] = GetThueSuat();
							drReturnInfo["ChiPhi"] = 0;
							drReturnInfo["SiLe"] = 1;
							drReturnInfo["TienHang"] = dtReturnItem.Sum_Col("TienHang");
							drReturnInfo["CK"] = 0;
							drReturnInfo["TienCK"] = 0;
							drReturnInfo["TienThue"] = 0;
							drReturnInfo["PhiPhucVu"] = 0;
							drReturnInfo["TienPhiPhucVu"] = 0;
							drReturnInfo["TamUng"] = 0;
							drReturnInfo["TongTien"] = dtReturnItem.Sum_Col("TienHang");
							drReturnInfo["Huy"] = 0;
							drReturnInfo["MaKV"] = txtMaKV.Text;
							drReturnInfo["MaBan"] = txtMaBan.Text;
						}
						else
						{
							dtReturnInfo.Rows[0]["TienHang"] = dtReturnItem.Sum_Col("TienHang");
							dtReturnInfo.Rows[0]["TongTien"] = dtReturnItem.Sum_Col("TienHang");
							dtReturnInfo.Rows[0]["MaKV"] = txtMaKV.Text;
							dtReturnInfo.Rows[0]["MaBan"] = txtMaBan.Text;
						}
						RowItem = gItem.Row - 1;
						dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) - 1;
						dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
						if (Operators.ConditionalCompareObjectEqual(dtItem.Rows[RowItem]["STCK"], false, false))
						{
							dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["CK"]), 100);
						}
						else
						{
							dtItem.Rows[RowItem]["CK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienCK"], 100), dtItem.Rows[RowItem]["TienHang"]);
						}
						dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);
						if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false))
						{
							dtItem.Rows[RowItem].Delete();
						}
					}
					// Runs after every status branch, including statuses other than 0 to 2, which
					// change no rows. The totals are recomputed before the temporary bill is
					// saved, so the saved bill carries the new amounts.
					TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
					LuuHoaDon_Tmp(false, null);
					LuuHoaDon_Tmp_AfterSave(false);
					// The non-short-circuit & evaluates all three tests. When no sold or returned
					// lines remain and hourly billing is off, the stored bill with ID1 is deleted
					// and the form is reset.
					if (dtItem.Rows.Count == 0 & dtReturnItem.Rows.Count == 0 & !chkTinhGio.Checked)
					{
						DeleteHoaDonBan(ID1);
						dtInfo.Rows.Clear();
						dtItem.Rows.Clear();
						dtReturnInfo.Rows.Clear();
						dtReturnItem.Rows.Clear();
						// The grid is rebound and both grids reformatted once the tables have been
						// emptied.
						gItem.DataSource = dtItem;
						FormatGrid_Item();
						FormatGrid_Return();
						// A fresh empty header row gives the form controls a row to read from
						// after the reset.
						drInfo = dtInfo.NewRow();
						dtInfo.Rows.Add(drInfo);
						RefreshDataControl();
						Label6.Text = "BÀN - KHU VỰC";
						SetColorTable(iTableRow, iTableCol, -1, "", "");
					}
					// RowItem + 1 is the grid row just handled. If it is now past the end, for
					// example because the last line was deleted, the cursor moves to the last row;
					// otherwise it stays on the same row.
					if (RowItem + 1 >= gItem.Rows.Count)
					{
						gItem.Row = gItem.Rows.Count - 1;
					}
					else
					{
						if (RowItem + 1 >= gItem.Rows.Count)
						{
							return;
						}
						gItem.Row = RowItem + 1;
					}
				}
				else
				{
					// Only reached with soLuong below 1, or NaN. For NaN both comparisons are
					// false, so it returns without a warning.
					if (!(soLuong < 1.0))
					{
						return;
					}
					Msg.Warning("Số lượng nhỏ hơn 1, bạn hãy trả hàng bằng công cụ trả hàng nhanh.", null);
				}
			}
		}

		/// <summary>
		/// Reads the bill's ID1 from the retail bill counter, through the given executor when one
		/// is passed.
		/// </summary>
		private void GetID1(TalriRoData.DbExecutor db = null)
		{
			ID1 = AD.ModCounter.HDBanLe.GetID1(db);
		}

		private void TangID1(TalriRoData.DbExecutor db = null)
		{
			AD.ModCounter.HDBanLe.IncreID1(db);
		}

		/// <summary>
		/// Computes the per-day bill number ID2. When the bill date is today and the current hour
		/// is below DoanhThuTinhDenNgayHomSau, the previous day's counter is used. For example,
		/// with a threshold of 6, a bill at 02:00 counts toward yesterday.
		/// </summary>
		private void GetID2(TalriRoData.DbExecutor db = null)
		{
			DateTime ngayLap = dtpNgayHT.Value;
			// Both sides are formatted as yyyyMMdd, so only the calendar dates are compared, not
			// the times.
			if (Operators.CompareString(BillBanHang.LayNgayHeThong().ToString("yyyyMMdd"), dtpNgayHT.Value.ToString("yyyyMMdd"), false) == 0 && DateTime.Now.Hour < Bill_Modules.Bill_BanHang.BillThamSo.DoanhThuTinhDenNgayHomSau)
			{
				ngayLap = ngayLap.AddDays(-1.0);
			}
			ID2 = AD.ModCounter.GetCounterNgay("HDBanLe", ngayLap, null);
		}

		private void TangID2(TalriRoData.DbExecutor db = null)
		{
			AD.ModCounter.HDBanLe.IncreID2(db);
		}

		/// <summary>
		/// Advances the HangHoa counter through the caller's executor.
		/// </summary>
		private void TangCongToHangHoa(TalriRoData.DbExecutor db)
		{
			AD.ModCounter.GhiTangCounter("HangHoa", db);
		}

		private void chkTinhGio_Click(object sender, EventArgs e)
		{
			// A stay in a room with bookings starts from the booking list, which ticks the box: check
			// in a booking or open the room for a walk-in; closing the list checks nothing in.
			if (GetDatPhong(txtMaKV.Text, txtMaBan.Text) > 0)
			{
				// The box is unchecked first, so it ends up checked only through the booking
				// callback.
				chkTinhGio.Checked = false;
				// The booking list opens in check-in mode for this area and table. It is shown
				// modally with this form as owner, and its selection is handled by
				// Frm_OnSelectDatPhong.
				var frm = new ThuNgan.FrmDatPhong { MaKhuVuc = txtMaKV.Text, MaBan = txtMaBan.Text, DatPhongMode = ThuNgan.FrmDatPhongMode.CHECK_IN };
				frm.OnSelectDatPhong += Frm_OnSelectDatPhong;
				frm.ShowDialog(this);
				return;
			}
			// Tables without bookings hand the click to OnRadClick.
			OnRadClick();
		}

		/// <summary>
		/// Starts hourly billing at the current time. The recalculated bill is saved straight away,
		/// so the entry time is kept with it.
		/// </summary>
		private void BatDauTinhGio()
		{
			chkTinhGio.Checked = true;
			// The box is disabled, so hourly billing cannot be switched off from it once started.
			chkTinhGio.Enabled = false;
			dtpNgayVao.Value = DateTime.Now;
			txtGioVao.Text = Convert.ToString(DateTime.Now.Hour);
			txtPhutVao.Text = Convert.ToString(DateTime.Now.Minute);
			// The second set of entry controls mirrors the first.
			dtpNgayVao1.Value = dtpNgayVao.Value;
			txtGioVao1.Text = txtGioVao.Text;
			txtPhutVao1.Text = txtPhutVao.Text;
			// Hour and minute are written without padding, e.g. 9:05 shows as 9:5.
			lblNgayGioVao.Text = "Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + "   " + txtGioVao.Text + ":" + txtPhutVao.Text;
			TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
			// The control values are read back into the bill before the temporary save.
			GetDataControl();
			LuuHoaDon_Tmp(false, null);
			LuuHoaDon_Tmp_AfterSave(false);
		}

		/// <summary>
		/// Handles the booking form's result. A null row means no booking was checked in: with
		/// selectDatPhong true the user is asked whether to start hourly billing; otherwise the box
		/// stays unchecked. A booking row starts billing for that booking's customer.
		/// </summary>
		private void Frm_OnSelectDatPhong(bool selectDatPhong, DataRow row)
		{
			if (row == null)
			{
				if (selectDatPhong)
				{
					if (Msg.Question("Bạn có muốn bắt đầu tính tiền giờ không?", "") == DialogResult.Yes)
					{
						BatDauTinhGio();
					}
				}
				else
				{
					chkTinhGio.Checked = false;
				}
				return;
			}
			// The booking's customer is applied through the combo's own selection handler, called
			// with null arguments.
			cboMaKH.aaValueCode = ToRowText(row, "MaKH");
			cboMaKH_aaItemSelected(null, null);
			chkTinhGio.Checked = true;
			chkTinhGio.Enabled = false;
			// The time is read once, so the date, hour and minute shown all come from the same
			// instant. Unlike BatDauTinhGio, this path does not call GetDataControl before saving.
			DateTime today = DateTime.Now;
			dtpNgayVao.Value = today;
			txtGioVao.Text = Convert.ToString(today.Hour);
			txtPhutVao.Text = Convert.ToString(today.Minute);
			dtpNgayVao1.Value = today;
			txtGioVao1.Text = today.Hour.ToString() ?? "";
			txtPhutVao1.Text = today.Minute.ToString() ?? "";
			lblNgayGioVao.Text = "Ngày giờ vào: " + today.ToString("dd/MM/yyyy") + "   " + txtGioVao.Text + ":" + txtPhutVao.Text;
			TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
			LuuHoaDon_Tmp(false, null);
			LuuHoaDon_Tmp_AfterSave(false);
		}

		private void lnkTienGio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}
	}
}
#pragma warning restore CS1591
