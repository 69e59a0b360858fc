/*
 * Runs the sales invoice form. The constructor resets the row cursors and flags and creates empty
 * tables; LoadData then fills the lookups, promotion, price and table data from the database and
 * styles the table-picker grid. The table picker is built in two steps: GetListBan reads the
 * tables with their area codes, MergeData_KhuVuc_Ban lays them out five to a row under each area,
 * and KhoiTaoKhuVuc binds that result to gTable and styles it. LoadData must run after the
 * constructor, because it works on controls that InitializeComponent creates.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using MetroFramework.Controls;
using Microsoft.VisualBasic.CompilerServices;
using S00_DanhMuc;
using S07_KhuyenMai;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
        /// <summary>
        /// Whether the form is adding or editing; the constructor starts it at Status_Form.Add.
        /// </summary>
        protected Status_Form Mode;
        private DataTable dtInfo;
        private DataRow drInfo;
        private DataTable dtItem;
        private DataRow drItem;
        /// <summary>
        /// Index of the current row in the item table; -1 means no row is selected, and the
        /// constructor sets that value.
        /// </summary>
        private int RowItem;
        private DataTable dtReturnInfo;
        private DataRow drReturnInfo;
        private DataTable dtReturnItem;
        private DataRow drReturnItem;
        /// <summary>
        /// Index of the current row in the returned-items table, kept the same way as RowItem, with
        /// -1 for none.
        /// </summary>
        private int RowReturnItem;
        private long intIDTuTang;
        private DataTable dtListPrice;
        private DataTable dtTinhGio1;
        private DataTable dtThamSoHeThong;
        private DataTable dtKhuVuc;
        private DataTable dtMaBan;
        private DataTable dtNhomHangHangHoa;
        private DataTable dtKhuVucKaraoke;
        private int iTableCol;
        private int iTableRow;
        /// <summary>
        /// Colours copied in LoadData from the legend labels lblTableSelect, lblTablePrintCB and
        /// lblTablePrintBill, so grid cells match the legend shown on the form.
        /// </summary>
        private Color Color0;
        private Color Color1;
        private Color Color2;
        private Color ColorBanChon;
        /// <summary>
        /// Styles registered on gTable in LoadData; cs1 to cs3 take Color0 to Color2 and cs4 takes
        /// the lblTable background.
        /// </summary>
        private CellStyle cs1;
        private CellStyle cs2;
        private CellStyle cs3;
        private CellStyle cs4;
        /// <summary>
        /// gTable style for the table currently chosen, filled with ColorBanChon.
        /// </summary>
        private CellStyle csBanDangChon;
        private DataTable dtPriceCol;
        private DataTable dtCTKM;
        private DataTable dtKhuyenMaiTangHang;
        private DataTable dtChietKhauHangHoa;
        private bool isChuyenGop;
        private bool isFindTable;
        private bool flagChonBanNhanh;
        private bool bReloadCT;
        private DataTable dtKhuVuc_Ban;
        private DataTable dtGoiMonNhanh;
        private DataRow[] drGoiMonNhanh;
        /// <summary>
        /// gItem style in underlined blue Arial, set up in LoadData.
        /// </summary>
        private CellStyle cellDel;
        public string MaTheVip;
        private IContainer components;
        private ToolTip ToolTip1;
        private Panel pnlMoRong;
        private AdalineComboBox cboLoaiThanhToan;
        private AdaTextBox txtTrangThai;
        private AdaTextBox txtID2;
        private CheckBox chkSTTienPVu;
        private CheckBox chkSTTien;
        private AdalineComboBox cboMaKH;
        private AdaDateTimePicker dtpNgayLap;
        private Label Label3;
        private LinkLabel LinkLabel2;
        private LinkLabel lnkLuuThongTin;
        private AdaTextBox txtID1;
        private AdaTextBox txtGhiChu;
        private AdaTextBox txtTamUng;
        private AdaTextBox txtPhiPhucVu;
        private AdalineComboBox cboMaNVLap;
        private AdalineComboBox cboNVPVu;
        private AdaTextBox txtTienPhiPhucVu;
        private AdaGrid gTable;
        private Panel pnlTraMon;
        private LinkLabel LnkInTraMon;
        private LinkLabel LinkLabel1;
        private AdaGrid gReturn;
        private Label Label7;
        private Panel pnlLayoutTongCong;
        private AdaTextBox txtTongTien;
        private AdaTextBox txtTienHang;
        private AdalineComboBox cboThueSuat;
        private AdaTextBox txtCK;
        private AdaTextBox txtTienCK;
        private AdaTextBox txtTienThue;
        private AdaTextBox txtMaKV;
        private AdaGrid gDish;
        private AdaGrid gItem;
        private Button btnChoTraMon;
        private GroupBox grpLayoutGoiMonNhanh;
        private AdaAutoCompleteTextBox txtDishID;
        private AdaTextBox txtQty;
        private AdaTextBox txtMaBan;
        private AdaTextBox txtAreaName;
        private LinkLabel lnkTraMon;
        private Label lblCurrentBanKhuVuc;
        private Label lblTable;
        private Label Label22;
        private Label lblTableSelect;
        private Label Label24;
        private Label Label26;
        private Label lblTablePrintBill;
        private Label lblTablePrintCB;
        private LinkLabel lnkChuyenGopBan;
        private Label Label29;
        private Button lnkTaoMonNhanh;
        private Panel pnlLayoutBottom;
        private Label lblUser;
        private Button btnF4;
        private Button btnF9;
        private Button btnMoRong;
        private Button btnInCheBien;
        private Button btnInTemLy;
        private Label Label5;
        private Label Label4;
        private Label Label2;
        private Label Label1;
        private Panel pnlLayoutInfoHD;
        private Label Label11;
        private AdalineComboBox cboNVChonMon;
        private Panel pnlGopBan;
        private Label Label30;
        private AdalineComboBox cboKhuVucChuyen;
        private Label lblBanChon;
        private Label lblKhuVucChon;
        private Label Label31;
        private Label Label32;
        private LinkLabel LinkLabel5;
        private LinkLabel lnkThucHienChuyenBan;
        private AdalineComboBox cboBanChuyen;
        private RadioButton rabGopBan;
        private RadioButton radChuyenBan;
        private Label lblGia;
        private Button btnF8;
        private LinkLabel LnkRefresh;
        private Label Label35;
        private AdaTextBox txtField4;
        private Label Label36;
        private AdaTextBox txtTienTraLai;
        private LinkLabel lnkTinhTienGio;
        private CheckBox chkTinhGio;
        private Panel pnlTienGio;
        private AdaDateTimePicker dtpNgayRa;
        private AdaTextBox txtPhutRa;
        private AdaTextBox txtGioRa;
        private LinkLabel btnLuuTinhTienGio;
        private LinkLabel LinkLabel6;
        private Label Label37;
        private Label lblNgayGioVao;
        private AdaDateTimePicker dtpNgayVao;
        private AdaTextBox txtTienGio;
        private AdaTextBox txtSoGio;
        private AdaTextBox txtSoKhachHang;
        private Button btnGomNhom;
        private Button btnHienThiMon;
        private Label Label38;
        private Label Label39;
        private Label Label40;
        private LinkLabel LnkSuaPhieuTT;
        private LinkLabel LnkChoInLaiPhieu;
        private AdaTextBox txtField1;
        private LinkLabel LnkChoXoaTienGio;
        private AdaDateTimePicker dtpNgayHT;
        private Panel pnlSoLuongTra;
        private AdaTextBox txtSoLuongTra;
        private Button btnTraMon;
        private LinkLabel LinkLabel7;
        private LinkLabel LnkSuaCKSauKhiInHD;
        private Button LnkTachBill;
        private Button btnKMai;
        private Button btnTheVip;
        private LinkLabel LnkTraMonInCheBien;
        private AdaTextBox txtField2;
        private AdaTextBox txtGioVao;
        private AdaTextBox txtPhutVao;
        private LinkLabel LnkLuuThongTin2;
        private LinkLabel LnkChoSuaNgayVaoTienGio;
        private AdaAutoCompleteTextBox txtChonBan;
        private Label Label47;
        private AdaTextBox txtPhutVao1;
        private AdaTextBox txtGioVao1;
        private AdaDateTimePicker dtpNgayVao1;
        private AdaTextBox txtSoLanInCheBien;
        private Button btnKetCa;
        private LinkLabel LnkSuaPhieuCheBien;
        private LinkLabel LnkSuaPhieuTraMon;
        private LinkLabel lnkTachGopBan;
        private LinkLabel LnkInCheBienRoiInThanhToan;
        private Label lblGioVao;
        private LinkLabel LnkChoSuaGiaBan;
        private AdaTextBox txtDienThoaiKH;
        private LinkLabel LnkCauHinhReport;
        private LinkLabel lnkItemAddPlus;
        private Label label8;
        private MetroContextMenu ctmSettingActions;
        private ToolStripMenuItem tlsThietLapNgonNgu;
        private ToolStripMenuItem tlsThietLapLuoi;
        private ToolStripMenuItem tlsLuuDinhDangLuoi;
        private Button btnESC;

        protected string lg
        {
            get
            {
                return GlobalRequest.Request.Language;
            }
        }

        /// <summary>
        /// Builds the controls, then puts cursors, flags and tables into their starting state
        /// before any data is loaded.
        /// </summary>
        public S04F_HoaDonBan()
        {
            this.InitializeComponent();
            this.RowItem = -1;
            this.RowReturnItem = -1;
            this.intIDTuTang = 0L;
            this.isChuyenGop = false;
            this.isFindTable = false;
            this.flagChonBanNhanh = false;
            this.bReloadCT = false;
            this.Mode = Status_Form.Add;
            this.dtInfo = new DataTable();
            this.dtItem = new DataTable();
            this.dtReturnInfo = new DataTable();
            this.dtReturnItem = new DataTable();
            this.dtThamSoHeThong = new DataTable();
            this.dtTinhGio1 = new DataTable();
            // On a virtual screen 1024 pixels wide or narrower, these three labels are hidden.
            if (!(SystemInformation.VirtualScreen.Width > 1024))
            {
                this.Label38.Visible = false;
                this.Label39.Visible = false;
                this.Label40.Visible = false;
            }
            this.cboThueSuat.aaCodeWidth = 100;
            // Fixed grid names give each grid a stable key that does not depend on the control
            // instance.
            this.gItem.Options.GridName = "S04F_HoaDonBan.gItem";
            this.gReturn.Options.GridName = "S04F_HoaDonBan.gReturn";
            this.gDish.Options.GridName = "S04F_HoaDonBan.gDish";
        }

        /// <summary>
        /// Gives the gift-promotion table its schema: promotion group, item code, name, unit,
        /// quantity and quantity already added. It creates the table only when the field is null,
        /// but it adds the columns on every call; LoadData calls it once.
        /// </summary>
        private void KhoiTaoTableKhuyenMaiTangHang()
        {
            if (this.dtKhuyenMaiTangHang == null)
            {
                this.dtKhuyenMaiTangHang = new DataTable();
            }
            this.dtKhuyenMaiTangHang.Columns.Add("NhomKM", typeof(int));
            this.dtKhuyenMaiTangHang.Columns.Add("MaHang");
            this.dtKhuyenMaiTangHang.Columns.Add("TenHang");
            this.dtKhuyenMaiTangHang.Columns.Add("DVT");
            this.dtKhuyenMaiTangHang.Columns.Add("SoLuong", typeof(double));
            this.dtKhuyenMaiTangHang.Columns.Add("SoLuongDaThemVao", typeof(double));
        }

        /// <summary>
        /// Loads everything the form needs, in an order that matters: tables such as dtKhuVuc and
        /// dtMaBan are read before KhoiTaoKhuVuc merges them. The colours are taken from the legend
        /// labels before the gTable styles that use them are created.
        /// </summary>
        private void LoadData()
        {
            this.LnkChoSuaGiaBan.Enabled = true;
            this.LayThamSoHeThong();
            this.KhoiTaoTableKhuyenMaiTangHang();
            this.iShowTraMonTrenCung();
            // Promotion programs that apply at the current moment, read once when the form loads.
            this.dtCTKM = BillKhuyenMai.LayChuongTrinhKM(DateTime.Now);
            // Per-item discounts, read with @MaKM passed as an empty string.
            this.dtChietKhauHangHoa = Db.ProcReturnTable("S07S_LayChietKhauHangHoa", new object[]
            {
                "@MaKM",
                SqlDbType.NVarChar,
                ""
            });
            this.dtGoiMonNhanh = Db.ProcReturnTable("Select * from S00T_HangHoa_GoiMonNhanh", new object[0]);
            this.dtKhuVuc = BillDanhMuc.GetCodeName_KhuVuc();
            // The table list must be loaded before KhoiTaoKhuVuc, which merges it with dtKhuVuc to
            // build the table grid.
            this.dtMaBan = this.GetListBan();
            this.KhoiTaoKhuVuc();
            this.dtKhuVucKaraoke = this.DanhSachBanKaraoke();
            this.KhoiTaoDanhSachHangHoa();
            this.cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();
            // Customer combo starts on the code "KhachLe"; AddStore and AddParams register the
            // procedure and the language for later lookups.
            this.cboMaKH.aaValueCode = "KhachLe";
            this.cboMaKH.AddStore("S00S_GetCodeNhame_KhachHang", true);
            this.cboMaKH.AddParams("@lang", SqlDbType.NVarChar, this.lg);
            this.cboNVPVu.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            this.cboNVPVu.AddStore("S00S_GetCodeNhame_NhanVien", true);
            this.cboNVPVu.AddParams("@lang", SqlDbType.NVarChar, this.lg);
            this.cboNVChonMon.AddStore("S00S_GetCodeNhame_NhanVien", true);
            this.cboNVChonMon.AddParams("@lang", SqlDbType.NVarChar, this.lg);
            this.cboMaNVLap.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            // The invoice creator defaults to the user who is logged in.
            this.cboMaNVLap.aaValueCode = BillBanHang.strNVDangNhap;
            this.cboThueSuat.DataSource = BillDanhMuc.GetCodeName_ThueSuat();
            this.cboThueSuat.SelectedValue = Bill_Modules.Bill_BanHang.BillThamSo.GiaTriMacDinhThueSuat;
            this.cboLoaiThanhToan.aaDataSource = BillDanhMuc.GetCodeName_HinhThucTT_TM();
            // The payment type is preset to "TM" only when the payment list has rows, so an empty
            // list leaves no value selected.
            if (this.cboLoaiThanhToan.aaDataSource.Rows.Count > 0)
            {
                this.cboLoaiThanhToan.aaValueCode = "TM";
            }
            this.Color0 = this.lblTableSelect.BackColor;
            this.Color1 = this.lblTablePrintCB.BackColor;
            this.Color2 = this.lblTablePrintBill.BackColor;
            this.cs1 = this.gTable.Styles.Add("cs1");
            this.cs1.BackColor = this.Color0;
            this.cs2 = this.gTable.Styles.Add("cs2");
            this.cs2.BackColor = this.Color1;
            this.cs3 = this.gTable.Styles.Add("cs3");
            this.cs3.BackColor = this.Color2;
            this.cs4 = this.gTable.Styles.Add("cs4");
            this.cs4.BackColor = this.lblTable.BackColor;
            // Orange (R 255, G 141, B 15) marks the selected table.
            this.ColorBanChon = Color.FromArgb(255, 141, 15);
            this.csBanDangChon = this.gTable.Styles.Add("csBanDangChon");
            this.csBanDangChon.BackColor = this.ColorBanChon;
            this.cellDel = this.gItem.Styles.Add("cellDel");
            this.cellDel.TextAlign = TextAlignEnum.CenterBottom;
            this.cellDel.Font = new Font("Arial", 11f, FontStyle.Underline);
            this.cellDel.ForeColor = Color.Blue;
            UISetting.SetControl(this, null);
            // The target-area list depends on which radio button is checked: argument 0 for moving
            // a table, 1 for merging tables. If neither is checked, the source is left unset.
            if (this.radChuyenBan.Checked)
            {
                this.cboKhuVucChuyen.aaDataSource = BillBanHang.GetCodeName_AreaID(0);
            }
            else if (this.rabGopBan.Checked)
            {
                this.cboKhuVucChuyen.aaDataSource = BillBanHang.GetCodeName_AreaID(1);
            }
            this.dtKhuVuc_Ban = BillBanHang.GetCodeNameKhuBuc_Ban_TextSearch();
            this.txtChonBan.aaLoadData = this.dtKhuVuc_Ban;
            this.txtDishID.aaLoadData = BillDanhMuc.GetCodeName_HangHoa_ThanhPham();
            this.SetupTinhTienGio();
            this.SetupFileCauHinh();
            Bill_Mod_BanHang.BillSettings.SetupFilePhieuThanhToan();
            this.dtPriceCol = BillBanHang.GetPriceCol();
            this.dtListPrice = BillBanHang.GetListPrice("", this.lg);
            this.pnlSoLuongTra.Visible = false;
            this.pnlMoRong.Visible = false;
            // Picks the report file of the first configuration row whose DefaultFlg is 1 and
            // BanSao is 0, with NULL counted as 0 in both. If the scalar comes back null,
            // Convert.ToString gives an empty string.
            Bill_Modules.Bill_BanHang.BillThamSo.PhieuTTMacDinh = Convert.ToString(Db.QueryScalar("select top 1 FileReport from dbo.sys_CauHinhPhieuThanhToan where isnull(DefaultFlg,0) = 1 and isnull(BanSao,0) = 0", new object[0]));
        }

        private void LayThamSoHeThong()
        {
        }

        private void iShowTraMonTrenCung()
        {
        }

        /// <summary>
        /// Binds the merged area and table layout to gTable as a tree, then styles it. Cells that
        /// hold a table code get the lblTable background; empty slots lose their border, so only
        /// real tables look like buttons. Redraw is off during the work so the grid paints once at
        /// the end. Errors are logged, not thrown.
        /// </summary>
        private void KhoiTaoKhuVuc()
        {
            try
            {
                this.gTable.Redraw = false;
                // Bound columns are MaKV, TenKV and Col1 to Col5 in that order, after the fixed
                // column 0. The tree lines and symbols are drawn in column 1, which is MaKV.
                this.gTable.DataSource = this.MergeData_KhuVuc_Ban(this.dtMaBan, this.dtKhuVuc);
                this.gTable.SelectionMode = SelectionModeEnum.Cell;
                this.gTable.ExtendLastCol = true;
                this.gTable.Tree.Style = (TreeStyleFlags.Lines | TreeStyleFlags.Symbols);
                this.gTable.Tree.Column = 1;
                this.gTable.Styles.Normal.Border.Style = BorderStyleEnum.Groove;
                this.gTable.Styles.Normal.Trimming = StringTrimming.EllipsisPath;
                // Subtotal0 styles the level-0 node rows, which head each area.
                CellStyle cellStyle = this.gTable.Styles[CellStyleEnum.Subtotal0];
                cellStyle.BackColor = Color.FromArgb(228, 237, 247);
                cellStyle.ForeColor = Color.Blue;
                cellStyle.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point);
                try
                {
                    checked
                    {
                        // Numbers the rows in the fixed column from the bottom up, starting at row
                        // 2 with label rowIndex - 1. For example, row 5 shows 4 and row 2 shows 1.
                        for (int rowIndex = this.gTable.Rows.Count - 1; rowIndex >= 2; rowIndex--)
                        {
                            this.gTable[rowIndex, 0] = rowIndex - 1;
                        }
                        int lastCol = this.gTable.Cols.Count - 1;
                        int colIndex = 1;
                        while (colIndex <= lastCol)
                        {
                            // Any column whose width is from 0 to 2 pixels is set to 0 so it takes
                            // no space.
                            bool isNarrow = this.gTable.Cols[colIndex].Width >= 0 && this.gTable.Cols[colIndex].Width < 3;
                            if (isNarrow)
                            {
                                this.gTable.Cols[colIndex].Width = 0;
                            }
                            colIndex++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Msg.LogError(ex);
                }
                this.gTable.Cols.Fixed = 1;
                // For each area node row, walks down its following rows until the next level-0
                // node. It copies each child's TenKV into the node's MaKV, so the node ends up
                // with the TenKV of its last child.
                foreach (C1.Win.C1FlexGrid.Row row in this.gTable.Rows)
                {
                    bool isAreaNode = row.IsNode && row.Node.Level == 0;
                    if (isAreaNode)
                    {
                        int firstChild = row.Index + 1;
                        int lastRow = this.gTable.Rows.Count - 1;
                        int childIndex = firstChild;
                        while (childIndex <= lastRow)
                        {
                            C1.Win.C1FlexGrid.Row childRow = this.gTable.Rows[childIndex];
                            bool isNextArea = childRow.IsNode && childRow.Node.Level == 0;
                            if (isNextArea)
                            {
                                break;
                            }
                            row["MaKV"] = childRow["TenKV"];
                            childIndex++;
                        }
                    }
                }
                // Row -1 leaves no row selected after binding.
                this.gTable.Row = -1;
                // MaKV stays as a narrow 10-pixel column, and TenKV is hidden because the area
                // name already shows on the node rows.
                this.gTable.Cols["MaKV"].Width = 10;
                this.gTable.Cols["TenKV"].Visible = false;
                this.gTable.AllowMerging = AllowMergingEnum.Nodes;
                // Columns from index 2 onward, which are TenKV and the five table slots, are made
                // 45 pixels wide and centred.
                int firstTableCol = 2;
                checked
                {
                    int lastTableCol = this.gTable.Cols.Count - 1;
                    for (int col = firstTableCol; col <= lastTableCol; col++)
                    {
                        this.gTable.Cols[col].Width = 45;
                        this.gTable.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
                    }
                    // cs0 gives table cells the lblTable background; csb uses the same background
                    // with transparent text; csc removes the border.
                    CellStyle cellStyle2 = this.gTable.Styles.Add("cs0");
                    cellStyle2.BackColor = this.lblTable.BackColor;
                    CellStyle cellStyle3 = this.gTable.Styles.Add("csb");
                    cellStyle3.ForeColor = Color.Transparent;
                    cellStyle3.BackColor = this.lblTable.BackColor;
                    CellStyle cellStyle4 = this.gTable.Styles.Add("csc");
                    cellStyle4.Border.Style = BorderStyleEnum.None;
                    cellStyle4.BackColor = this.lblTable.BackColor;
                    int firstRow = this.gTable.Rows.Fixed;
                    int lastGridRow = this.gTable.Rows.Count - 1;
                    // Styles every non-node data row, cell by cell. An empty cell gets csc, so it
                    // shows as a borderless gap. A filled cell gets cs0, and column 1 of that row
                    // gets csb, which hides the MaKV text.
                    for (int r = firstRow; r <= lastGridRow; r++)
                    {
                        int firstCol = this.gTable.Cols.Fixed;
                        int lastGridCol = this.gTable.Cols.Count - 1;
                        for (int c = firstCol; c <= lastGridCol; c++)
                        {
                            bool isNode = this.gTable.Rows[r].IsNode;
                            if (!isNode)
                            {
                                bool isEmpty = Operators.CompareString(this.gTable[r, c].ToString(), string.Empty, false) == 0;
                                if (isEmpty)
                                {
                                    this.gTable.SetCellStyle(r, c, cellStyle4);
                                }
                                else
                                {
                                    this.gTable.SetCellStyle(r, c, cellStyle2);
                                    this.gTable.SetCellStyle(r, 1, cellStyle3);
                                }
                            }
                        }
                        // Each data row is 26 pixels high, whether or not it holds tables.
                        this.gTable.Rows[r].Height = 26;
                    }
                    this.gTable.Styles.EmptyArea.BackColor = Color.Transparent;
                    this.gTable.Redraw = true;
                }
            }
            catch (Exception ex2)
            {
                Msg.LogError(ex2);
            }
        }

        /// <summary>
        /// Reads the tables with their area codes in the current language. MergeData_KhuVuc_Ban
        /// relies on the MaKV and MaBan columns of this result.
        /// </summary>
        private DataTable GetListBan()
        {
            return Db.ProcReturnTable("S00S_GetList_KhuVuc_Ban", new object[]
            {
                "@lang",
                SqlDbType.NVarChar,
                this.lg
            });
        }

        /// <summary>
        /// Lays out each area's tables as a grid of five slots per row. dtArea supplies Code and
        /// Name, and dtTable supplies MaKV and MaBan. Each area starts a new row, and further rows
        /// repeat its code and name until all its table codes are placed. An area with no tables
        /// still gets one row holding only its code and name. On an error the exception is logged
        /// and the rows built so far are returned.
        /// </summary>
        public DataTable MergeData_KhuVuc_Ban(DataTable dtTable, DataTable dtArea)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("MaKV");
            dataTable.Columns.Add("TenKV");
            dataTable.Columns.Add("Col1");
            dataTable.Columns.Add("Col2");
            dataTable.Columns.Add("Col3");
            dataTable.Columns.Add("Col4");
            dataTable.Columns.Add("Col5");
            try
            {
                int extraRows = 0;
                foreach (DataRow dataRow in dtArea.Rows)
                {
                    checked
                    {
                        // Selects this area's tables with a filter expression built from the area
                        // code in quotes.
                        DataRow[] tables = dtTable.Select(string.Format("MaKV='{0}'", dataRow["Code"]));
                        // Column indexes 2 to 6 are Col1 to Col5; an index of 7 means the current
                        // row is full.
                        int colIndex = 2;
                        DataRow dataRow2 = dataTable.NewRow();
                        dataTable.Rows.Add(dataRow2);
                        dataRow2["MaKV"] = dataRow["Code"];
                        dataRow2["TenKV"] = dataRow["Name"];
                        int lastTable = tables.Length - 1;
                        int i = 0;
                        while (i <= lastTable)
                        {
                            // When the fifth slot is filled, a new row is started for the same
                            // area. Its five slots are first set to "", so trailing slots on
                            // continuation rows hold empty strings, while unused slots on the
                            // first row stay DBNull. For example, 7 tables give one full row, then
                            // a row holding tables 6 and 7 with Col3 to Col5 set to "".
                            bool rowFull = colIndex == 7 & i < tables.Length;
                            if (rowFull)
                            {
                                colIndex = 2;
                                extraRows++;
                                dataRow2 = dataTable.NewRow();
                                dataTable.Rows.Add(dataRow2);
                                dataRow2["MaKV"] = dataRow["Code"];
                                dataRow2["TenKV"] = dataRow["Name"];
                                int blankCol = 2;
                                do
                                {
                                    dataRow2[blankCol] = "";
                                    blankCol++;
                                }
                                while (blankCol <= 6);
                            }
                            // Places the table code in the next free slot and moves to the next
                            // slot.
                            dataRow2[colIndex] = tables[i]["MaBan"];
                            colIndex++;
                            i++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
            return dataTable;
        }
    }
}
