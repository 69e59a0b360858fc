/*
 * Runs the room-booking screen for one area and table. It lists that table's bookings in the grid,
 * shows the chosen one in the editor, and saves, cancels or checks in through BillBanHang. Every
 * action works on a single shared DataTable, dtInfo, which is rebuilt after each save. Any unsaved
 * new row lives there until F4 stores it. In EDIT mode the user edits bookings. In any other mode
 * the user instead picks a booking to check in, or opens the room for a new guest, and the result
 * is reported to the caller through OnSelectDatPhong before the form closes.
 */
using System;
using System.Data ;
using System.Windows.Forms ;

using TalriRo;
using PrineVo;
using PrineVo.Views;
using S00_DanhMuc;
using C1.Win.C1FlexGrid;
namespace S04_BanHang.ThuNgan
{
    public partial class FrmDatPhong : AdalineForm
    {

        /// <summary>
        /// Set by the caller before the form loads. LoadData and cboMaKV_aaItemSelected use these
        /// as the initial area and table selection.
        /// </summary>
        public string MaKhuVuc { get; set; }
        public string MaBan { get; set; }

        /// <summary>
        /// A caller may fill this before showing the form. If it is still null, LoadData fetches
        /// the bookings for MaKhuVuc and MaBan.
        /// </summary>
        public DataTable dtInfo;


        /// <summary>
        /// Defaults to EDIT, so a caller that never sets it gets the editing buttons rather than
        /// the check-in buttons.
        /// </summary>
        public FrmDatPhongMode DatPhongMode { get; set; } = FrmDatPhongMode.EDIT;
        #region Sự kiện

        public FrmDatPhong()
        {
            InitializeComponent();
        }

        #region FrmDatPhong_Load

        private void FrmDatPhong_Load(object sender, EventArgs e)
        {
            // The buttons must be shown or hidden before data loads, because FrmDatPhong_KeyDown
            // checks button visibility to decide whether F4 and F5 do anything.
            LoadMode();
            LoadData();
        }

        private void LoadMode()
        {
            if (this.DatPhongMode == FrmDatPhongMode.EDIT)
            {
                this.btnChonDatPhong.Visible = false;
                btnMoPhongKhachMoi.Visible = false;
                btnF3.Visible = true;
                this.btnF4.Visible = true;
                btnF5.Visible = true;
            }
            else
            {
                this.btnChonDatPhong.Visible = true;
                btnMoPhongKhachMoi.Visible = true;
                btnF3.Visible = false;
                this.btnF4.Visible = false;
                btnF5.Visible = false;
            }
        }

        private void LoadData()
        {
            // Dates before the current moment cannot be chosen. The defaults are an entry of now
            // and an exit one day later.
            this.dtpNgayVao.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(DateTime.Now, DateTime.MaxValue);
            this.dtpNgayRa.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(DateTime.Now, DateTime.MaxValue);

            this.dtpNgayVao.Value = DateTime.Now;
            this.dtpNgayRa.Value = DateTime.Now.AddDays(1);

            this.cboKhachHang.AddStore("S00S_GetCodeNhame_KhachHang", true);
            this.cboKhachHang.AddParams("@lang", SqlDbType.NVarChar, lg);
            // The customer combo starts on the "KhachLe" code until a booking row is bound.
            this.cboKhachHang.aaValueCode = "KhachLe";

            this.cboMaKV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhuVuc();
            this.cboMaKV.aaValueCode = this.MaKhuVuc;

            // Called directly so the table combo is filled for the preset area before bookings are
            // read; changing aaValueCode above is not relied on to do it.
            cboMaKV_aaItemSelected(null, null);

            if (this.dtInfo == null)
            {
                this.dtInfo = BillBanHang.GetDatPhongByMaBan(this.MaKhuVuc, this.MaBan, 0);
            }

            // When there are no bookings, a blank new row is added so the editor always has a row
            // to bind.
            if (this.dtInfo.Rows.Count <= 0)
            {
                AddNewPhong();
            }

            this.gDSDatPhong.Redraw = false;
            this.gDSDatPhong.DataSource = this.dtInfo;
            this.gDSDatPhong.Redraw = true;

            if (dtInfo.Rows.Count > 0)
                BindingDatPhong(this.dtInfo.Rows[0]);
        }

        /// <summary>
        /// Reuses any row still in the Added state, so pressing F3 several times never creates more
        /// than one unsaved booking. A newly created row gets the current date and time, an exit
        /// one day later, the selected area and table, and status NEW.
        /// </summary>
        private void AddNewPhong()
        {
            DataRow addRow = null;
            foreach (DataRow dr in this.dtInfo.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    addRow = dr;
                    break;
                }
            }

            if (addRow == null)
            {
                addRow = this.dtInfo.NewRow();
                addRow["NgayLap"] = DateTime.Now;
                addRow["NgayHT"] = DateTime.Now;
                addRow["NgayVao"] = DateTime.Now;
                addRow["GioVao"] = DateTime.Now.Hour;
                addRow["PhutVao"] = DateTime.Now.Minute;
                addRow["NgayRa"] = DateTime.Now.AddDays(1);
                addRow["MaKV"] = this.cboMaKV.aaValueCode;
                addRow["MaBan"] = this.cboMaBan.aaValueCode;
                addRow["TrangThai"] = TrangThaiDatPhong.NEW;
                this.dtInfo.Rows.Add(addRow);
                // The grid's Row is one above the data index, which suggests a header row. With 3
                // data rows, the new row is grid row 3, which maps back to dtInfo row 2 through
                // Row - 1.
                this.gDSDatPhong.Row = this.dtInfo.Rows.Count;
                // F3 and the grid stay disabled until a save in btnF4_Click or a new table choice
                // re-enables them. This stops the user moving off the unsaved row.
                this.btnF3.Enabled = false;
                this.gDSDatPhong.Enabled = false;
            }
        }

        private void BindingDatPhong(DataRow drInfo)
        {
            // The customer combo is set by hand from MaKH before the general control binding runs.
            this.cboKhachHang.aaValueCode = Fields.ToText(drInfo["MaKH"], "");
            DataUtil.SetDataToControl(drInfo, this);
        }
        #endregion

        #region btnF4_Click Luu
        private void btnF4_Click(object sender, EventArgs e)
        {
            if (!ValidateLuu() ) return;
            
            // If no customer exists under the typed CMND, one is created from the text fields
            // before the booking is saved.
            if(S00_DanhMuc.BillDanhMuc.GetKhachHang(this.txtMaKH.Text).Rows.Count <= 0)
            {
                S00_DanhMuc.BillDanhMuc.CreateKhachHang(this.txtMaKH.Text,this.txtKhachHoTen.Text, this.txtDienThoai.Text,this.txtDiaChi.Text);
            }
            try
            {
                DataRow drInfo;
                // A single row is used directly. Otherwise the grid row is mapped to the data row
                // with Row - 1, the same as in btnF5_Click, gDSDatPhong_Click and
                // btnChonDatPhong_Click.
                if (this.dtInfo.Rows.Count == 1)
                    drInfo = this.dtInfo.Rows[0];
                else
                    drInfo = this.dtInfo.Rows[this.gDSDatPhong.Row - 1];

                drInfo["MaKV"] =  this.cboMaKV.aaValueCode;
                drInfo["MaBan"] = this.cboMaBan.aaValueCode;
                DataUtil.GetDataFromControl(ref drInfo, this);

                // The row's IDTuTang, with 0 if it has none, is passed together with the whole
                // table.
                long idTuTang = Fields.ToRowLong(drInfo, "IDTuTang", 0);
                BillBanHang.SaveDatPhong(idTuTang, this.dtInfo);
                Msg.SaveOk();

                this.btnF3.Enabled = true;
                this.gDSDatPhong.Enabled = true;
                // Clearing dtInfo makes LoadData read the bookings fresh instead of showing the
                // edited copy.
                this.dtInfo = null;
                this.LoadData();
            }
            catch (Exception exc)
            {
                Msg.SaveError(exc);
            }
        }

        private bool ValidateLuu()
        {
            if (this.cboMaKV.IsEmpty)
            {
                Msg.Warning("Vui lòng chọn khu vực");
                this.cboMaKV.Focus();
                return false;
            }

            if (this.cboMaBan.IsEmpty)
            {
                Msg.Warning("Vui lòng chọn bàn");
                this.cboMaBan.Focus();
                return false;
            }

            if (dtpNgayVao.Value > dtpNgayRa.Value)
            {
                Msg.Warning("Ngày vào/ra không hợp lệ.");
                return false;
            }

            // DateTime.MinValue from this call means the table has no blocking booking, and the
            // overlap check is skipped.
            DateTime MaxNgayRa = BillBanHang.GetMaxNgayRaDatPhong(this.cboMaKV.SelectedValue,this.cboMaBan.SelectedValue);
            DataRow drSua = this.dtInfo.Rows.Count == 1 ? this.dtInfo.Rows[0] : this.dtInfo.Rows[this.gDSDatPhong.Row - 1];
            // This is true when a saved booking is edited on the same area and table and that
            // booking holds the latest exit date. In that case its own exit date does not block
            // the new dates.
            bool suaCungPhong = Fields.ToRowLong(drSua, "IDTuTang", 0) > 0
                && Fields.ToRowText(drSua, "MaKV") == Convert.ToString(this.cboMaKV.aaValueCode)
                && Fields.ToRowText(drSua, "MaBan") == Convert.ToString(this.cboMaBan.aaValueCode)
                && Fields.ToDateTime(drSua["NgayRa"]) == MaxNgayRa;
            if (MaxNgayRa != DateTime.MinValue && !suaCungPhong)
            {
                // The entry must fall strictly after the latest exit. If the latest exit is the
                // 10th at 12:00, an entry at that exact time is rejected and one a minute later
                // passes.
                if (dtpNgayVao.Value <= MaxNgayRa)
                {
                    Msg.Warning("Phòng này đã được đặt trước hoặc phòng đang có khách ở đề nghị chọn lại ngày vào.");
                    return false;
                }
            }

            return true;
        }

        #endregion

        private void btnF5_Click(object sender, EventArgs e)
        {
            DataRow drInfo;
            if (this.dtInfo.Rows.Count == 1)
                drInfo = this.dtInfo.Rows[0];
            else
                drInfo = this.dtInfo.Rows[this.gDSDatPhong.Row - 1];

            long idTuTang = Fields.ToRowLong(drInfo, "IDTuTang", 0);
            // A row that was never saved has no IDTuTang, so there is nothing to cancel and the
            // method returns without a message.
            if (idTuTang <= 0) {  return;  }


            bool result = Msg.Question(string.Format("Xác nhận Hủy đặt phòng ngày [{0}]?", this.dtpNgayVao.Value)) == DialogResult.Yes;
            if (result)
            {
                // Cancelling writes status 1 to the row and saves the table. The row is not
                // deleted.
                drInfo["TrangThai"] = 1;
                BillBanHang.SaveDatPhong(idTuTang, this.dtInfo);
                Msg.Info("Đã hủy đặt phòng thành công");
                this.dtInfo = null;
                 
                this.LoadData();
            }
            
        } 

        private void cboMaKH_aaItemSelected(object sender, EventArgs e)
        {
            string MaKH = this.cboKhachHang.SelectedValue;
            DataTable dt = BillDanhMuc.GetKhachHang(MaKH);
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                this.txtMaKH.Text = Fields.ToRowText(row, "MaKH");
                this.txtKhachHoTen.Text = Fields.ToRowText(row, "TenKH_V");
                // Code and name are always replaced, but address and phone are only filled when
                // blank, so values already typed are kept.
                if (string.IsNullOrEmpty(this.txtDiaChi.Text)) this.txtDiaChi.Text = Fields.ToRowText(row, "DiaChi");
                if (string.IsNullOrEmpty(this.txtDienThoai.Text)) this.txtDienThoai.Text = Fields.ToRowText(row, "DienThoai");
            }
        }

        private bool HasInputDataKhachHang(string field)
        {
            try
            {
                // Reads only the first row. Any exception, such as an empty table or a missing
                // column, gives false.
                return !string.IsNullOrEmpty(Fields.ToRowText(this.dtInfo.Rows[0], field));
            }
            catch
            {
                return false;
            }
        }


        private void gDSDatPhong_Click(object sender, EventArgs e)
        {
            // Row 0 and grouping node rows are not booking rows, so clicking them does nothing.
            if (this.gDSDatPhong.Row <= 0 || this.gDSDatPhong.Rows[gDSDatPhong.Row].IsNode) return;
            try
            {
                DataRow drInfo;
                if (this.dtInfo.Rows.Count == 1)
                    drInfo = this.dtInfo.Rows[0];
                else
                    drInfo = this.dtInfo.Rows[this.gDSDatPhong.Row - 1];

                BindingDatPhong(drInfo);
            }
            catch (Exception exc) { Msg.LogError(exc); }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            AddNewPhong();
        }

        private void FrmDatPhong_KeyDown(object sender, KeyEventArgs e)
        {
            // F4 and F5 only work while their buttons are visible, so in check-in mode these keys
            // are ignored.
            if (e.KeyCode == Keys.F4 && this.btnF4.Visible)
                btnF4_Click(sender, e);
            else if (e.KeyCode == Keys.F5 && this.btnF5.Visible)
                btnF5_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.btnESC_Click_1(sender, e);
        }

        private void cboMaKV_aaItemSelected(object sender, EventArgs e)
        {
            // The table list is reloaded for the selected area, and the preset MaBan is selected
            // again if that area contains it.
            DataTable dtBan = BillDanhMuc.GetCodeName_Table(this.cboMaKV.SelectedValue);
            this.cboMaBan.aaDataSource = dtBan;
            this.cboMaBan.ValueColumnName = "MaBan"; 
            this.cboMaBan.DisplayColumnName = "MaBan";

            this.cboMaBan.aaValueCode = this.MaBan; 

        }

        /// <summary>
        /// Arguments seen here are: true with the checked-in row, true with null for a new guest,
        /// and false with null when Escape is pressed.
        /// </summary>
        public delegate void SelectDatPhongEventHandler(bool selectDatPhong, DataRow row);
        public event SelectDatPhongEventHandler OnSelectDatPhong;

        private void btnChonDatPhong_Click(object sender, EventArgs e)
        {
            DataRow drInfo;
            if (this.dtInfo.Rows.Count == 1)
                drInfo = this.dtInfo.Rows[0];
            else
                drInfo = this.dtInfo.Rows[this.gDSDatPhong.Row - 1];

            //Gán dữ liệu control
            PrineVo.DataUtil.GetDataFromControl(ref  drInfo, this);

            long idTuTang = TalriRo.Fields.ToRowLong(drInfo, "IDTuTang", 0);
            var ngayDen = this.dtpNgayVao.Value;

            var result = PrineVo.Views.Msg.Question(string.Format("Xác nhận checkin cho đặt phòng ngày {0}?", ngayDen));
                if (result == DialogResult.Yes)
            {
                drInfo["TrangThai"] = TrangThaiDatPhong.DA_NHAN;
                    BillBanHang.SaveDatPhong(idTuTang, this.dtInfo);
                    OnSelectDatPhong?.Invoke(true, drInfo);                 
            }
            // The form closes whether or not the user confirmed the check-in.
            this.Close();                  
        }

        private void btnMoPhongKhachMoi_Click(object sender, EventArgs e)
        {
            OnSelectDatPhong?.Invoke(true, null);
            this.Close();
        }
        private void btnESC_Click_1(object sender, EventArgs e)
        {
            // This tells the listener that nothing was chosen. It does not close the form itself.
            OnSelectDatPhong?.Invoke(false, null);
        }


        #endregion

        private void cboMaBan_aaItemSelected(object sender, EventArgs e)
        {
            try
            {
                string MaKV = this.cboMaKV.aaValueCode.ToString();
                string MaBan = this.cboMaBan.aaValueCode.ToString();

                // Replacing dtInfo drops any unsaved added row. For that reason F3 and the grid
                // are re-enabled below.
                this.dtInfo = BillBanHang.GetDatPhongByMaBan(MaKV, MaBan, 0);

                this.gDSDatPhong.Redraw = false;
                this.gDSDatPhong.DataSource = this.dtInfo;
                this.gDSDatPhong.Redraw = true;

                this.btnF3.Enabled = true;
                this.gDSDatPhong.Enabled = true;
                if (this.dtInfo.Rows.Count <= 0)
                {
                    AddNewPhong();
                }
                if (this.dtInfo.Rows.Count > 0)
                    BindingDatPhong(this.dtInfo.Rows[0]);
            }
            catch { }

        }
    }
}
