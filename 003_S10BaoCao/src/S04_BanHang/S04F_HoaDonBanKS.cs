/*
 * Builds the sales-invoice form for table and room service. The constructor resets the per-invoice
 * state and empty tables, and LoadData then loads lookup data, fills the combo boxes and builds
 * the table-selection grid. MergeData_KhuVuc_Ban lays out each area's tables five to a row, with
 * GetListBan supplying the tables. KhoiTaoKhuVuc binds that layout to gTable and styles it.
 * LoadGridCellStyle takes the colours for the table-state styles from the legend labels, so the
 * grid matches the legend. LoadData depends on controls that the constructor creates through
 * InitializeComponent, so it must run after the constructor.
 */
namespace S04_BanHang
{
using GlobalRequest = PrineVo.GlobalRequest;
    using TalriRo;
    using PrineVo;
    using PrineVo.Controls.Panel;
    using PrineVo.Custom.AdalineDropdown;
    using PrineVo.Properties;
    using PrineVo.Views;
    using Bill_Mod_BanHang;
    using Bill_Modules;
    using Bill_Modules.Bill_BanHang;
    using Bill_Modules.Bill_BanHang.ThuNgan;
    using C1.Win.C1FlexGrid;
    using MetroFramework;
    using MetroFramework.Controls;
    using MetroFramework.Forms;
    using Microsoft.VisualBasic.CompilerServices;
    using S00_DanhMuc;
    using S07_KhuyenMai;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class S04F_HoaDonBanKS : MetroForm
    {
        /// <summary>
        /// Current editing state of the form; the constructor starts it as AddNew.
        /// </summary>
        protected Status_Form Mode;
        private DataRow drInfo;
        private DataRow drItem;
        private DataRow drReturnInfo;
        private DataRow drReturnItem;
        private DataTable dtInfo;
        private DataTable dtItem;
        private DataTable dtReturnInfo;
        private DataTable dtReturnItem;
        private DataTable dtListPrice;
        private DataTable dtTinhGio1;
        private DataTable dtNhomHangHangHoa;
        private DataTable dtKhuVucKaraoke;
        private DataTable dtPriceCol;
        private DataTable dtCTKM;
        private DataTable dtKhuyenMaiTangHang;
        private DataTable dtChietKhauHangHoa;
        private DataTable dtGoiMonNhanh;
        private DataRow[] drGoiMonNhanh;
        private IDictionary<string, string> controlMap;
        /// <summary>
        /// Selected row indexes in the item and return-item tables; -1 means no row is selected.
        /// </summary>
        private int RowItem;
        private int RowReturnItem;
        private long intIDTuTang;
        private int iTableCol;
        private int iTableRow;
        /// <summary>
        /// Grid styles for table states; LoadGridCellStyle creates them and takes each colour from
        /// its legend label.
        /// </summary>
        private CellStyle styleBanSelected;
        private CellStyle styleBanTrong;
        private CellStyle styleBanPrintBill;
        private CellStyle styleBanEmpty;
        private CellStyle styleDatPhong;
        /// <summary>
        /// Style for a delete cell in gItem, shown as blue underlined Arial 11 text.
        /// </summary>
        private CellStyle cellDel;
        private bool isChuyenGop;
        private bool isFindTable;
        private bool flagChonBanNhanh;
        private bool bReloadCT;
        private PopupEditor popupChuyenGop;
        private S04F_HoaDonBanKS_ChuyenGopPhong pnlChuyenGop;
        private IContainer components;
        private ToolTip ToolTip1;
        private AdaTextBox txtTrangThai;
        private CheckBox chkSTTienPVu;
        private CheckBox chkSTTien;
        private AdalineComboBox cboMaKH;
        private AdaTextBox txtTamUng;
        private AdaTextBox txtPhiPhucVu;
        private AdalineComboBox cboNVPVu;
        private AdaTextBox txtTienPhiPhucVu;
        private AdaGrid gTable;
        private Panel pnlLayoutTongCong;
        private AdaTextBox txtTongTien;
        private AdaTextBox txtTienHang;
        private AdaTextBox txtCK;
        private AdaTextBox txtTienCK;
        private AdaTextBox txtTienThue;
        private AdaTextBox txtMaKV;
        private AdaGrid gDish;
        private AdaGrid gItem;
        private Button btnChoTraMon;
        private GroupBox grpLayoutChonMonNhanh;
        private AdaAutoCompleteTextBox txtDishID;
        private AdaTextBox txtQty;
        private AdaTextBox txtMaBan;
        private AdaTextBox txtAreaName;
        private Label Label6;
        private Label lblTable;
        private Label Label22;
        private Label lblTableSelect;
        private Label Label24;
        private Label Label26;
        private Label lblTablePrintBill;
        private LinkLabel lnkChuyenGopBan;
        private Button lnkTaoMonNhanh;
        private Panel pnlLayoutBottom;
        private Label lblUser;
        private Button btnF4;
        private Button btnF9;
        private Button btnMoRong;
        private Button btnDatPhong;
        private Label Label5;
        private Label Label4;
        private Label Label2;
        private Label Label1;
        private Panel Panel9;
        private Label Label11;
        private Label lblGia;
        private Button btnF8;
        private LinkLabel LnkRefresh;
        private Label lblKhachDua;
        private AdaTextBox txtField4;
        private Label Label36;
        private AdaTextBox txtTienTraLai;
        private LinkLabel lnkTienGio;
        private CheckBox chkTinhGio;
        private AdaDateTimePicker dtpNgayRa;
        private AdaTextBox txtSoKhachHang;
        private Button btnGomNhom;
        private Button btnHienThiMon;
        private LinkLabel LnkChoInLaiPhieu;
        private AdaTextBox txtField1;
        private LinkLabel LnkChoXoaTienGio;
        private LinkLabel LnkSuaCKSauKhiInHD;
        private Button LnkTachBill;
        private Button btnKMai;
        private Button btnTheVip;
        private LinkLabel LnkLuuThongTin2;
        private LinkLabel LnkChoSuaNgayVaoTienGio;
        private AdaAutoCompleteTextBox txtChonBan;
        private Label Label47;
        private AdaDateTimePicker dtpNgayVao1;
        private AdaTextBox txtSoLanInCheBien;
        private Button btnKetCa;
        private LinkLabel LnkInCheBienRoiInThanhToan;
        private Label lblGioVao;
        private AdaTextBox txtDienThoai;
        private GroupBox gbcheckinout;
        private GroupBox gbTinhGio;
        private RadioButton radLoaiThueAuto;
        private RadioButton radLoaiThueNgay;
        private RadioButton radLoaiThueDem;
        private RadioButton radLoaiThueGio;
        private Label label7;
        private AdaTextBox txtTienGio;
        private AdaTextBox txtPhutVao1;
        private AdaTextBox txtGioVao1;
        private AdaTextBox txtPhutRa;
        private AdaTextBox txtGioRa;
        private Label label9;
        private Label lblTableBook;
        private MetroContextMenu ctmSettingActions;
        private ToolStripMenuItem tlsThietLapNgonNgu;
        private ToolStripMenuItem tlsThietLapLuoi;
        private ToolStripMenuItem tlsLuuDinhDangLuoi;
        private MetroComboBox cboThueSuat;
        private AdalineSlider pnlThongTinTienGio;
        private AdalineSlider pnlMoRong;
        public AdalineComboBox cboNVChonMon;
        public LinkLabel LnkCauHinhReport;
        public LinkLabel LnkSuaPhieuTraMon;
        public LinkLabel LnkSuaPhieuCheBien;
        public AdaTextBox txtID1;
        public AdaTextBox txtID2;
        public AdaDateTimePicker dtpNgayHT;
        public AdaTextBox txtSoGio;
        public LinkLabel LnkSuaPhieuTT;
        public AdalineComboBox cboMaNVLap;
        public AdaTextBox txtTienGioold;
        public AdaTextBox txtGhiChu;
        public AdaDateTimePicker dtpNgayLap;
        public LinkLabel lnkLuuThongTin;
        public AdaTextBox txtGioVao;
        public AdaDateTimePicker dtpNgayVao;
        public AdalineComboBox cboLoaiThanhToan;
        public AdaTextBox txtField2;
        public AdaTextBox txtPhutVao;
        public Label lblNgayGioVao;
        private GroupBox grpLayoutStatus;
        /// <summary>
        /// Highlight colour for a chosen table, built from RGB (255, 141, 15).
        /// </summary>
        private Color ColorBanChon = Color.FromArgb(255, 0x8d, 15);
        private bool Loading = false;
        private bool isSelectTable = false;

        protected string lg
        {
            get
            {
                return GlobalRequest.Request.Language;
            }
        }

        public string MaTheVip { get; set; }

        /// <summary>
        /// Exposes the text of txtID1, so reading or setting ID1 works directly on that text box.
        /// </summary>
        public string ID1
        {
            get
            {
                return this.txtID1.Text;
            }
            set
            {
                this.txtID1.Text = value;
            }
        }

        /// <summary>
        /// Exposes the text of txtID2 in the same way as ID1.
        /// </summary>
        public string ID2
        {
            get
            {
                return this.txtID2.Text;
            }
            set
            {
                this.txtID2.Text = value;
            }
        }

        public S04F_HoaDonBanKS()
        {
            // Must come first, because the lines below use gItem and gDish, which this call
            // creates.
            this.InitializeComponent();
            this.RowItem = -1;
            this.RowReturnItem = -1;
            this.intIDTuTang = 0L;
            this.isChuyenGop = false;
            this.isFindTable = false;
            this.flagChonBanNhanh = false;
            this.bReloadCT = false;
            this.Mode = Status_Form.AddNew;
            // Starts with empty, column-less tables, so code that runs before any data is loaded
            // sees zero rows instead of null.
            this.dtInfo = new DataTable();
            this.dtItem = new DataTable();
            this.dtReturnInfo = new DataTable();
            this.dtReturnItem = new DataTable();
            this.dtTinhGio1 = new DataTable();
            // Both grids get names under the S04F_HoaDonBan prefix, not this form's own class
            // name.
            this.gItem.Options.GridName = "S04F_HoaDonBan.gItem";
            this.gDish.Options.GridName = "S04F_HoaDonBan.gDish";
        }

        private void KhoiTaoTableKhuyenMaiTangHang()
        {
            // Builds the free-gift promotion table, one row per group and item, holding the
            // quantity granted in SoLuong and the quantity already added in SoLuongDaThemVao. An
            // existing table is reused rather than replaced.
            TalriRo.Utils.Run(delegate {
                if (this.dtKhuyenMaiTangHang == null)
                {
                    this.dtKhuyenMaiTangHang = new DataTable();
                }
                this.dtKhuyenMaiTangHang.Columns.Add("NhomKM", typeof(int));
                this.dtKhuyenMaiTangHang.Columns.Add("MaHang", typeof(string));
                this.dtKhuyenMaiTangHang.Columns.Add("TenHang", typeof(string));
                this.dtKhuyenMaiTangHang.Columns.Add("DVT", typeof(string));
                this.dtKhuyenMaiTangHang.Columns.Add("SoLuong", typeof(double));
                this.dtKhuyenMaiTangHang.Columns.Add("SoLuongDaThemVao", typeof(double));
            });
        }

        /// <summary>
        /// Runs the form's start-up loading, in the order shown.
        /// </summary>
        private void LoadData()
        {
            this.LayThamSoHeThong();
            // Creates the promotion table before the promotion programmes for the current date are
            // read.
            this.KhoiTaoTableKhuyenMaiTangHang();
            TalriRo.Utils.Run(delegate {
                this.dtCTKM = BillKhuyenMai.LayChuongTrinhKM(DateTime.Now);
            });
            // Loads item discounts through a stored procedure, passing an empty @MaKM.
            this.dtChietKhauHangHoa = Db.ProcReturnTable("S07S_LayChietKhauHangHoa", new object[] { "@MaKM", SqlDbType.NVarChar, "" });
            // Reads every quick-order row from S00T_HangHoa_GoiMonNhanh through the same helper,
            // using a plain SQL query.
            this.dtGoiMonNhanh = Db.ProcReturnTable("Select * from S00T_HangHoa_GoiMonNhanh", new object[0]);
            // Builds the table grid, then the karaoke table list and the item list.
            this.KhoiTaoKhuVuc();
            this.dtKhuVucKaraoke = this.DanhSachBanKaraoke();
            this.KhoiTaoDanhSachHangHoa();
            // Sets the default customer code KhachLe before the data source is attached.
            this.cboMaKH.aaValueCode = "KhachLe";
            this.cboMaKH.AddStore("S00S_GetCodeNhame_KhachHang", true);
            this.cboMaKH.AddParams("@lang", SqlDbType.NVarChar, this.lg);
            this.cboNVPVu.AddStore("S00S_GetCodeNhame_NhanVien", true);
            this.cboNVPVu.AddParams("@lang", SqlDbType.NVarChar, this.lg);
            this.cboNVChonMon.AddStore("S00S_GetCodeNhame_NhanVien", true);
            this.cboNVChonMon.AddParams("@lang", SqlDbType.NVarChar, this.lg);
            this.cboMaNVLap.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            // The staff member who creates the invoice defaults to BillBanHang.strNVDangNhap.
            this.cboMaNVLap.aaValueCode = BillBanHang.strNVDangNhap;
            this.cboThueSuat.DataSource = BillDanhMuc.GetCodeNameThueSuat();
            this.cboThueSuat.DisplayMember = "Name";
            this.cboThueSuat.ValueMember = "Code";
            this.cboLoaiThanhToan.DataSource = BillDanhMuc.GetCodeName_HinhThucTT_TM();
            // Payment type defaults to the code TM.
            this.cboLoaiThanhToan.aaValueCode = "TM";
            // Styles are created before UISetting.SetControl runs on the whole form.
            this.LoadGridCellStyle();
            UISetting.SetControl(this, null);
            // Loads the move/merge panel's area list with argument 0 when moving a table and 1
            // when merging. If neither option is checked, the list is left as it is.
            if (this.pnlChuyenGop.radChuyenBan.Checked)
            {
                this.pnlChuyenGop.cboKhuVucChuyen.DataSource = BillBanHang.GetCodeName_AreaID(0);
            }
            else if (this.pnlChuyenGop.rabGopBan.Checked)
            {
                this.pnlChuyenGop.cboKhuVucChuyen.DataSource = BillBanHang.GetCodeName_AreaID(1);
            }
            // Feeds the autocomplete boxes: table codes for choosing a table, and finished items
            // for quick dish entry.
            this.txtChonBan.aaLoadData = BillBanHang.GetCodeNameKhuBuc_Ban_TextSearch();
            this.txtDishID.aaLoadData = BillDanhMuc.GetCodeName_HangHoa_ThanhPham();
            this.SetupTinhTienGio();
            this.SetupFileCauHinh();
            BillSettings.SetupFilePhieuThanhToan();
            this.dtPriceCol = BillBanHang.GetPriceCol();
            // Loads the price list with an empty first argument and the current language.
            this.dtListPrice = BillBanHang.GetListPrice("", this.lg);
            // Picks the first FileReport whose DefaultFlg is 1 and whose BanSao is 0, treating
            // null as 0. Convert.ToString turns a null result into an empty string.
            BillThamSo.PhieuTTMacDinh = Convert.ToString(Db.QueryScalar("select top 1 FileReport from dbo.sys_CauHinhPhieuThanhToan where isnull(DefaultFlg,0) = 1 and isnull(BanSao,0) = 0", new object[0]));
        }

        /// <summary>
        /// Each table state gets its own named style whose BackColor is copied from its legend
        /// label. Changing a label's colour in the designer changes the grid too. styleBanTrong has
        /// no colour set here.
        /// </summary>
        private void LoadGridCellStyle()
        {
            this.styleBanSelected = this.gTable.Styles.Add("styleBanSelected");
            this.styleBanSelected.BackColor = this.lblTableSelect.BackColor;
            this.styleBanTrong = this.gTable.Styles.Add("cs2");
            this.styleBanPrintBill = this.gTable.Styles.Add("styleBanPrintBill");
            this.styleBanPrintBill.BackColor = this.lblTablePrintBill.BackColor;
            this.styleDatPhong = this.gTable.Styles.Add("styleDatPhong");
            this.styleDatPhong.BackColor = this.lblTableBook.BackColor;
            this.styleBanEmpty = this.gTable.Styles.Add("styleBanEmpty");
            this.styleBanEmpty.BackColor = this.lblTable.BackColor;
            this.cellDel = this.gItem.Styles.Add("cellDel");
            this.cellDel.TextAlign = TextAlignEnum.CenterBottom;
            this.cellDel.Font = new Font("Arial", 11f, FontStyle.Underline);
            this.cellDel.ForeColor = Color.Blue;
        }

        private void LayThamSoHeThong()
        {
        }

        /// <summary>
        /// Binds the area/table layout to gTable and formats it. Redraw is turned off during the
        /// work and back on at the end. If an exception is raised, the error is shown and the rest
        /// is skipped, which can leave Redraw off.
        /// </summary>
        private void KhoiTaoKhuVuc()
        {
            try
            {
                this.gTable.Redraw = false;
                DataTable dtBan = this.GetListBan();
                DataTable dtKhuVuc = BillDanhMuc.GetCodeName_KhuVuc();
                this.gTable.DataSource = this.MergeData_KhuVuc_Ban(dtBan, dtKhuVuc);
                this.gTable.SelectionMode = SelectionModeEnum.Cell;
                this.gTable.ExtendLastCol = true;
                this.gTable.Tree.Style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols;
                // The tree lines and symbols are drawn in column 1.
                this.gTable.Tree.Column = 1;
                this.gTable.Styles.Normal.Border.Style = BorderStyleEnum.Groove;
                this.gTable.Styles.Normal.Trimming = StringTrimming.EllipsisPath;
                CellStyle styleNode = this.gTable.Styles[CellStyleEnum.Subtotal0];
                styleNode.BackColor = Color.FromArgb(228, 237, 247);
                styleNode.ForeColor = Color.Blue;
                styleNode.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point);
                try
                {
                    // Numbers the rows in column 0 from row 2 onward as the row index minus one;
                    // row 2 shows 1 and row 3 shows 2.
                    int lastRow = this.gTable.Rows.Count - 1;
                    for (int i = 2; i <= lastRow; i++)
                    {
                        this.gTable[i, 0] = i - 1;
                    }
                    int lastCol = this.gTable.Cols.Count - 1;
                    for (int j = 1; j <= lastCol; j++)
                    {
                        // Columns narrower than 3 pixels are collapsed to zero width. Negative
                        // widths, which a grid uses for its default width, are left alone.
                        if (this.gTable.Cols[j].Width >= 0 && this.gTable.Cols[j].Width < 3)
                        {
                            this.gTable.Cols[j].Width = 0;
                        }
                    }
                }
                catch (Exception exception1)
                {
                    Msg.LoadDataError(exception1, false);
                }
                this.gTable.Cols.Fixed = 1;
                foreach (Row row in this.gTable.Rows)
                {
                    // For each top-level node row, copies into the node's MaKV cell the TenKV of
                    // each row below it, up to the next top-level node. The last row before the
                    // next node therefore sets the value that remains.
                    if (row.IsNode && row.Node.Level == 0)
                    {
                        int lastIndex = this.gTable.Rows.Count - 1;
                        for (int k = row.Index + 1; k <= lastIndex; k++)
                        {
                            Row nextRow = this.gTable.Rows[k];
                            if (nextRow.IsNode && nextRow.Node.Level == 0)
                            {
                                break;
                            }
                            row["MaKV"] = nextRow["TenKV"];
                        }
                    }
                }
                this.gTable.Row = -1;
                this.gTable.Cols["MaKV"].Width = 10;
                this.gTable.Cols["TenKV"].Visible = false;
                this.gTable.AllowMerging = AllowMergingEnum.Nodes;
                int colCount = this.gTable.Cols.Count - 1;
                // Sets every column from index 2 to a width of 45 with centred text, so table
                // codes sit in equal square-like cells together with the row height of 36.
                for (int c = 2; c <= colCount; c++)
                {
                    this.gTable.Cols[c].Width = 45;
                    this.gTable.Cols[c].TextAlign = TextAlignEnum.CenterCenter;
                }
                // These styles are added on every call, so a reload reuses the names cs0, csb and
                // csc.
                CellStyle styleBan = this.gTable.Styles.Add("cs0");
                styleBan.BackColor = this.lblTable.BackColor;
                CellStyle styleKhuVuc = this.gTable.Styles.Add("csb");
                // A transparent fore colour hides the area code in column 1 of rows that hold
                // tables, while the cell keeps the table background.
                styleKhuVuc.ForeColor = Color.Transparent;
                styleKhuVuc.BackColor = this.lblTable.BackColor;
                CellStyle styleTrong = this.gTable.Styles.Add("csc");
                styleTrong.Border.Style = BorderStyleEnum.None;
                styleTrong.BackColor = this.lblTable.BackColor;
                int rowCount = this.gTable.Rows.Count - 1;
                for (int r = this.gTable.Rows.Fixed; r <= rowCount; r++)
                {
                    int lastColumn = this.gTable.Cols.Count - 1;
                    for (int c = this.gTable.Cols.Fixed; c <= lastColumn; c++)
                    {
                        if (!this.gTable.Rows[r].IsNode)
                        {
                            // Cells never filled by MergeData_KhuVuc_Ban hold DBNull or an empty
                            // string, and both give an empty ToString. Such cells get the
                            // borderless style, and cells with a table code get the table style.
                            if (this.gTable[r, c].ToString() == string.Empty)
                            {
                                this.gTable.SetCellStyle(r, c, styleTrong);
                            }
                            else
                            {
                                this.gTable.SetCellStyle(r, c, styleBan);
                                this.gTable.SetCellStyle(r, 1, styleKhuVuc);
                            }
                        }
                    }
                    this.gTable.Rows[r].Height = 36;
                }
                this.gTable.Styles.EmptyArea.BackColor = Color.Transparent;
                this.gTable.Redraw = true;
            }
            catch (Exception exception2)
            {
                Msg.LoadDataError(exception2, false);
            }
        }

        /// <summary>
        /// Returns the tables from BillDanhMuc. On failure it shows the error and a warning, then
        /// returns an empty table, so the caller still gets a DataTable.
        /// </summary>
        private DataTable GetListBan()
        {
            try
            {
                return BillDanhMuc.GetListBan();
            }
            catch (Exception exception1)
            {
                Msg.LoadDataError(exception1, false);
                Msg.Warning("Không lấy được danh sách khu vực / bàn", null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Lays out tables by area, with at most five table codes per row in Col1 to Col5. Each
        /// area starts a new row carrying its code and name, even if it has no tables. Example: an
        /// area with 7 tables gets row 1 with tables 1 to 5 and row 2 with tables 6 and 7 in Col1
        /// and Col2, and Col3 to Col5 set to an empty string. Unused cells in the last row keep
        /// DBNull, except on continuation rows, which are pre-filled with empty strings.
        /// </summary>
        public DataTable MergeData_KhuVuc_Ban(DataTable dtBan, DataTable dtKhuVuc)
        {
            DataTable table = new DataTable();
            table.Columns.Add("MaKV");
            table.Columns.Add("TenKV");
            table.Columns.Add("Col1");
            table.Columns.Add("Col2");
            table.Columns.Add("Col3");
            table.Columns.Add("Col4");
            table.Columns.Add("Col5");
            try
            {
                int num = 0;
                foreach (DataRow row2 in dtKhuVuc.Rows)
                {
                    // Single quotes in the area code are doubled so the code can be used inside
                    // the quoted Select filter expression.
                    DataRow[] rowArray = dtBan.Select("MaKV='" + row2["Code"].ToString().Replace("'", "''") + "'");
                    // num3 is the next column index to fill; index 2 is Col1, and reaching 7 means
                    // the row is full.
                    int num3 = 2;
                    DataRow row = table.NewRow();
                    table.Rows.Add(row);
                    row["MaKV"] = row2["Code"];
                    row["TenKV"] = row2["Name"];
                    int num4 = checked(((int)rowArray.Length) - 1);
                    int index = 0;
                    while (index <= num4)
                    {
                        // When the current row is full, starts a new row for the same area and
                        // blanks Col1 to Col5 before placing the next table.
                        if ((num3 == 7) && (index < rowArray.Length))
                        {
                            num3 = 2;
                            num = checked(num + 1);
                            row = table.NewRow();
                            table.Rows.Add(row);
                            row["MaKV"] = row2["Code"];
                            row["TenKV"] = row2["Name"];
                            int num5 = 2;
                            do
                            {
                                row[num5] = "";
                                num5 = checked(num5 + 1);
                            }
                            while (num5 <= 6);
                        }
                        row[num3] = rowArray[index]["MaBan"];
                        num3++;
                        index++;
                    }
                }
            }
            catch (Exception exception1)
            {
                // On error the message is shown and the rows built so far are returned.
                Msg.LoadDataError(exception1, false);
            }
            return table;
        }
    }
}
