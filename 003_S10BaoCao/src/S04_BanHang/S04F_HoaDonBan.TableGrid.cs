/*
 * Builds report data for the bill whose id is in txtID1 and prints it with FastReport, or opens a
 * designer or preview when EditPhieu is true, and handles the events of the gTable and gDish
 * outline grids. WriteXML_PhieuCheBien and WriteXML_PhieuTraMon loop over the printers from
 * BillBanHang.GetListPrinter and print one report per printer whose detail table has rows.
 * WriteXML_PhieuThanhToan prints one report to the printer of the area in txtMaKV.
 * gTable_MouseDown first saves the bill on screen, then loads the clicked cell's table into the
 * form controls and the shared tables dtInfo, dtItem, dtReturnInfo and dtReturnItem, either as a
 * new bill or for editing.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when at least one printer had detail rows, whether it was printed or opened
        /// in the designer. If a printer row has an empty MayIn or one PrinterSetting rejects, it
        /// shows a warning and the S00F_NhomHang dialog and returns false. Reports already printed
        /// for earlier printers in the loop stay printed.
        /// </summary>
        public bool WriteXML_PhieuCheBien(bool EditPhieu = false)
        {
            System.Data.DataTable dtPrinter = BillBanHang.GetListPrinter(txtID1.Text);
            bool result = false;
            // Makes txtSoLanInCheBien go up by exactly one per call, however many printers and
            // copies are printed.
            bool flag2 = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                foreach (System.Data.DataRow row in dtPrinter.Rows)
                {
                    string printer = TalriRo.Fields.ToRowText(row, "MayIn", "");
                    if (string.IsNullOrEmpty(printer) || !PrineVo.PrinterSetting.IsPrinterValid(printer))
                    {
                        PrineVo.Views.Msg.Warning("Bạn cần thiết lập máy in cho nhóm món!", null);

                        // The cursor is reset before the modal dialog opens, so the dialog does
                        // not show the wait cursor; the finally block resets it again on every
                        // other exit.
                        this.Cursor = Cursors.Default;
                        new S00_DanhMuc.S00F_NhomHang().ShowDialog();
                        return false;
                    }
                    // The header table is fetched again for each printer. Columns.Add throws if
                    // the table already has a MayIn column, so this relies on each call returning
                    // a table without one.
                    System.Data.DataTable data = BillBanHang.GetData_InCheBien(txtID1.Text, lg, 0, "");
                    data.Columns.Add("MayIn");
                    // Keeps the text after the last backslash, e.g. "\\host\P1" gives "P1"; a name
                    // with no backslash is kept whole.
                    object printTable = row["MayIn"].ToString().Split(new char[] { '\\' })[row["MayIn"].ToString().Split(new char[] { '\\' }).Length - 1];
                    // Rows[0] throws when the header query returns no rows.
                    data.Rows[0]["MayIn"] = printTable;
                    // Detail rows are filtered by the full printer name, not by the shortened one
                    // stored in MayIn above.
                    System.Data.DataTable dtPhieuCheBien = BillBanHang.GetData_InCheBien(txtID1.Text, lg, 1, printer);
                    System.Data.DataTable tab3 = PrineVo.DbFuncs.GetCompanyInfo();
                    tab3.TableName = "Company";
                    // A printer with no detail rows is skipped; it prints nothing and does not set
                    // result.
                    if (dtPhieuCheBien.Rows.Count > 0)
                    {
                        result = true;
                        System.Data.DataSet set = new System.Data.DataSet();
                        set.Tables.Add(data);
                        set.Tables.Add(dtPhieuCheBien);
                        set.Tables.Add(tab3);
                        FastReport.Report report = new FastReport.Report();
                        string sFilename = PrineVo.ReportUtils.GetReportFile("rptPhieuCheBien.frx");
                        if (EditPhieu)
                        {
                            report.Load(sFilename);
                            report.RegisterData(set);
                            int num4 = set.Tables.Count - 1;
                            for (int i = 0; i <= num4; i++)
                            {
                                // Each table is looked up by its TableName, so the .frx file must
                                // use the same names, such as "Company".
                                report.GetDataSource(set.Tables[i].TableName).Enabled = true;
                            }
                            report.Design();
                        }
                        else
                        {
                            // The number of copies comes from SoLanInCheBien; with 0 or less
                            // nothing is printed, but result is still true.
                            int num5 = Bill_Modules.Bill_BanHang.BillThamSo.SoLanInCheBien;
                            for (int j = 1; j <= num5; j++)
                            {
                                // The report file is loaded and the data registered again for
                                // every copy.
                                report.Load(sFilename);
                                report.RegisterData(set);
                                int num3 = set.Tables.Count - 1;
                                for (int k = 0; k <= num3; k++)
                                {
                                    report.GetDataSource(set.Tables[k].TableName).Enabled = true;
                                }
                                // The printer is set to the full MayIn value, and ShowDialog false
                                // prints without asking the user.
                                report.PrintSettings.Printer = row["MayIn"].ToString();
                                report.PrintSettings.ShowDialog = false;
                                report.Print();
                                if (!flag2)
                                {
                                    // Convert.ToInt32 throws on non-numeric text; the exception
                                    // leaves through the finally block with the cursor reset.
                                    txtSoLanInCheBien.Text = Convert.ToString((int)(Convert.ToInt32(txtSoLanInCheBien.Text) + 1));
                                    flag2 = true;
                                }
                            }
                        }
                    }
                }
                this.Cursor = Cursors.Default;
                return result;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike WriteXML_PhieuCheBien, this returns nothing, leaves the cursor as it is, and only
        /// catches a DBNull MayIn, not an empty one. For a DBNull MayIn, break ends the loop, so
        /// later printers get nothing, while earlier ones were already printed.
        /// </summary>
        public void WriteXML_PhieuTraMon(bool EditPhieu)
        {
            System.Data.DataTable dtPrinter = BillBanHang.GetListPrinter(this.txtID1.Text);
            // The company table is fetched once. Below, each DataSet gets a Copy of it, because a
            // DataTable can belong to only one DataSet and adding the same table to a second set
            // throws.
            System.Data.DataTable tab3 = PrineVo.DbFuncs.GetCompanyInfo();
            foreach (System.Data.DataRow row in dtPrinter.Rows)
            {
                System.Data.DataTable data = new System.Data.DataTable();
                System.Data.DataTable dtPhieuTraMon = new System.Data.DataTable();
                if (Information.IsDBNull(row["MayIn"]))
                {

                    PrineVo.Views.Msg.Warning("Bạn cần thiết lập máy in cho nhóm món!", null);

                    new S00_DanhMuc.S00F_NhomHang().ShowDialog();
                    break;
                }
                // The header table is fetched again for each printer, because each one goes into
                // its own DataSet.
                System.Data.DataTable tab2 = BillBanHang.GetReport_HoaDonBan_TraHang(this.txtID1.Text, this.lg, 0, "");
                dtPhieuTraMon = BillBanHang.GetReport_HoaDonBan_TraHang(this.txtID1.Text, this.lg, 1, Convert.ToString(row["MayIn"]));
                tab3.TableName = "Company";
                if (dtPhieuTraMon.Rows.Count > 0)
                {
                    System.Data.DataSet set = new System.Data.DataSet();
                    set.Clear();
                    set.Tables.Add(tab2);
                    set.Tables.Add(dtPhieuTraMon);
                    set.Tables.Add(tab3.Copy());
                    FastReport.Report report = new FastReport.Report();
                    // In design mode, continue skips printing, so the designer opens once for each
                    // printer that has rows.
                    if (EditPhieu)
                    {
                        string sFilename = PrineVo.ReportUtils.GetReportFile("rptTraMon.frx");
                        report.Load(sFilename);
                        report.RegisterData(set);
                        int num3 = 0;
                        int num4 = set.Tables.Count - 1;
                        for (int i = num3; i <= num4; i++)
                        {
                            report.GetDataSource(set.Tables[i].TableName).Enabled = true;
                        }
                        report.Design();
                        continue;
                    }
                    int num = 1;
                    // The number of copies comes from SoLanInTraMon; each copy reloads
                    // rptTraMon.frx.
                    int num2 = Bill_Modules.Bill_BanHang.BillThamSo.SoLanInTraMon;
                    for (int j = num; j <= num2; j++)
                    {
                        string text = PrineVo.ReportUtils.GetReportFile("rptTraMon.frx");
                        report.Load(text);
                        report.RegisterData(set);
                        int num7 = 0;
                        int num8 = set.Tables.Count - 1;
                        for (int k = num7; k <= num8; k++)
                        {
                            report.GetDataSource(set.Tables[k].TableName).Enabled = true;
                        }
                        report.PrintSettings.Printer = row["MayIn"].ToString();
                        report.PrintSettings.ShowDialog = false;
                        report.Print();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only after the print loop has run, even if it printed zero copies. It
        /// returns false in preview mode, and when there are no detail rows and isTinhTienGio is 0.
        /// </summary>
        public bool WriteXML_PhieuThanhToan(bool EditPhieu = false)
        {
            bool result = false;
            try
            {
                System.Data.DataSet dataSet = new System.Data.DataSet();
                this.Cursor = Cursors.WaitCursor;
                // An empty result leaves the printer saved in the report file in use, because the
                // printer is only set when this is non-empty.
                string PRINTER = BillBanHang.GetPrinter_Area(this.txtMaKV.Text);
                System.Data.DataTable dtHoaDon = BillBanHang.Getdata_Report(this.txtID1.Text, this.lg, 0, 0);
                System.Data.DataTable dtHoaDonChiTiet = BillBanHang.Getdata_Report(this.txtID1.Text, this.lg, 1, 1);

                System.Data.DataTable dtTinhGio = GetData_TienGio(this.txtID1.Text, this.lg, 1);
                // The bill is still printed with no detail rows when time charging is on, so a
                // bill with only a time charge can be printed.
                if (dtHoaDonChiTiet.Rows.Count != 0 || Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio != 0)
                {
                    // With no header row, an empty row is added so that the Rows[0] reads below
                    // work; all its amounts are DBNull and so count as 0.
                    if (dtHoaDon.Rows.Count == 0)
                    {
                        System.Data.DataRow dr = dtHoaDon.NewRow();

                        dtHoaDon.Rows.Add(dr);
                    }
                    dtHoaDon.Columns.Add("TongCong");
                    dtHoaDon.Columns.Add("TienBangChu");
                    // A DBNull TotalAmount becomes 0. "#,##0" uses the current culture, e.g.
                    // 1234567 becomes "1,234,567" where the group separator is a comma.
                    double number1 = TalriRo.Fields.ToDouble(Interaction.IIf(Information.IsDBNull(dtHoaDon.Rows[0]["TotalAmount"]), 0, dtHoaDon.Rows[0]["TotalAmount"]), 0D);
                    string tongCong = Bill_Modules.Bill_BanHang.BillThamSo.strThanhTien + " " + Strings.Format((object)number1, "#,##0") + "\r\n";
                    // The service fee, discount and VAT lines are each added only when that amount
                    // is non-zero, with DBNull counted as 0.
                    if (Operators.ConditionalCompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(dtHoaDon.Rows[0]["CostAmount"]), 0, dtHoaDon.Rows[0]["CostAmount"]), (object)0, false))
                        tongCong = tongCong + Bill_Modules.Bill_BanHang.BillThamSo.strPhiPhucVu + " " + Strings.Format(dtHoaDon.Rows[0]["CostAmount"], "#,##0") + "\r\n";
                    if (Operators.ConditionalCompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(dtHoaDon.Rows[0]["DiscAmount"]), 0, dtHoaDon.Rows[0]["DiscAmount"]), (object)0, false))
                        tongCong = tongCong + Bill_Modules.Bill_BanHang.BillThamSo.strGiamGia + " " + Strings.Format(dtHoaDon.Rows[0]["DiscAmount"], "#,##0") + "\r\n";
                    if (Operators.ConditionalCompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(dtHoaDon.Rows[0]["VATAmount"]), 0, dtHoaDon.Rows[0]["VATAmount"]), (object)0, false))
                        tongCong = tongCong + Bill_Modules.Bill_BanHang.BillThamSo.strThue + " " + Strings.Format(dtHoaDon.Rows[0]["VATAmount"], "#,##0") + "\r\n";
                    // The TotalPayment line is added only when at least one of CostAmount,
                    // DiscAmount or VATAmount is non-zero.
                    if (Convert.ToBoolean(Operators.OrObject(Operators.OrObject(Operators.CompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(dtHoaDon.Rows[0]["CostAmount"]), 0, dtHoaDon.Rows[0]["CostAmount"]), (object)0, false), Operators.CompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(dtHoaDon.Rows[0]["DiscAmount"]), 0, dtHoaDon.Rows[0]["DiscAmount"]), (object)0, false)), Operators.CompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(dtHoaDon.Rows[0]["VATAmount"]), 0, dtHoaDon.Rows[0]["VATAmount"]), (object)0, false))))
                        tongCong = tongCong + Bill_Modules.Bill_BanHang.BillThamSo.strTongTienPhaiTra + " " + Strings.Format(dtHoaDon.Rows[0]["TotalPayment"], "#,##0") + "\r\n";
                    if (Bill_Modules.Bill_BanHang.BillThamSo.GhiNhanCongNo == 1)
                    {
                        // Only used when GhiNhanCongNo is 1. This branch needs a non-zero Field4
                        // larger than TotalPayment. The remainder is TotalPayment − Field4, e.g.
                        // Field4 500,000 and TotalPayment 300,000 print a deposit of 500,000 and a
                        // remainder of -200,000.
                        if (Convert.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(dtHoaDon.Rows[0]["Field4"], 0, false), Operators.CompareObjectGreater(Operators.SubtractObject(TalriRo.Fields.ToDouble(dtHoaDon.Rows[0]["Field4"], 0D), dtHoaDon.Rows[0]["TotalPayment"]), 0, false))))
                        {
                            string str = tongCong + Bill_Modules.Bill_BanHang.BillThamSo.strDatCoc + " " + Strings.Format((object)TalriRo.Fields.ToDouble(dtHoaDon.Rows[0]["Field4"], 0D), "#,##0") + "\r\n";
                            double number2 = TalriRo.Fields.ToDouble((object)Operators.SubtractObject(dtHoaDon.Rows[0]["TotalPayment"], (object)TalriRo.Fields.ToDouble(dtHoaDon.Rows[0]["Field4"], 0D)), 0D);
                            tongCong = str + Bill_Modules.Bill_BanHang.BillThamSo.strConLai + " " + Strings.Format((object)number2, "#,##0") + "\r\n";
                        }
                        else if (TalriRo.Fields.ToDouble((object)this.txtField4.Text, 0D) != 0.0)
                        {
                            string str = tongCong + Bill_Modules.Bill_BanHang.BillThamSo.strDatCoc + " " + Strings.Format(dtHoaDon.Rows[0]["PaidAmount"], "#,##0") + "\r\n";
                            double number2 = TalriRo.Fields.ToDouble(Operators.SubtractObject(dtHoaDon.Rows[0]["TotalPayment"], dtHoaDon.Rows[0]["PaidAmount"]), 0D);
                            tongCong = str + Bill_Modules.Bill_BanHang.BillThamSo.strConLai + " " + Strings.Format((object)number2, "#,##0") + "\r\n";
                        }
                    }
                    dtHoaDon.Rows[0]["TongCong"] = tongCong.Substring(0, tongCong.Length - 1);
                    // The amount in words is taken from the txtTongTien text on the form, not from
                    // the table.
                    dtHoaDon.Rows[0]["TienBangChu"] = PrineVo.DataUtil.TranslateToText(this.txtTongTien.Text);
                    // A one-row "ThamSo" table gives the report the system date and number
                    // formats.
                    System.Data.DataTable dt = new System.Data.DataTable();
                    dt.Columns.Add("FormatDate");
                    dt.Columns.Add("FormatNumReport");

                    System.Data.DataRow dr2 = dt.NewRow();

                    dr2["FormatDate"] = PrineVo.ThamSoHeThong.FormatDate;
                    dr2["FormatNumReport"] = PrineVo.ThamSoHeThong.FormatNumReport;
                    dt.Rows.Add(dr2);
                    dt.TableName = "ThamSo";
                    LaydtTinhTienGio(dtTinhGio);
                    System.Data.DataTable dtCompany = PrineVo.DbFuncs.GetCompanyInfo();
                    // Here the company table is named "Table3", not "Company" as in the other
                    // methods, so this report file must use that name.
                    dtCompany.TableName = "Table3";
                    dataSet.Tables.Add(dtHoaDon);
                    dataSet.Tables.Add(dtHoaDonChiTiet);
                    dataSet.Tables.Add(dtCompany);
                    dataSet.Tables.Add(dt);
                    System.Data.DataTable dtTiengio = new System.Data.DataTable();

                    // The TienGio table is added only when dtTinhGio1 is set. Adding a Copy lets
                    // it join this DataSet and be renamed without changing dtTinhGio1.
                    if (this.dtTinhGio1 != null)
                    {
                        System.Data.DataTable dt1 = dtTinhGio1.Copy();

                        dt1.TableName = "TienGio";
                        dataSet.Tables.Add(dt1);
                    }
                    if (EditPhieu)
                    {
                        // In preview mode, dataSet goes to POSReport.frmReport with HasCompany
                        // false, and result stays false.
                        POSReport.frmReport frmReport = new POSReport.frmReport(dataSet, "S04F_HoaDonBan", "", "")
                        {
                            Meta =
                        {
                            HasCompany = false
                        }
                        };
                        frmReport.Show();
                    }
                    else
                    {
                        // One Report object is reused for all copies; each copy reloads the file
                        // named by PhieuTTMacDinh and registers dataSet again.
                        FastReport.Report report = new FastReport.Report();

                        int num = 1;
                        int SoLanInPhieu = Bill_Modules.Bill_BanHang.BillThamSo.SoLanInPhieu;
                        for (int i = num; i <= SoLanInPhieu; i++)
                        {
                            string sFilename = PrineVo.ReportUtils.GetReportFile(Bill_Modules.Bill_BanHang.BillThamSo.PhieuTTMacDinh);
                            report.Load(sFilename);
                            report.RegisterData(dataSet);
                            int num3 = 0;
                            int num4 = dataSet.Tables.Count - 1;
                            for (int j = num3; j <= num4; j++)
                            {
                                report.GetDataSource(dataSet.Tables[j].TableName).Enabled = true;
                            }
                            if (Operators.CompareString(PRINTER, "", false) != 0)
                                report.PrintSettings.Printer = PRINTER;
                            report.PrintSettings.ShowDialog = false;
                            report.Print();

                        }
                        // result becomes true even when SoLanInPhieu is below 1 and nothing was
                        // printed.
                        this.Cursor = Cursors.Default;
                        result = true;
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }


            return result;
        }

        private void gTable_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Runs after every data source refresh. It inserts caption-only node rows
            // (AggregateEnum.None) grouped on column 2, with "{0}" replaced by the group value,
            // then Tree.Show(1) sets the outline level shown.
            this.gTable.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.None, 0, 2, 8, "{0}");
            this.gTable.Tree.Show(1);
        }

        private void gTable_Click(object sender, EventArgs e)
        {
            // Shows the selected table cell in the ColorBanChon highlight color.
            gTable.Styles.Highlight.BackColor = ColorBanChon;
        }

        private void gTable_MouseClick(object sender, MouseEventArgs e)
        {
            // Row below 0 means there is no current row. A click on a node row toggles whether its
            // group is expanded.
            if (this.gTable.Row < 0)
                return;

            C1.Win.C1FlexGrid.Row grd = gTable.Rows[gTable.Row];
            if (grd.IsNode)
            {
                if (grd.Node.Expanded == false)
                    grd.Node.Expanded = true;
                else
                    grd.Node.Expanded = false;
            }

        }


        private void gTable_MouseDown(object sender, MouseEventArgs e)
        {
            // The panel is hidden before any early return. Header row 0 and node rows load
            // nothing.
            pnlSoLuongTra.Visible = false;


            if (gTable.Row <= 0 || gTable.Rows[gTable.Row].IsNode)
                return;

            // The bill on screen is saved before GetData replaces dtInfo with the clicked table.
            // It is saved only when not reloading, an id exists, and it has items, returned items
            // or a time charge.
            if (!this.bReloadCT && !this.txtID1.IsEmpty && dtInfo.Rows.Count > 0 && (dtItem.Rows.Count > 0 || dtReturnItem.Rows.Count > 0 || chkTinhGio.Checked))
            {
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);



            }


            string strMaKV = gTable.GetValueString("MaKV", "");
            // The table code is the clicked cell's value and the area is the MaKV of the same row.
            // An empty cell skips loading, but the enabling and input reset steps after this block
            // still run.
            string strMaBan = Convert.ToString(gTable[gTable.Row, gTable.Col]);

            if (!string.IsNullOrEmpty(strMaBan))
            {
                lblGioVao.Text = "Giờ vào: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                iTableCol = gTable.Col;
                iTableRow = gTable.Row;
                GetData(strMaKV, strMaBan);
                // No dtInfo row means a new bill and one row means an existing bill to edit. With
                // more rows, neither branch runs, but the item grids are still rebound.
                if (dtInfo.Rows.Count == 0)
                {
                    this.Mode = PrineVo.Status_Form.Addnew;
                    this.RefreshDataControl();
                    GetID1();
                    GetID2();
                    this.txtMaKV.Text = Convert.ToString(gTable[gTable.Row, "MaKV"]);
                    this.txtMaBan.Text = Convert.ToString(gTable[gTable.Row, gTable.Col]);
                    this.txtAreaName.Text = Convert.ToString(gTable[gTable.Row, "TenKV"]);
                    this.txtCK.Enabled = true;
                    this.txtTienCK.Enabled = true;
                    this.cboThueSuat.Enabled = true;
                    this.txtTamUng.Enabled = true;
                    this.txtPhiPhucVu.Enabled = true;
                    this.txtTienPhiPhucVu.Enabled = true;
                    // Status 2 in txtTrangThai disables the editable controls through
                    // SetEnableControl; any other value enables them.
                    if (TalriRo.Fields.ToDouble(txtTrangThai.Text, 0D) == 2D)
                        SetEnableControl(false, this);
                    else SetEnableControl(true, this);

                    this.txtTienTraLai.Text = "0";
                    this.txtField2.Text = Convert.ToString(Bill_Modules.Bill_BanHang.BillThamSo.GiaTrimacDinhPhutThem);
                    this.txtCK.Text = Convert.ToString(Bill_Modules.Bill_BanHang.BillThamSo.GiaTriMacDinhCK);
                    this.cboLoaiThanhToan.aaValueCode = Bill_Modules.Bill_BanHang.BillThamSo.GiaTriMacDinhLoaiTT;
                    this.txtPhiPhucVu.Text = Convert.ToString(Bill_Modules.Bill_BanHang.BillThamSo.GiaTriMacDinhPhiPhucVu);
                    // Equals compares the boxed default with the current SelectedValue, so values
                    // of different types (e.g. int and decimal) count as different and cause the
                    // assignment.
                    if (!Bill_Modules.Bill_BanHang.BillThamSo.GiaTriMacDinhThueSuat.Equals(this.cboThueSuat.SelectedValue))
                    {
                        this.cboThueSuat.SelectedValue = Bill_Modules.Bill_BanHang.BillThamSo.GiaTriMacDinhThueSuat;
                    }

                    // The new bill gets exactly one empty info row, and drInfo points at it; the
                    // item and return tables are emptied.
                    dtInfo.Rows.Clear();
                    drInfo = dtInfo.NewRow();
                    dtInfo.Rows.Add(drInfo);

                    dtItem.Rows.Clear();
                    dtReturnInfo.Rows.Clear();
                    dtReturnItem.Rows.Clear();

                    System.Data.DataRow[] arrKVKara = dtKhuVucKaraoke.Select("MaKV = '"+txtMaKV.Text+"' and MaBan = '" + txtMaBan.Text + "'");
                    // The question is asked only when both settings are 1 and the table is listed
                    // in dtKhuVucKaraoke. The single & evaluates both comparisons, which gives the
                    // same result here.
                    if (Bill_Modules.Bill_BanHang.BillThamSo.TinhGioKhiChonBan == 1 & Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1 && arrKVKara.Length !=0)
                    {
                        if (PrineVo.Views.Msg.Question("Bạn có muốn tính giờ cho bàn vừa chọn?", "") == System.Windows.Forms.DialogResult.Yes)
                        {
                            chkTinhGio.Checked = true;
                            chkTinhGio.Enabled = false;

                            // The start time is now. It is copied to the dtpNgayVao1, txtGioVao1
                            // and txtPhutVao1 fields so that both sets start equal.
                            dtpNgayVao.Value = DateTime.Now;
                            txtGioVao.Text = Convert.ToString((int)DateTime.Now.Hour);
                            txtPhutVao.Text = Convert.ToString((int)DateTime.Now.Minute);
                            dtpNgayVao1.Value = dtpNgayVao.Value;
                            txtGioVao1.Text = txtGioVao.Text;
                            txtPhutVao1.Text = txtPhutVao.Text;

                            lblNgayGioVao.Text = "Ngày giờ vào: " + Strings.Format(dtpNgayVao.Value, "dd/MM/yyyy") + "   " + this.txtGioVao.Text + ":" + this.txtPhutVao.Text;
                            TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);

                            // The amounts are computed and the controls read into the data, then
                            // the bill is saved so the timed table exists at once.
                            GetDataControl();
                            LuuHoaDon_Tmp(false);
                            LuuHoaDon_Tmp_AfterSave(false);

                        }
                        else
                            chkTinhGio.Checked = false;
                    }

                }
                else if (dtInfo.Rows.Count == 1)
                {
                    Mode = PrineVo.Status_Form.Edit;
                    this.txtAreaName.Text = Convert.ToString(gTable[gTable.Row, "TenKV"]);
                    drInfo = dtInfo.Rows[0];
                    PrineVo.DataUtil.SetDataToControl(drInfo, this);
                    MaTheVip = Convert.ToString(drInfo["MaTheVip"]);
                    this.txtTienTraLai.Text = "0";

                    // Field3 of the loaded row is shown as the entry time. A new bill uses the
                    // current time instead.
                    lblGioVao.Text = "Giờ vào: " + Strings.Format(drInfo["Field3"], "dd/MM/yyyy HH:mm");

                    // iTableRow and iTableCol were set from the clicked cell above, so the clicked
                    // cell is recolored from the row's TrangThai.
                    SetColorTable(iTableRow, iTableCol, Convert.ToInt32(drInfo["TrangThai"]));
                    if (TalriRo.Fields.ToDouble(txtTrangThai.Text, 0D) == 2D)
                    {
                        // After status 2, whether the discount and service fee can be edited
                        // follows LnkSuaCKSauKhiInHD.Enabled.
                        this.txtPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                        this.txtTienPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                        this.txtCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                        this.txtTienCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;

                    }
                    else
                    {
                        this.txtPhiPhucVu.Enabled = true;
                        this.txtTienPhiPhucVu.Enabled = true;
                        this.txtCK.Enabled = true;
                        this.txtTienCK.Enabled = true;
                    }
                    if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
                    {
                        lblNgayGioVao.Text = "Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + " " + this.txtGioVao.Text + ":" + this.txtPhutVao.Text;
                        chkTinhGio.Enabled = false;
                        if (TalriRo.Fields.ToDouble(txtTrangThai.Text, 0D) == 2D)
                        {
                            SetEnableControl(false, this);

                        }
                        else
                        {
                            SetEnableControl(true, this);

                        }
                    }
                }

                // Drawing is suspended while both grids are rebound and formatted, so they redraw
                // once at the end.
                gItem.Redraw = false;
                gReturn.Redraw = false;

                gItem.DataSource = dtItem;
                this.FormatGrid_Item();
                gReturn.DataSource = dtReturnItem;
                this.FormatGrid_Return();

                gItem.Redraw = true;
                gReturn.Redraw = true;
                this.cboMaNVLap.Enabled = false;

                this.lblCurrentBanKhuVuc.Text = this.txtMaBan.Text + " - " + this.txtAreaName.Text;


            }
            // Together with the check below, chkTinhGio ends up disabled when checked and enabled
            // when not.
            if (chkTinhGio.Checked)
                chkTinhGio.Enabled = false;


            // Status 2 locks the time-charge inputs; otherwise they follow
            // LnkChoSuaNgayVaoTienGio.Enabled.
            if (TalriRo.Fields.ToDouble(txtTrangThai.Text, 0D) == 2D)
                EnableTienGio(false);

            else EnableTienGio(LnkChoSuaNgayVaoTienGio.Enabled);

            if (!chkTinhGio.Checked)
                chkTinhGio.Enabled = true;


            // Called with null arguments only to recompute the amounts that depend on the
            // customer's payment for the loaded bill.
            txtTienKhachDua_aaTextChanged(null, null);

            // Clears the dish entry, focuses it and resets the quantity to 1, ready for the next
            // item.
            this.txtDishID.aaValueCode = "";
            this.txtDishID.aaText = "";
            this.txtDishID.Focus();
            txtQty.Text = "1";
        }
        private void gDish_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            this.gDish.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.None, 0, 2, 8, "{0}");
            this.gDish.Tree.Show(1);
        }

        private void gDish_Click(object sender, EventArgs e)
        {
            // Node rows and the no-current-row state show no prices.
            if (gDish.Row < 0 || gDish.Rows[gDish.Row].IsNode)
                return;
            // The first dtListPrice row with the clicked MaHang is used; no match leaves lblGia
            // unchanged.
            System.Data.DataRow[] drList = dtListPrice.Select("MaHang = '" + gDish[gDish.Row, "MaHang"] + "'");
            if (drList.Length == 0)
                return;
            string strGia = Convert.ToString(drList[0]["MaHang"] + " - " + drList[0]["TenHang"] + ", ");
            // Each dtPriceCol row names a price column through MaBG; an empty value shows as "0".
            // For example, prices 10000 and empty give "A: 10,000, B: 0".
            for (int i = 0; i <= dtPriceCol.Rows.Count - 1; i++)
            {
                string sGia;
                if (drList[0]["" + dtPriceCol.Rows[i]["MaBG"] + ""].ToString().Length == 0)
                    sGia = "0";
                else sGia = Strings.Format(drList[0]["" + dtPriceCol.Rows[i]["MaBG"] + ""], "#,##0").ToString();
                strGia += dtPriceCol.Rows[i]["TenBG_V"] + ": " + sGia + ", ";
            }
            // Cuts the trailing ", " left by the last price.
            lblGia.Text = strGia.Substring(0, strGia.Length - 2);
        }

        private void gDish_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.gDish.Row < 0)
                return;

            // As in gTable_MouseClick, a click on a node row toggles whether its group is
            // expanded.
            C1.Win.C1FlexGrid.Row grd = gDish.Rows[gDish.Row];
            if (grd.IsNode)
            {
                if (grd.Node.Expanded == false)
                    grd.Node.Expanded = true;
                else
                    grd.Node.Expanded = false;
            }
        }
    }
}
