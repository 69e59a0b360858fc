/*
 * Loads, shows and saves a wholesale sales bill kept in temporary tables. KhoiTaoDanhSachHangHoa
 * builds the grouped product grid from a stored-procedure result. The GetData overloads fill the
 * form's info, item and customer-return tables, either by bill ID1 or by area and table.
 * GetDataControl and SetDataControl copy the first info row to and from the form controls, and
 * TinhTien recomputes the totals from the item rows. LuuHoaDon_Tmp settles ID1, copies the
 * controls into the info row and forces the wholesale flags. It then calls LuuHoaDonNewMode or
 * LuuHoaDonUpdateMode, which write all four tables inside database transactions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using adalib = PrineVo;
using adadb = PrineVo.Db;
using adav = PrineVo.Views;
using adaf = TalriRo.Fields;

using Fast = FastReport;


namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS : MetroFramework.Forms.MetroForm
    {
        #region KHỞI TẠO

        /// <summary>
        /// Khởi tạo danh sách hàng hóa theo dạng cây cho cả form nhập
        /// </summary>
        private void KhoiTaoDanhSachHangHoa()
        {
            // The outer catch reports any failure through LoadDataError, and the grid keeps
            // whatever layout it had reached.
            try
            {
                // The result is also kept in dtNhomHangHangHoa. If the lookup fails,
                // GetListHangHoaNhomHang returns an empty table, so the grid is bound with no rows
                // instead of throwing here.
                dtNhomHangHangHoa = GetListHangHoaNhomHang();

                // Repainting stays off while the styles below are set cell by cell, and is turned
                // back on at the end of the try block.
                gDish.Redraw = false;

                //Search tree với Filter
                gDish.DataSource = dtNhomHangHangHoa;
                // Cell selection is used while the layout is built. It is switched to RowRange
                // once the grid is ready.
                gDish.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
                gDish.ExtendLastCol = true;
                gDish.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;

                // The tree lines and expand buttons are drawn in column 1, next to the fixed
                // row-number column 0.
                gDish.Tree.Column = 1;

                gDish.Styles.Normal.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Raised;
                gDish.Styles.Normal.Trimming = StringTrimming.EllipsisCharacter;

                //Định Style cho Node cha
                C1.Win.C1FlexGrid.CellStyle cs2 = gDish.Styles[C1.Win.C1FlexGrid.CellStyleEnum.Subtotal1];
                // Subtotal1 is the style that the grid uses for node (group) rows, so this colour
                // and font mark each group header.
                cs2.BackColor = Color.FromArgb(228, 237, 247);
                cs2.ForeColor = Color.Red;
                cs2.Font = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point);

                try
                {
                    // SetFormatGrid defines the columns first, so the numbering and width checks
                    // below act on its layout.
                    gDish.SetFormatGrid("");
                    // Đánh số thứ tự
                    for (int r = 2; r <= gDish.Rows.Count - 1; r++)
                    {
                        // Numbering starts at grid row 2, so row 2 shows 1, row 3 shows 2, and so
                        // on.
                        gDish[r, 0] = (r - 1);
                    }

                    //Ẩn cột mà width < 3 px
                    for (int i = 1; i <= gDish.Cols.Count - 1; i++)
                        if ((gDish.Cols[i].Width >= 0) & (gDish.Cols[i].Width < 3)) gDish.Cols[i].Width = 0;
                }
                catch (Exception ex)
                {
                    // A failure in this formatting step is reported without stopping the rest of
                    // the set-up.
                    adav.Msg.LoadDataError(ex, false);
                }

                // Set màu theo nhóm nhom hàng
                gDish.Cols.Fixed = 1;
                // For each top-level node, the scan runs down to the next top-level node. It
                // writes each row's TenNhom into the node's MaNhom cell, so the value left is that
                // of the last row in the group.
                foreach (C1.Win.C1FlexGrid.Row r in gDish.Rows)
                {
                    if (r.IsNode)
                    {
                        // Only level-0 nodes take part. Deeper nodes and leaf rows keep their own
                        // MaNhom.
                        if (r.Node.Level == 0)
                        {
                            for (int i = r.Index + 1; i <= gDish.Rows.Count - 1; i++)
                            {
                                if (gDish.Rows[i].IsNode && gDish.Rows[i].Node.Level == 0)
                                    break;

                                r["MaNhom"] = gDish.Rows[i]["TenNhom"];
                            }
                        }
                    }
                }

                // Row -1 leaves no row selected when the grid first appears.
                gDish.Row = -1;

                // Sorting is turned off because it would reorder leaf rows away from their group
                // nodes.
                gDish.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;

                gDish.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;

                // The narrow MaNhom column keeps its value but shows no header. TenNhom, STTu and
                // MayIn stay in the data but are hidden.
                gDish.Cols["MaNhom"].Width = 10;
                gDish.Cols["MaNhom"].Caption = "";
                gDish.Cols["TenNhom"].Visible = false;
                gDish.Cols["STTu"].Visible = false;
                gDish.Cols["MayIn"].Visible = false;

                // With merging limited to nodes, only group rows merge adjacent equal cells. The
                // loops then enable merging on every non-fixed column and on every row.
                gDish.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
                for (int i = 1; i <= gDish.Cols.Count - 1; i++)
                {
                    gDish.Cols[i].AllowMerging = true;
                }

                for (int i = 0; i <= gDish.Rows.Count - 1; i++)
                {
                    gDish.Rows[i].AllowMerging = true;
                }

                //-------------------------------------
                //Tô màu các dòng: nền trắng
                C1.Win.C1FlexGrid.CellStyle cs0;
                // cs0 gives leaf rows a plain white background.
                cs0 = gDish.Styles.Add("cs0");
                cs0.BackColor = Color.White;

                //TEXTGRID: Thêm style để che border: Nồn trắng, Font Color trắng để che text
                C1.Win.C1FlexGrid.CellStyle csb;
                // csb hides the text in column 1 of leaf rows by drawing it transparent on white,
                // so only the tree structure shows there.
                csb = gDish.Styles.Add("csb");
                csb.ForeColor = Color.Transparent;
                csb.BackColor = Color.White;

                // Styles are applied per cell, and only to leaf rows. Node rows keep the Subtotal1
                // style, while every row, node or leaf, gets a height of 24.
                for (int r = gDish.Rows.Fixed; r <= gDish.Rows.Count - 1; r++)
                {
                    for (int c = gDish.Cols.Fixed; c <= gDish.Cols.Count - 1; c++)
                    {
                        if (gDish.Rows[r].IsNode == false) //Không set cho node cha
                        {
                            // Column 1 is given csb on every pass of the inner loop. Its final
                            // style is csb, not cs0.
                            gDish.SetCellStyle(r, c, cs0); //Việc set style bắt buộc theo từng Row, từng Col -> rất chậm 
                            gDish.SetCellStyle(r, 1, csb);
                        }
                    }

                    //Tăng chiều cao dòng
                    gDish.Rows[r].Height = 24;
                }

                //TEXTGRID: Không hiển thị border dưới, phải, trên('khoảng trống') của table(grid) -> tính từ viền gì dó: trang trí
                gTable.Styles.EmptyArea.BackColor = Color.Transparent;

                // Turning redraw back on makes the grid repaint once with all the styles set
                // above.
                gDish.Redraw = true;
            }
            catch (Exception ex)
            {
                // Any failure in binding or styling ends up here, after the partial set-up already
                // applied.
                adav.Msg.LoadDataError(ex, false);
            }
        }

        /// <summary>
        /// Fetches the product list with its groups in the form's language (lg). This table is the
        /// data source for the tree grid.
        /// </summary>
        private DataTable GetListHangHoaNhomHang()
        {
            try
            {
                // The argument array is read as triples of name, SQL type and value, a pattern
                // used for every procedure call in this file.
                return adadb.ProcReturnTable("S00S_GetList_HangHoaNhomHang",
                new object[] {
                    "@lang", SqlDbType.NVarChar, lg
                }
                );
            }
            catch (Exception ex)
            {
                // On failure the user sees both the load error and a warning. The empty table that
                // is returned keeps callers from receiving null.
                adav.Msg.LoadDataError(ex, false);
                adav.Msg.Warning("Không lấy được danh sách nhóm hàng hóa", null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Shows or hides the hourly-charge controls from the isTinhTienGio setting. Values other
        /// than 0 or 1 leave the visibility as it was.
        /// </summary>
        private void SetupTinhTienGio()
        {
            // 0 hides the check box and both links.
            if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 0)
            {
                chkTinhGio.Visible = false;
                lnkTienGio.Visible = false;
                LnkChoXoaTienGio.Visible = false;
            }
            else if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
            {
                // 1 shows the check box and the charge link. LnkChoXoaTienGio is not changed here.
                chkTinhGio.Visible = true;
                lnkTienGio.Visible = true;
            }
        }

        /// <summary>
        /// Loads the configuration settings before reading them, so the F8 button's visibility
        /// reflects the values just loaded.
        /// </summary>
        private void SetupFileCauHinh()
        {
            Bill_Mod_BanHang.BillSettings.SetupFileCauHinh();

            // The F8 button is shown only when isBCNhanh is exactly 1.
            btnF8.Visible = Bill_Modules.Bill_BanHang.BillThamSo.isBCNhanh == 1;
        }

        /// <summary>
        /// Lấy dữ liệu từ CSDL
        /// </summary>
        private void GetData(string ID1,
            ref DataTable dtInfo,
            ref DataTable dtItem,
            ref DataTable dtReturnInfo,
            ref DataTable dtReturnItem,
            bool GomNhom)
        {
            // These rows are cleared on the tables the caller passed in, before the ref parameters
            // are pointed at new tables. Any other reference to those old tables sees them empty.
            // dtInfo is replaced without being cleared.
            dtItem.Rows.Clear();
            dtReturnInfo.Rows.Clear();
            dtReturnItem.Rows.Clear();

            // Loads the bill header by ID1 in the form's language. The other three loads below use
            // the same ID1 and language.
            dtInfo = adadb.ProcReturnTable("S04S_GetData_HoaDonBan_Info_Tmp", 
                  new object[]
                    {
                        "@ID1", SqlDbType.NVarChar, ID1
                        , "@lang", SqlDbType.NVarChar, lg
                    }
                );

            // GomNhom chooses the grouped item procedure; otherwise the items come back line by
            // line.
            if (!GomNhom)
                dtItem = adadb.ProcReturnTable("S04S_GetData_HoaDonBan_Item_Tmp",
                    new object[]
                        {
                          "@ID1", SqlDbType.NVarChar, ID1
                          , "@lang", SqlDbType.NVarChar, lg
                        }
                );
            else
                dtItem = adadb.ProcReturnTable("S04S_GetData_HoaDonBan_Item_Tmp_GomNhom",
                  new object[]
                    {
                          "@ID1", SqlDbType.NVarChar, ID1
                        , "@lang", SqlDbType.NVarChar, lg
                    }
                );

            // tra hang
            dtReturnInfo = adadb.ProcReturnTable("S04S_GetData_KHTraHang_Info_Tmp",
                      new object[]
                        {
                          "@ID1", SqlDbType.NVarChar, ID1
                          , "@lang", SqlDbType.NVarChar, lg
                        }
                );

            // Customer-return items are loaded last, after the return header, with the same ID1.
            dtReturnItem = adadb.ProcReturnTable("S04S_GetData_KHTraHang_Item_Tmp",
                      new object[]
                        {
                          "@ID1", SqlDbType.NVarChar, ID1
                          , "@lang", SqlDbType.NVarChar, lg
                        }
                );
        }

        /// <summary>
        /// Loads the open bill for one table in one area. Unlike the ID1 overload, it also updates
        /// the form's ID1 and ID2 from the bill it finds.
        /// </summary>
        private void GetData(string MaKV, string MaBan,
            ref DataTable dtInfo,
            ref DataTable dtItem,
            ref DataTable dtReturnInfo,
            ref DataTable dtReturnItem)
        {
            // The header lookup takes only table and area, with no language parameter.
            dtInfo = adadb.ProcReturnTable("S00S_GetData_HoaDonBan_Info_Temp",
                      new object[]
                        {
                          "@TableID", SqlDbType.NVarChar, MaBan
                          , "@AreaID", SqlDbType.NVarChar, MaKV
                        }
                );

            // When the table has no open bill, ID1 and ID2 keep the values they had before this
            // call.
            if (dtInfo.Rows.Count > 0)
            {
                ID1 = TalriRo.CoreCols.GetString("ID1", dtInfo.Rows[0]);
                ID2 = TalriRo.CoreCols.GetString("ID2", dtInfo.Rows[0]);
            }

            // Items and return items use procedures with the CF01S prefix and pass the language.
            // The two header lookups use S00S procedures without it.
            dtItem = adadb.ProcReturnTable("CF01S_GetData_HoaDonBan_Item_Temp",
                  new object[]
                    {
                          "@TableID", SqlDbType.NVarChar, MaBan
                        , "@AreaID", SqlDbType.NVarChar, MaKV
                        , "@lang", SqlDbType.NVarChar, lg
                    }
                );

            //---------------------------------------------------------
            dtReturnItem = adadb.ProcReturnTable("CF01S_GetData_KHTraHang_Item_Temp",
                      new object[]
                        {
                          "@TableID", SqlDbType.NVarChar, MaBan
                          , "@AreaID", SqlDbType.NVarChar, MaKV
                          , "@lang", SqlDbType.NVarChar, lg
                        }
                );

            //-----------Phiếu trả
            dtReturnInfo = adadb.ProcReturnTable("S00S_GetData_KHTraHang_Info_Temp",
                      new object[]
                        {
                          "@TableID", SqlDbType.NVarChar, MaBan
                          , "@AreaID", SqlDbType.NVarChar, MaKV
                        }
                );
        }

        /// <summary>
        /// Copies the form's control values into the first info row. GetDataControl does nothing
        /// when the info table is empty, so drInfo then still points at whatever row it held
        /// before.
        /// </summary>
        private void GetDataControl()
        {
            if (dtInfo.Rows.Count <= 0)
                return;

            drInfo = dtInfo.Rows[0];

            // drInfo is passed by ref, so the helper may replace the row reference as well as fill
            // it.
            adalib.DataUtil.GetDataFromControl(ref drInfo, this);
            // An empty card code is stored as DBNull, not as an empty string.
            drInfo["MaTheVip"] = string.IsNullOrEmpty(MaTheVip) ? (object)DBNull.Value : MaTheVip; // the chosen VIP card has no control
        }

        /// <summary>
        /// Does the reverse of GetDataControl: it puts the first info row's values on the controls
        /// and reads the VIP card code back into MaTheVip.
        /// </summary>
        private void SetDataControl()
        {
            if (dtInfo.Rows.Count <= 0)
            {
                return;
            }

            drInfo = dtInfo.Rows[0];

            // controlMap is handed in and replaced by the helper's result, so the mapping built on
            // one call is reused on the next.
            controlMap = adalib.DataUtil.SetDataToControl(drInfo, this, controlMap);
            // Convert.ToString turns a DBNull card code into an empty string, matching the empty
            // value that GetDataControl turns back into DBNull.
            MaTheVip = Convert.ToString(drInfo["MaTheVip"]);
        }

        /// <summary>
        /// Resets the form to a blank new bill with default values. isSelectTable is true only
        /// while the reset runs.
        /// </summary>
        private void RefreshDataControl()
        {
            isSelectTable = true;

            adalib.UISetting.RefreshDataOnControl(this);
            MaTheVip = "";

            // Both dates come from the system date supplied by BillBanHang, not from the local
            // clock.
            dtpNgayLap.Value = Convert.ToDateTime(BillBanHang.LayNgayHeThong());
            dtpNgayHT.Value = Convert.ToDateTime(BillBanHang.LayNgayHeThong());

            // The defaults are: the walk-in customer code KhachLe, one kitchen print, the
            // logged-in user as author, payment type TM and one guest.
            cboMaKH.aaValueCode = "KhachLe";
            txtSoLanInCheBien.Text = "1";
            cboMaNVLap.aaValueCode = adalib.GlobalRequest.Request.User;
            cboLoaiThanhToan.aaValueCode = "TM";

            txtSoKhachHang.Text = "1";

            isSelectTable = false;
        }

        /// <summary>
        /// Enables or disables a control and, by recursion, all of its children. A control whose
        /// Tag the helper matches with "N" is left unchanged, but its children are still visited.
        /// </summary>
        private void SetEnableControl(bool IsEnable, Control ctrl)
        {
            // A null Tag is treated as an empty string, so controls without a Tag are never
            // skipped.
            bool isIgnore = adalib.DataUtil.KiemTraKyTuTrongChuoi("N", ctrl.Tag == null ? "" : ctrl.Tag.ToString());

            // The non-short-circuit & evaluates both sides; with bools the result equals &&.
            if (ctrl is adalib.IAdalineControl & !isIgnore)
            {
                // The totals, amount-paid, discount, tax, dish-code and quantity text boxes are
                // never toggled here, whatever IsEnable is.
                if (ctrl is adalib.AdaTextBox)
                {
                    if (adalib.StringUtils.IsEqual("txtTienHang", ctrl.Name)
                        || adalib.StringUtils.IsEqual("txtField4", ctrl.Name)
                        || adalib.StringUtils.IsEqual("txtCK", ctrl.Name)
                        || adalib.StringUtils.IsEqual("txtTienCK", ctrl.Name)
                        || adalib.StringUtils.IsEqual("txtTienThue", ctrl.Name)
                        || adalib.StringUtils.IsEqual("txtTongTien", ctrl.Name)
                        || adalib.StringUtils.IsEqual("txtDishID", ctrl.Name)
                        || adalib.StringUtils.IsEqual("txtQty", ctrl.Name))
                    {
                        //Nhóm không cho thay đổi khi chưa lưu
                    }
                    else
                    {
                        (ctrl as adalib.AdaTextBox).Enabled = IsEnable;
                    }
                }
                else if (ctrl is adalib.AdalineComboBox)
                {
                    // The tax-rate combo box keeps its state; every other Adaline combo box
                    // follows IsEnable.
                    if (adalib.StringUtils.IsEqual("cboThueSuat", ctrl.Name))
                    {
                        //Nhóm không cho thay đổi khi chưa lưu
                    }
                    else
                    {
                        ctrl.Enabled = IsEnable;
                    }
                }
                else if (ctrl is adalib.AdaCheckBox)
                {
                    // Adaline check boxes always follow IsEnable.
                    ctrl.Enabled = IsEnable;
                }
                else if (ctrl is adalib.AdaDateTimePicker)
                {
                    // The creation and completion date pickers are never toggled. Other Adaline
                    // date pickers follow IsEnable.
                    if (adalib.StringUtils.IsEqual("dtpNgayLap", ctrl.Name)
                        || adalib.StringUtils.IsEqual("dtpNgayHT", ctrl.Name))
                    {
                        //Nhóm không cho thay đổi khi chưa lưu
                    }
                    else
                    {
                        ctrl.Enabled = IsEnable;
                    }
                }
            }

            // Standard WinForms check boxes, and any class derived from them, also follow IsEnable
            // unless their Tag is matched.
            if (ctrl is CheckBox & !isIgnore)
            {
                ctrl.Enabled = IsEnable;
            }

            // Recursion covers nested panels and group boxes, so a single call on the form reaches
            // every control.
            foreach (Control r in ctrl.Controls)
            {
                SetEnableControl(IsEnable, r);
            }
        }

        /// <summary>
        /// Sets up the item grid after its data is bound: it hides very narrow columns, makes only
        /// a few columns editable and applies the row colours.
        /// </summary>
        private void FormatGrid_Item()
        {
            try
            {
                // This setting is overwritten by the loop below, which turns editing off for every
                // column not in its list, MaHang included.
                gItem.Cols["MaHang"].AllowEditing = false;

                //Phiếu bếp: bật redraw giúp cập nhật giá trị cột Join ngay lập tức (update rồi gọi redraw là auto recalculation luôn, tắt đi cũng lỗi, thôi thì....)
                //Lag một chút thì cũng chịu vậy
                gItem.Redraw = false;

                //Định nghĩa Grid & Format grid
                gItem.SetFormatGrid("");

                //Ẩn cột mà width < 3 px
                for (int i = 1; i <= gItem.Cols.Count - 1; i++)
                    if ((gItem.Cols[i].Width >= 0) & (gItem.Cols[i].Width < 3)) gItem.Cols[i].Visible = false;

                //Đặt chế độ sửa cho từng cột
                for (int i = 1; i <= gItem.Cols.Count - 1; i++)
                {
                    // Names are compared in lower case, so a column spelled "ck" or "Soluong" also
                    // becomes editable. Only discount percent, discount amount, note, price and
                    // quantity are editable.
                    if (gItem.Cols[i].Name.ToLower() == "CK".ToLower()
                          | gItem.Cols[i].Name.ToLower() == "TienCK".ToLower()
                          | gItem.Cols[i].Name.ToLower() == "GhiChu".ToLower()
                          | gItem.Cols[i].Name.ToLower() == "GiaBan".ToLower()
                          | gItem.Cols[i].Name.ToLower() == "SoLuong".ToLower()
                        )
                        gItem.Cols[i].AllowEditing = true;
                    else
                        gItem.Cols[i].AllowEditing = false;
                }

                // The delete column gets a fixed display width of 37.
                gItem.Column("Del").Display().Width(37);

                // Row colours are applied while redraw is still off, so they show in the single
                // repaint that follows.
                FillColorGridItem();

                //Redraw lại Grid sau khi updatesource
                gItem.Redraw = true;
            }
            catch (Exception ex)
            {
                // A formatting failure is reported without stopping the form.
                adav.Msg.LoadDataError(ex, false);
            }
        }

        /// <summary>
        /// The return grid has no formatting of its own; this method is empty.
        /// </summary>
        private void FormatGrid_Return()
        {
        }

        /// <summary>
        /// Tính tiền
        /// </summary>
        /// <param name="IsDiscAmount">Chiết khấu tính từ số tiền chiết khấu</param>
        /// <param name="isCostAmount">Tiền phí phục vụ tính từ số tiền phí phục vụ</param>
        private void TinhTien(bool IsDiscAmount, bool isCostAmount)
        {
            // Recomputes goods total, discount, service fee, tax, grand total and change from the
            // item rows and the amount fields. For example, goods 200000 with 10% discount, 5% fee
            // and 10% tax give discount 20000, fee 10000, tax (200000 - 20000 + 10000) × 0.1 =
            // 19000 and total 209000.
            try
            {
                //Xác định có hiển thị ô tiền thối không
                bool isTienThoi = !(txtTamUng.Text == txtTongTien.Text);

                // If no tax rate is selected, the first entry is chosen so that GetThueSuat has a
                // value to read.
                if (cboThueSuat.SelectedIndex < 0)
                    cboThueSuat.SelectedIndex = 0;

                // The goods total is the sum of the ThanhTien column over every row in dtItem.
                double tientruocthue = adalib.DataUtil.Sum_Col(dtItem, "ThanhTien", "");

                // LamTronSo is given 3 when LamTronTongTien is 1 and 2 otherwise. The text box's
                // NumValue is then read back as the working amount.
                txtTienHang.Text = Bill_Modules.Bill_BanHang.BillThamSo.LamTronTongTien != 1 ? Convert.ToString(adalib.DataUtil.LamTronSo(tientruocthue, 2)) : Convert.ToString(adalib.DataUtil.LamTronSo(tientruocthue, 3));

                // isTienThoi, above, compares the advance and total texts before the total is
                // recalculated. It is therefore based on the previous total.
                double dblTienHang = txtTienHang.NumValue;

                // With IsDiscAmount false, the discount amount is derived from the percent. With
                // true, the amount already typed in txtTienCK is kept.
                if (!IsDiscAmount)//Tinh tien CK
                    txtTienCK.NumValue = dblTienHang * txtCK.NumValue / 100;

                double dblPhiPV = txtPhiPhucVu.NumValue;

                // The service-fee amount follows the same rule: it is derived from the percent
                // unless isCostAmount says the amount was typed.
                if (!isCostAmount)//Tinh tien phi phuc vu
                    txtTienPhiPhucVu.NumValue = dblPhiPV * dblTienHang / 100;

                double dblTienPV = txtTienPhiPhucVu.NumValue;
                double tiencn = txtTienCK.NumValue;

                // Each check box is ticked when its stored amount differs from what the percent
                // would give, which marks an amount entered by hand.
                chkSTTien.Checked = !(tiencn == dblTienHang * txtCK.NumValue / 100);
                chkSTTienPVu.Checked = !(dblTienPV == dblPhiPV * dblTienHang / 100);

                //---------------------------------------------
                double dblTienThue = (dblTienHang - tiencn + dblTienPV)
                    * (adaf.ToInt(GetThueSuat(), 0) / 100.0);
                // The rate is read as an integer (0 if not numeric) and divided by 100.0, which
                // avoids integer division. Tax applies to goods less discount plus service fee.
                txtTienThue.NumValue = dblTienThue;

                // With LamTronTongTien equal to 1 the total is rounded with LamTronSo(…, 3);
                // otherwise it is the raw sum.
                double TongTien = Bill_Modules.Bill_BanHang.BillThamSo.LamTronTongTien != 1 ? dblTienHang - tiencn + dblTienThue + dblTienPV :
                        adalib.DataUtil.LamTronSo(dblTienHang - tiencn + dblTienThue + dblTienPV, 3);

                txtTongTien.NumValue = TongTien;
                //-----------------------------------
                //Dựa vào StatusForm, tính tiền:
                double dblTienKhachDua = txtField4.NumValue;

                // Change is paid minus total, and only when the paid text is not empty, not "0"
                // and larger than the total. Otherwise it is "0". For example, paid 250000 on a
                // total of 209000 gives 41000.
                txtTienTraLai.Text =
                    (txtField4.Text.Length > 0 & !(txtField4.Text == "0") & dblTienKhachDua > TongTien) ? Convert.ToString(dblTienKhachDua - TongTien) : "0";

                //Tự động gán tiền khách đưa bằng tổng hóa đơn
                if (Bill_Modules.Bill_BanHang.BillThamSo.GhiNhanCongNo == 1
                    & (Bill_Modules.Bill_BanHang.BillThamSo.GiaTriMacDinhKhachDua != 0)
                    & Bill_Modules.Bill_BanHang.BillThamSo.GiaTriMacDinhKhachDua == 1
                    & !isTienThoi)
                {
                    // When debt recording and the default-paid setting are both 1, and the advance
                    // matched the previous total, the paid and advance amounts are set to the new
                    // total.
                    txtField4.NumValue = TongTien;
                    txtTamUng.NumValue = TongTien;
                }
            }
            catch (Exception ex)
            {
                // Errors in the calculation are reported and the fields keep whatever values were
                // already written.
                adav.Msg.LoadDataError(ex, false);
            }
        }

        /// <summary>
        /// Lưu hóa đơn
        /// </summary>
        /// <param name="InHoaDon"></param>
        /// <returns></returns>
        private bool LuuHoaDon_Tmp(bool InHoaDon = false, Control ctrl = null)
        {
            // Saves the bill to the temporary tables and returns whether anything was written. In
            // New mode the result starts as true before any table is written.
            bool hasChanged = false;
            //Tăng mã tự tăng nếu ID1 trùng
            if (Mode == adalib.Status_Form.New)
            {
                hasChanged = true;

                // The duplicate check runs in its own transaction. An error rolls it back and is
                // rethrown to the caller of LuuHoaDon_Tmp.
                adalib.Db.ExeNoTran(dbe =>
                {
                    try
                    {
                        dbe.BeginTransaction();
                        //Tăng mã tự tăng nếu ID1 trùng
                        GetID1();
                        // The new ID1 is checked in the temporary table first and only then in the
                        // posted table. A match in either one calls TangID1.
                        DataTable dt = dbe.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO_tmp where ID1 = @ID1", new object[] { "@ID1", SqlDbType.NVarChar, ID1 });
                        if (dt.Rows.Count > 0)
                        {
                            TangID1();
                        }
                        else if (dt.Rows.Count == 0)
                        {
                            // This lookup checks the posted invoice table for the current ID1 value.
                            DataTable dt2 = dbe.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO where ID1 = @ID1", new object[] { "@ID1", SqlDbType.NVarChar, ID1 });
                            if (dt2.Rows.Count > 0)
                            {
                                TangID1();
                            }
                        }
                        dbe.Commit();
                    }
                    catch (Exception)
                    {
                        dbe.Rollback();
                        throw;
                    }
                });

            }

            // Without an ID1 nothing is saved and false is returned.
            if (string.IsNullOrEmpty(ID1))
                return false;

            // The control values must be copied into drInfo before the fields below are forced, or
            // the copy would overwrite them.
            GetDataControl();

            //Đảm bảo hóa đơn không bị hủy
            if (DBNull.Value.Equals(drInfo["Huy"]) || adaf.ToInt(drInfo["Huy"], 0) != 0)
            {
                // An empty or non-zero Huy value is reset to 0, so a saved bill is never marked
                // cancelled.
                drInfo["Huy"] = 0;
            }

            //Đảm bảo là hóa đơn bán sỉ
            if (DBNull.Value.Equals(drInfo["SiLe"]) || adaf.ToInt(drInfo["SiLe"], 0) != 1)
            {
                // SiLe is forced to 1, which marks this as a wholesale bill.
                drInfo["SiLe"] = 1;
            }

            //Đảm bảo là loại thuế
            int LoaiThue = GetLoaiThue();
            // The tax type from GetLoaiThue is stored in the MaNVKD column.
            if (adaf.ToInt(drInfo["MaNVKD"], 0) != LoaiThue)
            {
                drInfo["MaNVKD"] = LoaiThue;
            }

            if (Mode == adalib.Status_Form.New)
            {
                drInfo["Field3"] = DateTime.Now; // the time the stay began, as the restaurant screen keeps it
                // The save path is chosen by Mode. When Mode is neither New nor Update, nothing is
                // written and the method returns the false it started with.
                hasChanged = LuuHoaDonNewMode(InHoaDon, hasChanged);
            }

            if (Mode == adalib.Status_Form.Update)
            {
                hasChanged = LuuHoaDonUpdateMode(InHoaDon, hasChanged);
            }
            return hasChanged;
        }

        /// <summary>
        /// Lưu hóa đơn khi ở chế độ nhập mới
        /// </summary>
        /// <param name="InHoaDon"></param>
        /// <returns></returns>
        private bool LuuHoaDonNewMode(bool InHoaDon, bool hasChanged)
        {
            // Inserts the new header, suffixes ID1 with the identity value, then writes items and
            // returns with the final ID1. The hasChanged parameter is captured by the lambda, so
            // assignments inside it are the value returned at the end.
            adalib.Db.ExeNoTran(dbe =>
            {
                dbe.BeginTransaction();

                // ID1 and ID2 are fetched again inside this transaction and written to the info
                // row before the first insert.
                GetID1();
                GetID2();

                drInfo["ID1"] = ID1;
                drInfo["ID2"] = ID2;

                dbe.UpdateTable("select * from S04T_HOADONBAN_INFO_tmp",
                    dtInfo
                    );

                // @@IDENTITY is the identity this connection's insert was given, as in the
                // restaurant cashier, so bills saved at once on two terminals keep their own.
                intIDTuTang = Convert.ToInt64(dbe.ExecQuery_Scalar("select @@IDENTITY"));
                // For example, ID1 "HD0005" with identity 123 becomes "HD0005_123". The header is
                // then written again carrying this value.
                ID1 = ID1 + "_" + intIDTuTang.ToString();
                drInfo["ID1"] = ID1;
                dbe.UpdateTable("select * from S04T_HOADONBAN_INFO_tmp", dtInfo);

                // The header insert is committed on its own, before the items are stamped and
                // saved in the second transaction.
                dbe.Commit();

                try
                {
                    dbe.BeginTransaction();
                    //Lấy lại ID1 nếu thêm mới trùng ID1
                    dtInfo = dbe.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO_tmp where IDTuTang = @IDTuTang", new object[] { "@IDTuTang", SqlDbType.BigInt, intIDTuTang });

                    //Cập nhật hóa đơn
                    foreach (DataRow r in dtItem.Rows)
                    {
                        // Only added or modified rows get the new ID1 and Huy = 0. Unchanged rows
                        // keep their values.
                        if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                        {
                            r["ID1"] = ID1;
                            r["Huy"] = 0;
                        }
                    }

                    //Trả hàng
                    foreach (DataRow r in dtReturnItem.Rows)
                    {
                        if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                        {
                            r["ID1"] = ID1;
                            r["Huy"] = 0;
                        }
                    }

                    //1 hóa đơn chỉ có 1 phiếu trả hàng nên Info chỉ có 1 detail thôi
                    if (dtReturnInfo.Rows.Count > 0)
                    {
                        // Only the first return-header row is stamped, because a bill has at most
                        // one return slip.
                        dtReturnInfo.Rows[0]["ID1"] = ID1;
                        dtReturnInfo.Rows[0]["MaKV"] = dtInfo.Rows[0]["MaKV"];
                        dtReturnInfo.Rows[0]["MaBan"] = dtInfo.Rows[0]["MaBan"];
                    }

                    // Each table is written only when GetChanges reports pending changes, and each
                    // write sets hasChanged.
                    if (dtInfo.GetChanges() != null)
                    {
                        dbe.UpdateTable("select * from S04T_HOADONBAN_INFO_tmp",
                            dtInfo
                            );

                        hasChanged = true;
                    }

                    if (dtItem.GetChanges() != null)
                    {
                        dbe.UpdateTable("select * from S04T_HOADONBAN_ITEM_tmp",
                            dtItem
                            );

                        hasChanged = true;
                    }

                    //Cập nhật luôn hóa đơn trả hàng
                    if (dtReturnInfo.GetChanges() != null)
                    {
                        dbe.UpdateTable("select * from S04T_PhieuTraHangKH_INFO_tmp",
                            dtReturnInfo
                            );
                        hasChanged = true;
                    }

                    if (dtReturnItem.GetChanges() != null)
                    {
                        dbe.UpdateTable("select * from S04T_PhieuTraHangKH_ITEM_tmp",
                            dtReturnItem
                            );
                        hasChanged = true;
                    }

                    // The ID1 counter is advanced within the same transaction as the item writes.
                    TangID1(dbe);

                    // The colour of the table cell at iTableRow, iTableCol is set to 0 after the
                    // bill is saved.
                    SetColorTable(iTableRow, iTableCol, 0);

                    // ID2 is advanced only when printing a bill whose TrangThai is not 2.
                    if (adaf.ToInt(drInfo["TrangThai"], 0) != 2
                        & InHoaDon)
                        TangID2();

                    dbe.Commit();
                }
                catch (Exception ex)
                {
                    // On failure the second transaction is rolled back and a warning is shown. The
                    // header committed earlier stays in the temporary table.
                    dbe.Rollback();
                    adav.Msg.Warning("Không lưu hóa đơn được.", ex);
                }
            });

            // hasChanged arrives as true from LuuHoaDon_Tmp in New mode, so the result is true
            // whether or not the second transaction commits.
            return hasChanged;
        }

        /// <summary>
        /// Lưu hóa đơn khi ở chế độ sửa
        /// </summary>
        /// <param name="InHoaDon"></param>
        /// <returns></returns>
        private bool LuuHoaDonUpdateMode(bool InHoaDon, bool hasChanged)
        {
            //Ép buộc các dòng thay đổi là ID1
            foreach (DataRow r in dtItem.Rows)
            {
                // Added or modified item and return rows are stamped with the current ID1 and Huy
                // = 0 before they are written.
                if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                {
                    r["ID1"] = ID1;
                    r["Huy"] = 0;
                }
            }

            //Trả hàng
            foreach (DataRow r in dtReturnItem.Rows)
            {
                if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                {
                    r["ID1"] = ID1;
                    r["Huy"] = 0;
                }
            }

            //1 hóa đơn chỉ có 1 phiếu trả hàng nên Info chỉ có 1 detail thôi
            if (dtReturnInfo.Rows.Count > 0)
            {
                // The return header takes ID1, area and table from the bill's first info row. This
                // requires dtInfo to hold a row.
                dtReturnInfo.Rows[0]["ID1"] = ID1;
                dtReturnInfo.Rows[0]["MaKV"] = dtInfo.Rows[0]["MaKV"];
                dtReturnInfo.Rows[0]["MaBan"] = dtInfo.Rows[0]["MaBan"];
            }

            bool increID2 = false;
            //Nếu lúc này là hóa đơn rỗng và chưa có hàng được gọi lên 
            //Tăng ID nếu là in hóa đơn
            if (txtID2.IsEmpty)
            {
                // When the form shows no ID2, a new one is fetched and stored in the info row, and
                // increID2 makes the transaction below advance the ID2 counter.
                increID2 = true;
                GetID2();
                drInfo["ID2"] = ID2;
            }

            //Update dữ liệu
            bool hasChangeInfo = true;
            bool hasChangeItem = true;
            bool hasChangeReturnInfo = true;
            bool hasChangeReturnItem = true;

            // All writes and the ID2 increment share one transaction, so a failure leaves none of
            // them committed.
            adalib.Db.ExeNoTran(dbe =>
            {
                try
                {
                    //Thực hiện các thao tác tăng ID, Hủy bàn, chuyển bàn cần xử lý Transaction đàng hoàng
                    dbe.BeginTransaction();

                    if (hasChangeInfo)
                    {
                        dbe.UpdateTable("select * from S04T_HOADONBAN_INFO_tmp",
                            dtInfo
                            );

                        hasChanged = true;
                    }

                    if (hasChangeItem)
                    {
                        dbe.UpdateTable("select * from S04T_HOADONBAN_ITEM_tmp",
                            dtItem
                            );
                        hasChanged = true;
                    }

                    //Cập nhật luôn hóa đơn trả hàng
                    if (hasChangeReturnInfo)
                    {
                        dbe.UpdateTable("select * from S04T_PhieuTraHangKH_INFO_tmp",
                            dtReturnInfo);
                        hasChanged = true;
                    }

                    if (hasChangeReturnItem)
                    {
                        dbe.UpdateTable("select * from S04T_PhieuTraHangKH_ITEM_tmp",
                            dtReturnItem);
                        hasChanged = true;
                    }

                    // ID2 advances when it was just assigned, or when printing a bill whose
                    // TrangThai is not 2.
                    if (increID2
                        || (adaf.ToInt(drInfo["TrangThai"], 0) != 2
                        & InHoaDon))
                    {
                        TangID2(dbe);
                    }

                    dbe.Commit();
                }
                catch (Exception ex)
                {
                    // Errors are rolled back and passed to LogWarning, unlike New mode, which
                    // calls Warning.
                    dbe.Rollback();
                    adav.Msg.LogWarning("Không lưu hóa đơn được.", ex);
                }
            } //Kết thúc transaction
            );

            // The result is true once any table write inside the transaction has run, even if a
            // later step then rolled back.
            bool result = hasChanged;

            return result;
        }

        #endregion
    }
}
