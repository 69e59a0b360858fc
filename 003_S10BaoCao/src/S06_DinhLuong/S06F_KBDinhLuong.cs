/*
 * Lets a user build and edit one dish's list of raw-material quantities, with each row's warehouse
 * and date range, in a grid bound to the DataTable dtItem. The list is saved to S06T_DinhLuong in
 * one transaction. The constructor picks Add or View mode from whether a dish code was passed.
 * Load fills the lookup combos, then calls NewMode or ReadOnlyMode, and both call GetData to
 * reload dtItem for strMaMon and rebind the grid. F2 switches to edit, F3 to new, F4 checks and
 * saves, and F5 deletes every row for the dish and closes the form. The add button, grid
 * double-click and save all read or write dtItem, so GetData must run before them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using S00_DanhMuc;

namespace S06_DinhLuong
{
    public class S06F_KBDinhLuong : AdalineFormEdit
    {
        private IContainer components;
        /// <summary>
        /// Grid bound to dtItem; its TenKho column is edited through the hidden cboKhoHang.
        /// </summary>
        private AdaGrid g;
        private AdalineComboBox cboMaMon;
        private AdaTextBox txtDVTMon;
        private AdalineComboBox cboMaNVL;
        private AdaTextBox txtDVTNVL;
        private AdaDateTimePicker dtpNgayBD;
        private AdaDateTimePicker dtpNgayKT;
        private AdaTextBox txtDinhLuong;
        private GroupBox GroupBox1;
        private Button btnThemNVL;
        private AdaTextBox txtID;
        /// <summary>
        /// Hidden warehouse list that g_StartEdit puts in place as the grid's cell editor.
        /// </summary>
        private ComboBox cboKhoHang;
        private AdalineComboBox cboMaKho;

        private string strMaMon;

        /// <summary>
        /// g is created inside InitializeComponent, so GridName can only be set after that call.
        /// </summary>
        public S06F_KBDinhLuong(string MaMon = "")
        {
            InitializeComponent();
            strMaMon = MaMon;
            Mode = string.IsNullOrEmpty(MaMon) ? Status_Form.Add : Status_Form.View;
            g.Options.GridName = "S06F_KBDinhLuong.g";
        }

        /// <summary>
        /// Working copy of the dish's rows; each call to GetData replaces it.
        /// </summary>
        private DataTable dtItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.g = new AdaGrid();
            this.cboMaMon = new AdalineComboBox();
            this.txtDVTMon = new AdaTextBox();
            this.cboMaNVL = new AdalineComboBox();
            this.txtDVTNVL = new AdaTextBox();
            this.dtpNgayBD = new AdaDateTimePicker();
            this.dtpNgayKT = new AdaDateTimePicker();
            this.txtDinhLuong = new AdaTextBox();
            this.GroupBox1 = new GroupBox();
            this.cboMaKho = new AdalineComboBox();
            this.btnThemNVL = new Button();
            this.cboKhoHang = new ComboBox();
            this.txtID = new AdaTextBox();
            ((ISupportInitialize)this.g).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // btnF4
            //
            this.btnF4.Location = new Point(665, 6);
            this.btnF4.Click += new EventHandler(this.btnF4_Click);
            //
            // btnESC
            //
            this.btnESC.Location = new Point(730, 6);
            //
            // btnF3
            //
            this.btnF3.Location = new Point(443, 6);
            this.btnF3.Click += new EventHandler(this.btnF3_Click);
            //
            // btnF2
            //
            this.btnF2.Location = new Point(524, 6);
            this.btnF2.Click += new EventHandler(this.btnF2_Click);
            //
            // btnF5
            //
            this.btnF5.Location = new Point(595, 6);
            this.btnF5.Click += new EventHandler(this.btnF5_Click);
            //
            // btnRefresh
            //
            this.btnRefresh.Location = new Point(349, 6);
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click_1);
            //
            // lblLineHeader
            //
            this.lblLineHeader.Size = new Size(804, 1);
            //
            // g
            //
            this.g.aaColNotNull = "MaHang,MaKho";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.AllowSorting = AllowSortingEnum.None;
            this.g.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.g.AutoClipboard = true;
            this.g.BackColor = Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = DragModeEnum.AutomaticCopy;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new Font("Arial", 10F);
            this.g.KeyActionEnter = KeyActionEnum.MoveAcrossOut;
            this.g.KeyActionTab = KeyActionEnum.MoveAcross;
            this.g.Location = new Point(4, 187);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ScrollFlags.ShowScrollTips | ScrollFlags.ScrollByRowColumn;
            this.g.SelectionMode = SelectionModeEnum.RowRange;
            this.g.ShowCellLabels = true;
            this.g.Size = new Size(795, 241);
            this.g.TabIndex = 3;
            this.g.StartEdit += new RowColEventHandler(this.g_StartEdit);
            this.g.AfterEdit += new RowColEventHandler(this.g_AfterEdit);
            this.g.DoubleClick += new EventHandler(this.g_DoubleClick);
            //
            // cboMaMon
            //
            this.cboMaMon.aaCodeWidth = 100;
            this.cboMaMon.aaLabel = "Mã món";
            this.cboMaMon.aaLabelWidth = 70;
            this.cboMaMon.aaVisibleAddNew = true;
            this.cboMaMon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboMaMon.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaMon.Label = "Mã món";
            this.cboMaMon.Location = new Point(19, 57);
            this.cboMaMon.Margin = new Padding(5, 5, 7, 5);
            this.cboMaMon.Name = "cboMaMon";
            this.cboMaMon.Size = new Size(423, 25);
            this.cboMaMon.TabIndex = 0;
            this.cboMaMon.aaItemChanged += new EventHandler(this.cboMaMon_aaItemChanged);
            this.cboMaMon.aaClickAddNew += new EventHandler(this.cboMaMon_aaClickAddNew);
            //
            // txtDVTMon
            //
            this.txtDVTMon.aaCharacterCasing = CharacterCasing.Normal;
            this.txtDVTMon.aaErrorMessage = "Required input";
            this.txtDVTMon.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDVTMon.aaForeColor = SystemColors.WindowText;
            this.txtDVTMon.aaForeColorLabel = Color.Black;
            this.txtDVTMon.aaLabel = "ĐVT";
            this.txtDVTMon.aaLabelSize = 9;
            this.txtDVTMon.aaLabelWidth = 80;
            this.txtDVTMon.aaMaxLength = 32767;
            this.txtDVTMon.aaMultiline = false;
            this.txtDVTMon.aaNegative = true;
            this.txtDVTMon.aaOnlyNumber = false;
            this.txtDVTMon.aaReadOnly = true;
            this.txtDVTMon.aaSelectAllFocus = true;
            this.txtDVTMon.aaTextAlign = HorizontalAlignment.Left;
            this.txtDVTMon.aaVisibleText = true;
            this.txtDVTMon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtDVTMon.BackColor = Color.White;
            this.txtDVTMon.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDVTMon.IntValue = 0;
            this.txtDVTMon.Label = "ĐVT";
            this.txtDVTMon.Location = new Point(445, 58);
            this.txtDVTMon.Name = "txtDVTMon";
            this.txtDVTMon.NumValue = 0D;
            this.txtDVTMon.Size = new Size(189, 24);
            this.txtDVTMon.TabIndex = 1;
            this.txtDVTMon.aaTextChanged += new AdaTextBox.aaTextChangedEventHandler(this.txtDVTMon_aaTextChanged);
            //
            // cboMaNVL
            //
            this.cboMaNVL.aaCodeWidth = 100;
            this.cboMaNVL.aaLabel = "Mã NVL";
            this.cboMaNVL.aaLabelWidth = 70;
            this.cboMaNVL.aaVisibleAddNew = true;
            this.cboMaNVL.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboMaNVL.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVL.Label = "Mã NVL";
            this.cboMaNVL.Location = new Point(15, 21);
            this.cboMaNVL.Margin = new Padding(5, 5, 7, 5);
            this.cboMaNVL.Name = "cboMaNVL";
            this.cboMaNVL.Size = new Size(423, 24);
            this.cboMaNVL.TabIndex = 0;
            this.cboMaNVL.aaItemChanged += new EventHandler(this.cboMaNVL_aaItemChanged);
            this.cboMaNVL.aaClickAddNew += new EventHandler(this.cboMaNVL_aaClickAddNew);
            //
            // txtDVTNVL
            //
            this.txtDVTNVL.aaCharacterCasing = CharacterCasing.Normal;
            this.txtDVTNVL.aaErrorMessage = "Required input";
            this.txtDVTNVL.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDVTNVL.aaForeColor = SystemColors.WindowText;
            this.txtDVTNVL.aaForeColorLabel = Color.Black;
            this.txtDVTNVL.aaLabel = "ĐVT";
            this.txtDVTNVL.aaLabelSize = 9;
            this.txtDVTNVL.aaLabelWidth = 80;
            this.txtDVTNVL.aaMaxLength = 32767;
            this.txtDVTNVL.aaMultiline = false;
            this.txtDVTNVL.aaNegative = true;
            this.txtDVTNVL.aaOnlyNumber = false;
            this.txtDVTNVL.aaReadOnly = true;
            this.txtDVTNVL.aaSelectAllFocus = true;
            this.txtDVTNVL.aaTextAlign = HorizontalAlignment.Left;
            this.txtDVTNVL.aaVisibleText = true;
            this.txtDVTNVL.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtDVTNVL.BackColor = Color.White;
            this.txtDVTNVL.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDVTNVL.IntValue = 0;
            this.txtDVTNVL.Label = "ĐVT";
            this.txtDVTNVL.Location = new Point(444, 21);
            this.txtDVTNVL.Name = "txtDVTNVL";
            this.txtDVTNVL.NumValue = 0D;
            this.txtDVTNVL.Size = new Size(189, 24);
            this.txtDVTNVL.TabIndex = 4;
            this.txtDVTNVL.aaTextChanged += new AdaTextBox.aaTextChangedEventHandler(this.txtDVTNVL_aaTextChanged);
            //
            // dtpNgayBD
            //
            this.dtpNgayBD.aaErrorMessage = "Required input";
            this.dtpNgayBD.aaForeColorLabel = Color.Black;
            this.dtpNgayBD.aaLabel = "Ngày BD";
            this.dtpNgayBD.aaLabelWidth = 70;
            this.dtpNgayBD.aaSeSelectionRange = new SelectionRange(new DateTime(2012, 5, 10, 0, 0, 0, 0), new DateTime(2012, 5, 10, 0, 0, 0, 0));
            this.dtpNgayBD.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayBD.aaVisibleText = true;
            this.dtpNgayBD.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayBD.BackColor = Color.White;
            this.dtpNgayBD.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.dtpNgayBD.Label = "Ngày BD";
            this.dtpNgayBD.Location = new Point(16, 44);
            this.dtpNgayBD.Name = "dtpNgayBD";
            this.dtpNgayBD.Size = new Size(194, 24);
            this.dtpNgayBD.TabIndex = 1;
            this.dtpNgayBD.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayBD.aaDateSelected += new AdaDateTimePicker.aaDateSelectedHandler(this.dtpNgayBD_aaDateSelected);
            //
            // dtpNgayKT
            //
            this.dtpNgayKT.aaErrorMessage = "Required input";
            this.dtpNgayKT.aaForeColorLabel = Color.Black;
            this.dtpNgayKT.aaLabel = "Ngày KT";
            this.dtpNgayKT.aaLabelWidth = 70;
            this.dtpNgayKT.aaSeSelectionRange = new SelectionRange(new DateTime(2012, 5, 10, 0, 0, 0, 0), new DateTime(2012, 5, 10, 0, 0, 0, 0));
            this.dtpNgayKT.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayKT.aaVisibleText = true;
            this.dtpNgayKT.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayKT.BackColor = Color.White;
            this.dtpNgayKT.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.dtpNgayKT.Label = "Ngày KT";
            this.dtpNgayKT.Location = new Point(220, 44);
            this.dtpNgayKT.Name = "dtpNgayKT";
            this.dtpNgayKT.Size = new Size(218, 24);
            this.dtpNgayKT.TabIndex = 2;
            this.dtpNgayKT.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayKT.aaDateSelected += new AdaDateTimePicker.aaDateSelectedHandler(this.dtpNgayKT_aaDateSelected);
            //
            // txtDinhLuong
            //
            this.txtDinhLuong.aaAcceptNextControl = false;
            this.txtDinhLuong.aaCharacterCasing = CharacterCasing.Normal;
            this.txtDinhLuong.aaCustomFormat = "##,##0.####";
            this.txtDinhLuong.aaErrorMessage = "Required input";
            this.txtDinhLuong.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDinhLuong.aaForeColor = SystemColors.WindowText;
            this.txtDinhLuong.aaForeColorLabel = Color.Black;
            this.txtDinhLuong.aaLabel = "Định lượng";
            this.txtDinhLuong.aaLabelSize = 9;
            this.txtDinhLuong.aaLabelWidth = 80;
            this.txtDinhLuong.aaMaxLength = 32767;
            this.txtDinhLuong.aaMultiline = false;
            this.txtDinhLuong.aaNegative = true;
            this.txtDinhLuong.aaOnlyNumber = false;
            this.txtDinhLuong.aaReadOnly = false;
            this.txtDinhLuong.aaSelectAllFocus = true;
            this.txtDinhLuong.aaTextAlign = HorizontalAlignment.Right;
            this.txtDinhLuong.aaVisibleText = true;
            this.txtDinhLuong.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtDinhLuong.BackColor = Color.White;
            this.txtDinhLuong.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDinhLuong.IntValue = 0;
            this.txtDinhLuong.Label = "Định lượng";
            this.txtDinhLuong.Location = new Point(444, 47);
            this.txtDinhLuong.Name = "txtDinhLuong";
            this.txtDinhLuong.NumValue = 0D;
            this.txtDinhLuong.Size = new Size(189, 24);
            this.txtDinhLuong.TabIndex = 5;
            this.txtDinhLuong.aaTextChanged += new AdaTextBox.aaTextChangedEventHandler(this.txtDinhLuong_aaTextChanged);
            this.txtDinhLuong.aaKeyDown += new AdaTextBox.aaKeyDownHandler(this.txtDinhLuong_aaKeyDown);
            //
            // GroupBox1
            //
            this.GroupBox1.Controls.Add(this.cboMaKho);
            this.GroupBox1.Controls.Add(this.btnThemNVL);
            this.GroupBox1.Controls.Add(this.txtDVTNVL);
            this.GroupBox1.Controls.Add(this.txtDinhLuong);
            this.GroupBox1.Controls.Add(this.cboMaNVL);
            this.GroupBox1.Controls.Add(this.dtpNgayKT);
            this.GroupBox1.Controls.Add(this.dtpNgayBD);
            this.GroupBox1.Location = new Point(4, 87);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(782, 95);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Nhập NVL";
            this.GroupBox1.Enter += new EventHandler(this.GroupBox1_Enter);
            //
            // cboMaKho
            //
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Kho hàng";
            this.cboMaKho.aaLabelWidth = 70;
            this.cboMaKho.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKho.Label = "Kho hàng";
            this.cboMaKho.Location = new Point(15, 67);
            this.cboMaKho.Margin = new Padding(5, 5, 7, 5);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new Size(423, 25);
            this.cboMaKho.TabIndex = 3;
            //
            // btnThemNVL
            //
            this.btnThemNVL.Location = new Point(663, 33);
            this.btnThemNVL.Name = "btnThemNVL";
            this.btnThemNVL.Size = new Size(87, 34);
            this.btnThemNVL.TabIndex = 6;
            this.btnThemNVL.Text = "Thêm NVL";
            this.btnThemNVL.UseVisualStyleBackColor = true;
            this.btnThemNVL.Click += new EventHandler(this.btnThemNVL_Click);
            //
            // cboKhoHang
            //
            this.cboKhoHang.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboKhoHang.FormattingEnabled = true;
            this.cboKhoHang.Location = new Point(492, 211);
            this.cboKhoHang.Name = "cboKhoHang";
            this.cboKhoHang.Size = new Size(228, 24);
            this.cboKhoHang.TabIndex = 157;
            this.cboKhoHang.Visible = false;
            //
            // txtID
            //
            this.txtID.aaCharacterCasing = CharacterCasing.Normal;
            this.txtID.aaErrorMessage = "Required input";
            this.txtID.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtID.aaForeColor = SystemColors.WindowText;
            this.txtID.aaForeColorLabel = Color.Black;
            this.txtID.aaLabel = "ID";
            this.txtID.aaLabelSize = 9;
            this.txtID.aaLabelWidth = 40;
            this.txtID.aaMaxLength = 20;
            this.txtID.aaMultiline = false;
            this.txtID.aaNegative = true;
            this.txtID.aaOnlyNumber = true;
            this.txtID.aaReadOnly = true;
            this.txtID.aaSelectAllFocus = true;
            this.txtID.aaTextAlign = HorizontalAlignment.Left;
            this.txtID.aaVisibleText = true;
            this.txtID.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtID.BackColor = Color.White;
            this.txtID.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtID.IntValue = 0;
            this.txtID.Label = "ID";
            this.txtID.Location = new Point(640, 58);
            this.txtID.Name = "txtID";
            this.txtID.NumValue = 0D;
            this.txtID.Size = new Size(99, 24);
            this.txtID.TabIndex = 31;
            this.txtID.Visible = false;
            //
            // S06F_KBDinhLuong
            //
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.ClientSize = new Size(801, 432);
            this.Controls.Add(this.cboKhoHang);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.cboMaMon);
            this.Controls.Add(this.txtDVTMon);
            this.Controls.Add(this.g);
            this.MaximizeBox = false;
            this.Name = "S06F_KBDinhLuong";
            this.Text = "KHAI BÁO ĐỊNH LƯỢNG";
            this.Load += new EventHandler(this.S06F_KBDinhLuong_Load);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.txtDVTMon, 0);
            this.Controls.SetChildIndex(this.cboMaMon, 0);
            this.Controls.SetChildIndex(this.GroupBox1, 0);
            this.Controls.SetChildIndex(this.txtID, 0);
            this.Controls.SetChildIndex(this.cboKhoHang, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            ((ISupportInitialize)this.g).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region "Event Form"

        /// <summary>
        /// LoadData runs first so the combos already have data sources when ReadOnlyMode sets
        /// cboMaMon.aaValueCode.
        /// </summary>
        private void S06F_KBDinhLuong_Load(object sender, EventArgs e)
        {
            LoadData();
            if (Mode == Status_Form.Add)
                NewMode();
            else if (Mode == Status_Form.View)
                ReadOnlyMode();
            UISetting.SetControl(this, null);
        }

        //Load dữ liệu
        private void LoadData()
        {
            // If any lookup query throws, the error is reported and the combos after it stay
            // unfilled.
            try
            {
                //Tải dữ liệu các combobox
                cboMaMon.aaDataSource = BillDanhMuc.GetCodeName_Mon();
                cboMaNVL.aaDataSource = BillDanhMuc.GetCodeName_HangHoa_NVL();
                // One warehouse table feeds both the hidden grid editor and cboMaKho.
                DataTable dt = BillDanhMuc.GetCodeName_KhoHang();
                cboKhoHang.DataSource = dt;
                cboKhoHang.DisplayMember = "Name";
                cboKhoHang.ValueMember = "Code";
                dtpNgayBD.Value = System.DateTime.Now;
                cboMaKho.aaDataSource = dt;
                // Preselects warehouse code KDL for new material rows.
                cboMaKho.aaValueCode = "KDL";
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }

        /// <summary>
        /// ReadOnlyMode reloads the grid from the database for the current dish, dropping unsaved
        /// rows, and EditMode then unlocks every control except the dish combo.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            strMaMon = Convert.ToString(cboMaMon.aaValueCode);
            ReadOnlyMode();
            EditMode();
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // GetData is then called with the literal "Nothing" as the dish code.
            strMaMon = "Nothing";
            NewMode();
        }

        /// <summary>
        /// Steps run in order: drop empty grid rows, reject duplicate materials, clear the row
        /// filter, validate, save, then lock the form; any exception is shown as a save error and
        /// the form keeps its mode.
        /// </summary>
        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                g.aaDeleteRowNull();
                foreach (DataRow dr in dtItem.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    // DataTable.Select skips deleted rows, so a count above one means the same
                    // material is in two live rows, e.g. two rows with the same MaNVL stop the
                    // save.
                    if (dtItem.Select("MaNVL = '" + dr["MaNVL"] + "'").Length > 1)
                    {
                        Msg.Warning("Mã NVL " + dr["MaNVL"] + " trùng nhau, đề nghị kiểm tra lại!");
                        return;
                    }
                }

                // The always-true filter shows every row again before saving.
                dtItem.DefaultView.RowFilter = "1=1";

                string Mess = CheckDataBeforeSave();
                if (Mess != "")
                {
                    Msg.Warning(Mess);
                    return;
                }

                Save();
                SaveMode();
                // Saving the code lets a later F2 reload this dish.
                strMaMon = Convert.ToString(cboMaMon.aaValueCode);
                Msg.SaveOk();
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
                return;
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a Yes answer goes on; Delete removes all rows for the dish code now in the
                // combo.
                if (Msg.Question("Bạn có chắc muốn xoá định lượng của: " + cboMaMon.aaValueCode + " ?", "") != DialogResult.Yes)
                    return;

                Delete();
                Msg.DeleteOk();
                this.Close();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
                return;
            }
        }

        //Lay du lieu de nap vao luoi
        private void GetData()
        {
            // Replaces dtItem with a fresh table, so rows that were not saved are lost; lg sends
            // the UI language.
            dtItem = Db.ProcReturnTable("S06S_GetData_DinhLuong"
                                                , "@MaMon", SqlDbType.NVarChar, strMaMon
                                                , "@lang", SqlDbType.NVarChar, lg);
        }

        //Hàm lấy thông tin món
        private DataTable LayThongTinMon(string MaMon)
        {
            // Used for both dish and material lookups; callers read its DVT and DaTaoDL columns.
            return Db.ProcReturnTable("S06S_LayThongTinHH", "@MaHang", SqlDbType.NVarChar, MaMon);
        }

        //Bật tắt giá trị của các textbox
        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            g.AllowEditing = IsEnable;
            g.AllowDelete = IsEnable;
            g.AllowAddNew = IsEnable;
        }

        //Hàm bật các nút
        private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            // Flags map to F2 (edit), F3 (new), F4 (save) and F5 (delete).
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;
        }

        //Kiểm tra dữ liệu trước khi lưu
        private string CheckDataBeforeSave()
        {
            // Returns an empty string when the data is valid; with no dish and no rows, both
            // messages are joined into one.
            string Mess = "";
            if (Convert.ToString(cboMaMon.aaValueCode) == "")
            {
                Mess += "Bạn chưa chọn món.\r\n";
                cboMaMon.Focus();
            }
            if (dtItem.Rows.Count == 0)
            {
                Mess += "Bạn chưa nhập nguyên vật liệu.";
            }

            return Mess;
        }

        //Lấy dữ liệu để lưu khi người sử dụng nhấn F4 hoặc nhấn button
        private void GetDataForSave()
        {
            foreach (DataRow dr in dtItem.Rows)
            {
                // Deleted rows are skipped because writing to their fields throws
                // DeletedRowInaccessibleException.
                if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                    dr["MaMon"] = cboMaMon.aaValueCode;
            }
        }

        //Hàm lưu dữ liệu
        private void Save()
        {
            // Every row must carry the chosen dish code before the table is written.
            GetDataForSave();
            Db.ExecTranError(db =>
            {
                db.UpdateTable("select * from S06T_DinhLuong", dtItem);
            });
        }

        private void Delete()
        {
            Db.ExecTranError(db =>
            {
                db.ExecNonQuery("delete S06T_DinhLuong where MaMon=@MaMon", "@MaMon", SqlDbType.NVarChar, cboMaMon.aaValueCode);
            });
        }

        //Format lưới
        private void FormatGrid()
        {
            // Clears the current row before the stored grid format is applied.
            g.Row = -1;
            g.SetFormatGrid("S06F_KBDinhLuong.g", 5);
        }

        //Nap du lieu o trạng thái NewMode
        private void NewMode()
        {
            SetEnableControl(true);
            EnableButton(false, true, true, false, false);
            GetData();
            g.DataSource = dtItem;
            FormatGrid();
            cboMaMon.Enabled = true;
            cboMaMon.Focus();
        }

        //Nap du lieu o trang thai ReadOnlyMode
        private void ReadOnlyMode()
        {
            // With zero rows, the dish combo and unit box keep their previous values.
            GetData();
            g.DataSource = dtItem;
            FormatGrid();
            if (dtItem.Rows.Count > 0)
            {
                cboMaMon.aaValueCode =Fields.ToText(dtItem.Rows[0]["MaMon"],"");
                txtDVTMon.Text = Convert.ToString(dtItem.Rows[0]["DVTMon"]);
            }
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
        }

        //Nap du lieu o trang thai EditMode
        private void EditMode()
        {
            // The dish cannot be changed while editing, since its rows are keyed by it.
            Mode = Status_Form.Edit;
            SetEnableControl(true);
            cboMaMon.Enabled = false;
            EnableButton(false, true, true, true, false);
            cboMaNVL.Focus();
        }

        //Trạng thái sau khi lưu
        private void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            cboMaMon.Enabled = false;
        }

        private void cboMaMon_aaClickAddNew(object sender, EventArgs e)
        {
            S00F_HangHoa frm = new S00_DanhMuc.S00F_HangHoa();
            frm.Show();
        }

        private void cboMaMon_aaClickRefresh(object sender, EventArgs e)
        {
            cboMaMon.aaDataSource = BillDanhMuc.GetCodeName_Mon();
        }

        private void cboMaMon_aaItemChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(cboMaMon.aaValueCode) == "")
                return;

            //Lay thong tin mon
            DataTable dt = LayThongTinMon(Convert.ToString(cboMaMon.aaValueCode));
            if (dt.Rows.Count > 0)
            {
                // A DaTaoDL value of 1 warns that a quantity list already exists for this dish and
                // keeps focus in the dish combo.
                if (Fields.ToDouble(dt.Rows[0]["DaTaoDL"], 0) == 1)
                {
                    Msg.Warning("Mã món này đã được tạo định lượng.");
                    cboMaMon.aaAcceptNextControl = false;
                    cboMaMon.Focus();
                    return;
                }
                txtDVTMon.Text = Convert.ToString(dt.Rows[0]["DVT"]);

            }
            cboMaMon.aaAcceptNextControl = true;
        }

        private void cboMaNVL_aaClickAddNew(object sender, EventArgs e)
        {
            S00F_HangHoa frm = new S00_DanhMuc.S00F_HangHoa();
            frm.Show();
        }

        private void cboMaNVL_aaClickRefresh(object sender, EventArgs e)
        {
            cboMaNVL.aaDataSource = BillDanhMuc.GetCodeName_NVL();
        }

        //Hiển thị ĐVT khi chọn mã
        private void cboMaNVL_aaItemChanged(object sender, EventArgs e)
        {
            // Shows the chosen material's unit and lets focus move on.
            if (Convert.ToString(cboMaNVL.aaValueCode) == "")
                return;

            //Lay thong tin NVL
            DataTable dt = LayThongTinMon(Convert.ToString(cboMaNVL.aaValueCode));
            if (dt.Rows.Count > 0)
                txtDVTNVL.Text = Convert.ToString(dt.Rows[0]["DVT"]);

            cboMaNVL.aaAcceptNextControl = true;
        }

        /// <summary>
        /// Checks that a material and a warehouse are chosen and the quantity is not zero, then
        /// either updates a matching row or appends a new one.
        /// </summary>
        private void btnThemNVL_Click(object sender, EventArgs e)
        {
            if (Convert.ToString(cboMaNVL.aaValueCode) == "")
            {
                Msg.Warning("Chưa chọn nguyên vật liệu");
                cboMaNVL.Focus();
                return;
            }

            if (Convert.ToString(cboMaKho.aaValueCode) == "")
            {
                Msg.Warning("Chưa chọn kho xuất cho Nguyên vật liệu.");
                cboMaKho.Focus();
                return;
            }

            if (Fields.ToDouble(txtDinhLuong.Text, 0) == 0)
            {
                Msg.Warning("Chưa nhập định lượng");
                txtDinhLuong.Focus();
                return;
            }

            DataRow drSelect = null;
            // A row matches when both its ID and its material equal the form's values, as after a
            // double-click loads that row.
            if (dtItem.Select("ID = '" + txtID.Text + "' and MaNVL='" + cboMaNVL.aaValueCode + "'").Length >= 1)
            {
                for (int i = 0; i <= dtItem.Rows.Count - 1; i++)
                {
                    if (dtItem.Rows[i].RowState != DataRowState.Deleted && Convert.ToString(dtItem.Rows[i]["ID"]) == txtID.Text && Convert.ToString(dtItem.Rows[i]["MaNVL"]) == Convert.ToString(cboMaNVL.aaValueCode))
                        drSelect = dtItem.Rows[i];
                }
            }
            else
            {
                drSelect = dtItem.NewRow();
                dtItem.Rows.Add(drSelect);
            }
            // Copies the form's control values into the row; the warehouse and material names are
            // then filled in from the combos.
            DataUtil.GetDataFromControl(ref drSelect, this);
            drSelect["TenKho"] = cboMaKho.aaValueName;
            drSelect["TenNVL"] = cboMaNVL.aaValueName;
            cboMaNVL.Focus();
            cboMaNVL.aaAcceptNextControl = false;
            // Sets txtID to the table's row count, e.g. "3" after a third row is added; the next
            // add copies that value and matches on it.
            txtID.Text = Convert.ToString(dtItem.Rows.Count);
        }

        //Thêm khi nhập định lượng và ấn phím Enter
        private void txtDinhLuong_aaKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the quantity box adds the row, just as clicking the add button does.
            if (e.KeyCode == Keys.Return)
            {
                btnThemNVL.Focus();
                btnThemNVL_Click(null, null);
            }
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            // Row 0 is the header, so only data rows are handled.
            if (g.Row <= 0)
                return;
            if (Convert.ToString(g[g.Row, "MaNVL"]) == "")
                return;
            // Loads the matching live row into the controls so the next add updates that row
            // instead of appending one.
            foreach (DataRow dr in dtItem.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && Convert.ToString(dr["MaNVL"]) == Convert.ToString(g[g.Row, "MaNVL"]) && Convert.ToString(dr["ID"]) == Convert.ToString(g[g.Row, "ID"]))
                {
                    DataUtil.SetDataToControl(dr, this);
                    break;
                }
            }
        }

        private void g_AfterEdit(object sender, RowColEventArgs e)
        {
            if (g.Cols[e.Col].Name != "TenKho")
                return;
            // A finished edit in the TenKho column writes the hidden warehouse list's current
            // choice into MaKho.
            g[g.Row, "MaKho"] = cboKhoHang.SelectedValue;
        }

        private void g_StartEdit(object sender, RowColEventArgs e)
        {
            // Puts the hidden warehouse list in as the editor; g_AfterEdit then copies its value
            // into MaKho.
            if (g.Cols[e.Col].Name != "TenKho")
                return;
            g.Editor = cboKhoHang;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            cboMaMon.aaDataSource = BillDanhMuc.GetCodeName_Mon();
            cboMaNVL.aaDataSource = BillDanhMuc.GetCodeName_NVL();
        }

        #endregion

        #region "Thay doi gia tri combo"

        /// <summary>
        /// No action on date selection.
        /// </summary>
        private void dtpNgayKT_aaDateSelected(object sender, EventArgs e)
        {

        }

        private void dtpNgayBD_aaDateSelected(object sender, EventArgs e)
        {

        }

        private void txtDVTMon_aaTextChanged(object sender, EventArgs e)
        {

        }

        private void GroupBox1_Enter(object sender, EventArgs e)
        {

        }
        #endregion

        private void txtDinhLuong_aaTextChanged(object sender, EventArgs e)
        {

        }

        private void txtDVTNVL_aaTextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the dish and material lists.
        /// </summary>
        private void btnRefresh_Click_1(object sender, EventArgs e)
        {
            cboMaMon.aaDataSource = BillDanhMuc.GetCodeName_Mon();
            cboMaNVL.aaDataSource = BillDanhMuc.GetCodeName_NVL();
        }
    }
}
