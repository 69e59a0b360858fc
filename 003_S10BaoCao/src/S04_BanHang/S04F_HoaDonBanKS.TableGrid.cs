/*
 * Drives a karaoke sales form in two areas. It builds and prints the payment slip. It builds a
 * report DataSet from the bill tables, a totals text block, a format-parameter table, company info
 * and the time-charge table, then either opens a preview window or prints one or more copies with
 * FastReport. It also handles the table grid (gTable): clicking a table first saves the current
 * bill, then loads the chosen table's bill or starts an empty one with default values, and can
 * start time charging. Both grids show grouped outline rows that toggle on click, and clicking a
 * dish row lists its price in every price list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using POSReport;
using Microsoft.VisualBasic;
using MetroFramework.Forms;
using C1.Win.C1FlexGrid;
using Bill_Modules;
using Bill_BanHang = Bill_Modules.Bill_BanHang;

namespace S04_BanHang
{
    /// <summary>
    /// Form hóa đơn bán karaoke
    /// </summary>
    public partial class S04F_HoaDonBanKS : MetroForm
    {
        #region Hàm viết riêng
        /// <summary>
        /// In hóa đơn
        /// </summary>
        public bool WriteXML_PhieuThanhToan(bool EditPhieu = false)
        {

            // Becomes true only after the print loop finishes. The preview path and the case with
            // nothing to print both return false. Exceptions are not caught here; they reach the
            // caller after the finally block restores the cursor.
            bool bRet = false;
            try
            {
                DataSet dsReport = new DataSet();
                this.Cursor = Cursors.WaitCursor;
                string _printer = BillBanHang.GetPrinter_Area(txtMaKV.Text);
                // The header table (flags 0,0) and the item table (flags 1,1) for bill ID1 and lg.
                // Both keep the table names Getdata_Report gives them, and the report binds by
                // those names.
                DataTable _dtSales = BillBanHang.Getdata_Report(ID1, lg, 0, 0);
                DataTable _dtSalesItem = BillBanHang.Getdata_Report(ID1, lg, 1, 1);
                // The time-charge table that goes into the report is dtTinhGio1, read further
                // down. This table is only handed to LaydtTinhTienGio.
                DataTable _dtTienGio = this.GetData_TienGio(ID1, lg, 1);
                // Nothing is printed unless the bill has item rows or time charging is switched
                // on.
                if (_dtSalesItem.Rows.Count != 0 || Bill_BanHang.BillThamSo.isTinhTienGio != 0)
                {
                    // Adds a blank header row so the Rows[0] reads below cannot go out of range.
                    // Its DBNull amounts are turned into 0 by the IIf guards.
                    if (_dtSales.Rows.Count == 0)
                    {
                        DataRow _drAddNew = _dtSales.NewRow();
                        _dtSales.Rows.Add(_drAddNew);
                    }
                    // Added without a type, so both are string columns that hold the finished
                    // text.
                    _dtSales.Columns.Add("TongCong");
                    _dtSales.Columns.Add("TienBangChu");


                    double _TotalAmount = Fields.ToDouble(Interaction.IIf(Information.IsDBNull(_dtSales.Rows[0]["TotalAmount"]), 0, _dtSales.Rows[0]["TotalAmount"]), 0);
                    // Each totals line is a label, a space, the amount in "#,##0" format and a
                    // "\r\n". For example, 1250000 becomes "1,250,000" under a culture that groups
                    // with commas.
                    string _TongCong = Bill_BanHang.BillThamSo.strThanhTien + " " + Strings.Format(_TotalAmount, "#,##0") + "\r\n";
                    // The service fee, discount and VAT lines are each written only when that
                    // amount is non-zero.
                    if (Fields.ToDouble(Interaction.IIf(Information.IsDBNull(_dtSales.Rows[0]["CostAmount"]), 0, _dtSales.Rows[0]["CostAmount"]), 0) != 0)
                        _TongCong = _TongCong + Bill_BanHang.BillThamSo.strPhiPhucVu + " " + Strings.Format(_dtSales.Rows[0]["CostAmount"], "#,##0") + "\r\n";
                    if (Fields.ToDouble(Interaction.IIf(Information.IsDBNull(_dtSales.Rows[0]["DiscAmount"]), 0, _dtSales.Rows[0]["DiscAmount"]), 0) != 0)
                        _TongCong = _TongCong + Bill_BanHang.BillThamSo.strGiamGia + " " + Strings.Format(_dtSales.Rows[0]["DiscAmount"], "#,##0") + "\r\n";
                    if (Fields.ToDouble(Interaction.IIf(Information.IsDBNull(_dtSales.Rows[0]["VATAmount"]), 0, _dtSales.Rows[0]["VATAmount"]), 0) != 0)
                        _TongCong = _TongCong + Bill_BanHang.BillThamSo.strThue + " " + Strings.Format(_dtSales.Rows[0]["VATAmount"], "#,##0") + "\r\n";
                    // The amount-payable line (TotalPayment) appears only when at least one of the
                    // fee, discount or VAT lines was written.
                    if (Fields.ToDouble(Interaction.IIf(Information.IsDBNull(_dtSales.Rows[0]["CostAmount"]), 0, _dtSales.Rows[0]["CostAmount"]), 0) != 0
                        || Fields.ToDouble(Interaction.IIf(Information.IsDBNull(_dtSales.Rows[0]["DiscAmount"]), 0, _dtSales.Rows[0]["DiscAmount"]), 0) != 0
                        || Fields.ToDouble(Interaction.IIf(Information.IsDBNull(_dtSales.Rows[0]["VATAmount"]), 0, _dtSales.Rows[0]["VATAmount"]), 0) != 0)
                        _TongCong = _TongCong + Bill_BanHang.BillThamSo.strTongTienPhaiTra + " " + Strings.Format(_dtSales.Rows[0]["TotalPayment"], "#,##0") + "\r\n";
                    // Deposit and remaining-balance lines are written only when GhiNhanCongNo is
                    // 1.
                    if (Bill_BanHang.BillThamSo.GhiNhanCongNo == 1)
                    {
                        // This branch needs Field4 to be non-zero and greater than TotalPayment.
                        // Here the deposit shown is Field4 and the remainder is TotalPayment minus
                        // Field4.
                        if (Fields.ToDouble(_dtSales.Rows[0]["Field4"], 0) != 0 && Fields.ToDouble(_dtSales.Rows[0]["Field4"], 0) - Fields.ToDouble(_dtSales.Rows[0]["TotalPayment"], 0) > 0)
                        {
                            _TongCong = _TongCong + Bill_BanHang.BillThamSo.strDatCoc + " " + Strings.Format(Fields.ToDouble(_dtSales.Rows[0]["Field4"], 0), "#,##0") + "\r\n";
                            double _ConLai = Fields.ToDouble(_dtSales.Rows[0]["TotalPayment"], 0) - Fields.ToDouble(_dtSales.Rows[0]["Field4"], 0);
                            _TongCong = _TongCong + Bill_BanHang.BillThamSo.strConLai + " " + Strings.Format(_ConLai, "#,##0") + "\r\n";
                        }
                        else
                        {
                            // Otherwise the on-screen txtField4 decides. When it is non-zero, the
                            // deposit comes from the PaidAmount column and the remainder is
                            // TotalPayment minus PaidAmount.
                            if (Fields.ToDouble(txtField4.Text, 0) != 0)
                            {
                                _TongCong = _TongCong + Bill_BanHang.BillThamSo.strDatCoc + " " + Strings.Format(_dtSales.Rows[0]["PaidAmount"], "#,##0") + "\r\n";
                                double _ConLai = Fields.ToDouble(_dtSales.Rows[0]["TotalPayment"], 0) - Fields.ToDouble(_dtSales.Rows[0]["PaidAmount"], 0);
                                _TongCong = _TongCong + Bill_BanHang.BillThamSo.strConLai + " " + Strings.Format(_ConLai, "#,##0") + "\r\n";
                            }
                        }
                    }
                    // Cuts the final character, the "\n" of the last line break. The text always
                    // holds at least the first line, so the length is never zero here.
                    _dtSales.Rows[0]["TongCong"] = _TongCong.Substring(0, _TongCong.Length - 1);
                    // The amount in words comes from the form's txtTongTien text, not from the
                    // dataset.
                    _dtSales.Rows[0]["TienBangChu"] = PrineVo.DataUtil.TranslateToText(txtTongTien.Text);
                    // A single-row parameter table, named "ThamSo" so the report layout can find
                    // the date and number formats by name.
                    DataTable _ThamSo = new DataTable();
                    _ThamSo.Columns.Add("FormatDate");
                    _ThamSo.Columns.Add("FormatNumReport");
                    DataRow _dr1 = _ThamSo.NewRow();
                    _dr1["FormatDate"] = PrineVo.ThamSoHeThong.FormatDate;
                    _dr1["FormatNumReport"] = PrineVo.ThamSoHeThong.FormatNumReport;
                    _ThamSo.Rows.Add(_dr1);
                    _ThamSo.TableName = "ThamSo";

                    LaydtTinhTienGio(_dtTienGio);
                    DataTable _dtInfo = PrineVo.DbFuncs.GetCompanyInfo();
                    // Renamed because the report layout binds to the company data under the name
                    // "Table3".
                    _dtInfo.TableName = "Table3";

                    dsReport.Tables.Add(_dtSales);
                    dsReport.Tables.Add(_dtSalesItem);
                    dsReport.Tables.Add(_dtInfo);
                    dsReport.Tables.Add(_ThamSo);
                    DataTable _dtKhach = new DataTable();
                    if (dtTinhGio1 != null)
                    {
                        // Copies dtTinhGio1 so that renaming it "TienGio" and attaching it to
                        // dsReport leave the form's own table untouched.
                        DataTable _dtTienGio2 = dtTinhGio1.Copy();
                        _dtTienGio2.TableName = "TienGio";
                        dsReport.Tables.Add(_dtTienGio2);
                    }
                    // In preview mode the "S04F_HoaDonBan" layout opens in a non-modal window and
                    // the method returns false.
                    if (EditPhieu)
                    {
                        frmReport frm = new frmReport(dsReport, "S04F_HoaDonBan", "", "");
                        frm.Meta.HasCompany = false;
                        frm.Show();

                    }
                    else
                    {
                        FastReport.Report rpt = new FastReport.Report();
                        // Prints SoLanInPhieu copies. On each pass the layout file is reloaded and
                        // the data registered again. With a count of 0 or less nothing prints, yet
                        // the method still returns true.
                        for (int i = 1; i <= Bill_BanHang.BillThamSo.SoLanInPhieu; i++)
                        {

                            string report_file = ReportUtils.GetReportFile(Bill_BanHang.BillThamSo.PhieuTTMacDinh);
                            rpt.Load(report_file);
                            rpt.RegisterData(dsReport);
                            for (int j = 0; j <= dsReport.Tables.Count - 1; j = j + 1)
                            {
                                // Turns on the data source of every table in dsReport, by table
                                // name, so the layout can use them.
                                rpt.GetDataSource(dsReport.Tables[j].TableName).Enabled = true;
                            }
                            // An empty area printer keeps the printer setting already held in the
                            // report.
                            if (_printer != "")
                                rpt.PrintSettings.Printer = _printer;
                            // Prints straight away, with no printer dialog.
                            rpt.PrintSettings.ShowDialog = false;
                            rpt.Print();//Thực hiên lệnh in

                        }

                        this.Cursor = Cursors.Default;
                        bRet = true;
                    }
                }

            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return bRet;
        }

        #endregion

        private void gTable_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            // Groups the rows into outline nodes with no aggregate: level 0, grouped on column 2,
            // total column 8, and each node caption is the group value. Tree.Show(1) then sets the
            // outline display level.
            gTable.Subtotal(AggregateEnum.None, 0, 2,8, "{0}");
            gTable.Tree.Show(1);
        }

        private void gTable_Click(object sender, EventArgs e)
        {
        }

        private void gTable_MouseClick(object sender, MouseEventArgs e)
        {
            // Row is negative when nothing is selected.
            if (gTable.Row < 0) return;
            Row _row = gTable.Rows[gTable.Row];
            if (!(_row.IsNode)) return;
            // Clicking a group node toggles it between expanded and collapsed. Data rows are
            // ignored.
            if (!(_row.Node.Expanded)) _row.Node.Expanded = true; else _row.Node.Expanded = false;
        }

        private void gTable_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag is true only while SelectTable runs and is cleared in finally even if
                // it throws. Errors are logged and not shown.
                isSelectTable = true;
                SelectTable();
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.LogError(ex);
            }
            finally
            {
                isSelectTable = false;
            }
        }

        private void SelectTable()
        {

            // Skips row 0 and the group rows created by Subtotal, so only real table rows are
            // handled.
            if (gTable.Row > 0 && !gTable.Rows[gTable.Row].IsNode)//để dòng nhóm click chuột không bị lỗi 
            {
                // Before switching tables, saves the bill on screen if it has an ID, a header row
                // and at least one item, return item or time charge. The after-save step runs only
                // when the save reports success.
                if (bReloadCT == false && !string.IsNullOrEmpty(ID1) && dtInfo.Rows.Count > 0 && (dtItem.Rows.Count > 0 || dtReturnItem.Rows.Count > 0 || chkTinhGio.Checked))
                {
                    bool Sua = LuuHoaDon_Tmp(false, null);
                    if (Sua)
                    {
                        LuuHoaDon_Tmp_AfterSave(false);
                    }
                }



                // An empty cell loads no bill, but the control reset from the chkTinhGio check
                // onward still runs.
                if (gTable[gTable.Row, gTable.Col].ToString() != string.Empty)
                {
                    lblGioVao.Text = "Giờ vào: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                    iTableCol = gTable.Col;
                    iTableRow = gTable.Row;
                    // Area code comes from the row's MaKV column and the table code from the
                    // clicked cell, so each grid cell holds one table code.
                    string _MaKV = Convert.ToString(gTable[gTable.Row, "MaKV"]);
                    string _MaBan = Convert.ToString(gTable[gTable.Row, gTable.Col]);
                    // Refills the header, item, return-header and return-item tables for the
                    // chosen table, passed by ref.
                    GetData(_MaKV, _MaBan, ref dtInfo, ref dtItem, ref dtReturnInfo, ref dtReturnItem);
                    // Status 2 in txtTrangThai is treated as datHang. It turns off general editing
                    // through SetEnableControl(!datHang).
                    bool datHang = Fields.ToDouble(txtTrangThai.Text, 0) == 2;
                    // Xem hóa đơn bán
                    if (dtInfo.Rows.Count == 0)//Chọn bàn trống Mode thêm ->làm rỗng thông tin hóa đơn bán.
                    {
                        // An empty table, with no header row, starts a new bill in Insert mode and
                        // loads the default minutes, discount, payment type, service fee and tax
                        // rate.
                        Mode = Status_Form.Insert;
                        RefreshDataControl();
                        GetID1(null);
                        GetID2(null);
                        txtMaKV.Text = Convert.ToString(gTable[gTable.Row, "MaKV"]);
                        txtMaBan.Text =Convert.ToString( gTable[gTable.Row, gTable.Col]);
                        txtAreaName.Text = Convert.ToString(gTable[gTable.Row, "TenKV"]);
                        txtCK.Enabled = true;
                        txtTienCK.Enabled = true;
                        cboThueSuat.Enabled = true;
                        txtTamUng.Enabled = true;
                        txtPhiPhucVu.Enabled = true;
                        txtTienPhiPhucVu.Enabled = true;
                        SetEnableControl(!datHang, this);
                        txtTienTraLai.Text = "0";



                        this.txtField2.Text = Convert.ToString(Bill_BanHang.BillThamSo.GiaTrimacDinhPhutThem);
                        this.txtCK.Text = Convert.ToString(Bill_BanHang.BillThamSo.GiaTriMacDinhCK);
                        cboLoaiThanhToan.aaValueCode = Convert.ToString(Bill_BanHang.BillThamSo.GiaTriMacDinhLoaiTT);
                        this.txtPhiPhucVu.Text = Convert.ToString(Bill_BanHang.BillThamSo.GiaTriMacDinhPhiPhucVu);
                        this.cboThueSuat.SelectedValue = Bill_BanHang.BillThamSo.GiaTriMacDinhThueSuat;
                        // Leaves dtInfo with exactly one blank row, held in drInfo, and empties
                        // the item and return tables.
                        dtInfo.Rows.Clear();
                        drInfo = dtInfo.NewRow();
                        dtInfo.Rows.Add(drInfo);
                        dtItem.Rows.Clear();

                        dtReturnInfo.Rows.Clear();
                        dtReturnItem.Rows.Clear();
                        // Single quotes are doubled for the Select filter, so a code like A'1
                        // becomes A''1.
                        DataRow[] dr= dtKhuVucKaraoke.Select("MaKV = '" + txtMaKV.Text.Replace("'", "''") + "' and MaBan = '"+txtMaBan.Text.Replace("'", "''")+"'");
                        // The non-short-circuit & evaluates all three tests. The prompt appears
                        // only when both settings are 1 and the table exists in dtKhuVucKaraoke.
                        if (Bill_BanHang.BillThamSo.TinhGioKhiChonBan == 1 & Bill_BanHang.BillThamSo.isTinhTienGio == 1&dr.Length!=0)
                        {
                            if(PrineVo.Views.Msg.Question("Bạn có muốn tính giờ cho bàn vừa chọn?","")==DialogResult.Yes)
                            {
                                // Sets the start to the current moment and copies it into the
                                // second set of date and time controls. It then recalculates and
                                // saves at once, so the table holds a bill from this point.
                                chkTinhGio.Checked = true;
                                chkTinhGio.Enabled = false;
                                this.dtpNgayVao.Value = DateTime.Now;
                                this.txtGioVao.Text = Convert.ToString(DateTime.Now.Hour);
                                this.txtPhutVao.Text = Convert.ToString(DateTime.Now.Minute);
                                     this.dtpNgayVao1.Value = this.dtpNgayVao.Value;
                                    this.txtGioVao1.Text = this.txtGioVao.Text;
                                    this.txtPhutVao1.Text = this.txtPhutVao.Text;

                                    lblNgayGioVao.Text =   "Ngày giờ vào: " + Strings.Format(this.dtpNgayVao.Value, "dd/MM/yyyy") + "   " + this.txtGioVao.Text + ":" + this.txtPhutVao.Text;
                            TinhTien((chkSTTien.Checked), (chkSTTienPVu.Checked));
                            GetDataControl();
                            LuuHoaDon_Tmp(false, null);
                            LuuHoaDon_Tmp_AfterSave(false);
                                
                                
                            }
                            else
                            {
                                chkTinhGio.Checked = false;
                            }
                        }
                        // Repaints the chosen table's cell with status -1 while it is in Insert
                        // mode.
                        SetColorTable(gTable.Row, gTable.Col, -1, "", "");// gán lại màu bàn bên khu vực bàn vì đang ở Mode thêm  
                    }
                    else if(dtInfo.Rows.Count==1)
                    {
                        // An existing bill, with exactly one header row, is shown in View mode.
                        Mode = Status_Form.View;
                        txtAreaName.Text = Convert.ToString(gTable[gTable.Row, "TenKV"]);
                        SetDataControl();
                        // A bill with no stored payment type gets the default one.
                        if((cboLoaiThanhToan.aaValueCode??"")=="")
                        {
                            cboLoaiThanhToan.aaValueCode = Convert.ToString(Bill_BanHang.BillThamSo.GiaTriMacDinhLoaiTT);    
                        }

                        txtTienTraLai.Text = "0";
                        // Field3 of the header row is shown as the entry time.
                        lblGioVao.Text = "Giờ vào: " + Strings.Format(drInfo["Field3"], "dd/MM/yyyy HH:mm");
                        dtpNgayVao1.Value = Fields.ToDateTime(drInfo["NgayVao"]);
                        txtGioVao1.Text = Fields.ToText(drInfo["GioVao"], "");
                        txtPhutVao1.Text = Fields.ToText(drInfo["PhutVao"], "");
                        SetColorTable(iTableRow, iTableCol, GetTrangThaiBan(), "", "");
                        // On a datHang bill, the fee and discount boxes are editable only when
                        // LnkSuaCKSauKhiInHD is enabled.
                        if(datHang)
                        {
                            txtPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                            txtTienPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                            txtCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                            txtTienCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                        }
                        else
                        {
                            txtPhiPhucVu.Enabled = true;
                            txtTienPhiPhucVu.Enabled = true;
                            txtCK.Enabled = true;
                            txtTienCK.Enabled = true;
                        }
                        if (Bill_BanHang.BillThamSo.isTinhTienGio == 1)
                        {
                            lblNgayGioVao.Text = "Ngày giờ vào: " + this.dtpNgayVao.Value.ToString("dd/MM/yyyy") + " " + this.txtGioVao.Text + ":" + this.txtPhutVao.Text;
                            chkTinhGio.Enabled = false;
                            SetEnableControl(!datHang, this);
                        }

                    }
                    // Redraw is off while rebinding and reformatting, so the grid repaints once at
                    // the end.
                    gItem.Redraw = false;
                    gItem.DataSource = dtItem;
                    FormatGrid_Item();
                    FormatGrid_Return();
                    gItem.Redraw = true;
                    cboMaNVLap.Enabled = false;
                    Label6.Text = txtMaBan.Text + " - " + txtAreaName.Text;
                }
                // Together with the check below, this leaves chkTinhGio enabled only while it is
                // unchecked.
                if (chkTinhGio.Checked)
                {
                    chkTinhGio.Enabled = false;
                }
               
                // Time-entry editing follows LnkChoSuaNgayVaoTienGio, except that status 2 always
                // locks it.
                if (Fields.ToDouble(txtTrangThai.Text, 0) != 2)
                {
                    EnableTienGio(LnkChoSuaNgayVaoTienGio.Enabled);
                }
                else
                {
                    EnableTienGio(false);
                }
                if (!chkTinhGio.Checked)
                {
                    chkTinhGio.Enabled = true;
                }
                // Calls the change handler directly, with null arguments, to recompute the change
                // due for the loaded bill.
                txtTienKhachDua_aaTextChanged(null, null);
                // Clears the dish lookup, focuses it and resets the quantity to 1, ready for the
                // next item.
                txtDishID.aaValueCode = "";
                txtDishID.aaText = "";
                txtDishID.Focus();
                txtQty.Text = "1";
                LoadLoaiThue();
            }
        }

        private void gDish_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            // Same grouping as the table grid: group rows built on column 2, no aggregate,
            // captioned with the group value.
            gDish.Subtotal(AggregateEnum.None, 0, 2,8, "{0}");
            gDish.Tree.Show(1);

        }

        private void gDish_Click(object sender, EventArgs e)
        {
            // Ignores clicks with no selection and clicks on group rows.
            if (gDish.Row < 0 || gDish.Row > 0 & gDish.Rows[gDish.Row].IsNode || gDish.Rows[gDish.Row].IsNode)
                return;
            DataRow[] _r = dtListPrice.Select("MaHang = '" + Convert.ToString(gDish[gDish.Row, "MaHang"]).Replace("'", "''") + "'");
            if (_r.Length == 0) return;
            // Builds "code - name, " and then "price-list name: price, " for each price list. The
            // price column in dtListPrice is named by that list's MaBG, and an empty cell shows as
            // "0".
            string _Gia = Convert.ToString(_r[0]["MaHang"] + " - " + _r[0]["TenHang"] + ", ");
            for (int i = 0; i <= dtPriceCol.Rows.Count - 1; i = i + 1)
            {
                string _srGia;
                if (_r[0]["" + dtPriceCol.Rows[i]["MaBG"] + ""].ToString().Length == 0)
                    _srGia = "0";
                else
                    _srGia = Strings.Format(_r[0]["" + dtPriceCol.Rows[i]["MaBG"] + ""], "#,##0");
                _Gia = Convert.ToString(_Gia + dtPriceCol.Rows[i]["TenBG_V"] + ": " + _srGia + ", ");
            }
            // Trims the trailing ", ". For example, two lists give "A01 - Name, List1: 20,000,
            // List2: 0".
            lblGia.Text = _Gia.Substring(0, _Gia.Length - 2);
        }

        private void gDish_MouseClick(object sender, MouseEventArgs e)
        {
            if (gDish.Row < 0) return;
            Row _row = gDish.Rows[gDish.Row];
            if (!(_row.IsNode)) return;
            if (!(_row.Node.Expanded)) _row.Node.Expanded = true; else _row.Node.Expanded = false;
        }



    }
}
