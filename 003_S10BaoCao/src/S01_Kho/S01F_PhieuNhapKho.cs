/*
 * Windows Forms editor for one stock-receipt voucher, with header fields in dtInfo (row 0, held as
 * drInfo) and line items in dtItem, which is bound to grid g. Load fills the lookup lists and then
 * enters ReadOnlyMode or NewMode, and the F2, F3 and F4 buttons then move Mode between Show, New,
 * Edit and SaveMode. Save copies the controls into drInfo and stamps every line, then writes both
 * tables in one transaction. In that transaction it takes new IDs from ModCounter and calls
 * BillKho.TinhDinhLuong for the posting date. Grid edits keep ThanhTien equal to SoLuong times
 * GiaVon unless the user overrides the amount. Lines can also come from an Excel sheet or from a
 * table given to the constructor, and the voucher can be exported to xlsx or printed.
 */
namespace S01_Kho
{
using GlobalRequest = PrineVo.GlobalRequest;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using ModCounter = TalriRo.ModCounter;
	using TalriRoData;
	using PrineVo;
	using PrineVo.Views;
	using SydaraExport;
	using SydaraImport;
	using C1.Win.C1FlexGrid;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using POSReport;
	using S00_DanhMuc;

	/// <summary>
	/// Edit form built on AdalineFormEdit. The grid, the buttons btnF2 to btnF5 and ESC, btnRefresh
	/// and lblLineHeader come from the base class.
	/// </summary>
	public class S01F_PhieuNhapKho : AdalineFormEdit
	{
		/// <summary>
		/// An empty MaPhieu starts a new voucher. Any other value opens that voucher read-only.
		/// LoaiCT "NK" is preselected in cboLoaiCT by LoadData.
		/// </summary>
		public S01F_PhieuNhapKho(string MaPhieu = "")
		{
			InitializeComponent();
			this.sdCT = false;
			this.isChooseFirstKho = false;
            this.dtData = new DataTable();
            this.LoaiCT = "NK";
            this.kt = false;
			this.isUpdate = false;
			this.strMaPhieu = MaPhieu;
            // Load reads this value to choose between ReadOnlyMode and NewMode.
            this.Mode = string.IsNullOrEmpty(MaPhieu) ? Status_Form.New : Status_Form.Show;
            this.sf = new FormSearch();
            this.sfKho = new FormSearch();
            this.sf.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(this.sf_aaItemSelected);
            this.sf.aaFormClose += new FormSearch.aaFormCloseEventHandler(this.sf_aaFormClose);
            this.sfKho.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(this.sfKho_aaItemSelected);
            this.sfKho.aaFormClose += new FormSearch.aaFormCloseEventHandler(this.sfKho_aaFormClose);
            this.g.Options.GridName = "S01F_PhieuNhapKho.g";
        }

        /// <summary>
        /// Starts a new voucher whose lines come from dt. LoaiCT "NHH" makes SetEnableControl block
        /// adding grid rows, so the user can only edit the given lines.
        /// </summary>
        public S01F_PhieuNhapKho(DataTable dt)
        {
            this.InitializeComponent();
            this.sdCT = false;
            this.isChooseFirstKho = false;
            this.dtData = new DataTable();
            this.kt = false;
            this.isUpdate = false;
            this.Mode = Status_Form.New;
            this.strMaPhieu = "";
            this.sf = new FormSearch ();
            this.sfKho = new FormSearch ();
            this.LoaiCT = "NHH";
            // A copy, so edits in the grid never reach the caller's table. GetData later moves
            // this copy into dtItem.
            this.dtData = dt.Copy();
            this.sf.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(this.sf_aaItemSelected);
            this.sf.aaFormClose += new FormSearch.aaFormCloseEventHandler(this.sf_aaFormClose);
            this.sfKho.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(this.sfKho_aaItemSelected);
            this.sfKho.aaFormClose += new FormSearch.aaFormCloseEventHandler(this.sfKho_aaFormClose);
            this.g.Options.GridName = "S01F_PhieuNhapKho.g";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// LoadData must run before the mode method, because SetEnableControl reads the cboLoaiCT
        /// value that LoadData sets. It also fills dtKhoMacDinh, which the grid and import handlers
        /// need.
        /// </summary>
        private void S01F_PhieuNhapKho_Load(object sender, EventArgs e)
        {
            this.txtDocTuViTri.Text = GlobalEnv.Import.Bill_NhapKho ?? "";
            this.LoadData(0);
			switch (this.Mode)
			{
				case Status_Form.Show:
                    this.ReadOnlyMode();
					break;
                case Status_Form.New:
                    this.NewMode();
					break;
			}
            UISetting.aaSet_Control (this, null);
		}

		/// <summary>
		/// F9 acts as the print shortcut only while the print button is both enabled and visible.
		/// </summary>
		private void MyFrom_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9 && this.btnF9.Enabled & this.btnF9.Visible)
			{
				this.btnF9_Click(null, null);
			}
		}

        /// <summary>
        /// ReadOnlyMode reloads the saved header and lines from the database before editing starts,
        /// so unsaved grid changes are dropped. It also refreshes NgayHTBefore, which Save compares
        /// against.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            this.strMaPhieu = this.txtID1.Text;
            this.ReadOnlyMode ();
            this.EditMode();
        }

		private void btnF3_Click(object sender, EventArgs e)
		{
			// NewMode passes this literal to GetData as @ID1. When no header row comes back,
			// NewMode takes the new-voucher branch.
			this.strMaPhieu = "Nothing";
			this.NewMode();
        }

        /// <summary>
        /// Order matters here. Empty rows are removed before validation, and totals are computed
        /// before GetDataControl copies the controls (totals included) into drInfo. If Save throws,
        /// nothing after it runs, so the form stays in New or Edit mode.
        /// </summary>
        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                this.g.aaDeleteRowNull();
                string text = this.CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(text))
                {
                    Msg.Warning (text);
                }
                else
                {
                    this.txtGhiChu.Focus();
                    this.TinhTongTien();
                    this.GetDataControl();
                    this.Save();
                    // Clearing dtData stops a later GetData, for example through F2, from putting
                    // the constructor's lines back as new rows.
                    this.dtData.Clear();
                    this.SaveMode();
                    // Save may have assigned a new ID1. Keeping it here lets F2 reload the record
                    // that was just saved.
                    this.strMaPhieu = this.txtID1.Text;
                    Msg.SaveOk();
                    // FormClosing reads this flag in SaveMode and passes it to OnReload.
                    this.isUpdate = true;
                }
            }
            catch (Exception exception)
            {
                Msg.SaveError(exception);
            }
        }

        /// <summary>
        /// The confirmation shows the visible code (ID2), but deletion and reload use the hidden
        /// key (ID1). The form closes only after the delete succeeds.
        /// </summary>
        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                if (Msg.ConfirmDelete(this.txtID2.Text) != DialogResult.Yes)
                {
                    return;
                }
                this.Delete();
                Msg.DeleteOk();
                this.OnReload(true, false, this.txtID1.Text);
                base.Close();
            }
            catch (Exception exception)
            {
                Msg.DeleteError(exception);
            }
        }

		/// <summary>
		/// Type 0 (first load) resets both dates to now. Type 1 (Refresh) keeps the dates and
		/// reloads the lookup lists. The import panel is hidden both times.
		/// </summary>
		private void LoadData(int Type)
		{
            this.cboMaKH.AddStore("S00S_GetCodeNhame_DoiTuong", true);
            this.cboMaKH.AddParams("@lang", SqlDbType.NVarChar, this.lg);
            this.cboKhoNhap.AddStore("S00S_GetCodeNhame_KhoHang", true);
            this.cboKhoNhap.AddParams("@lang", SqlDbType.NVarChar, this.lg);
            this.cboMaNV.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            this.cboLoaiCT.aaDataSource = BillDanhMuc.GetCodeName_LoaiChungTu("PNK");
            this.cboLoaiCT.aaValueCode = this.LoaiCT;
            if (Type == 0)
            {
                this.dtpNgayLap.Value = DateTime.Now;
                this.dtpNgayHT.Value = DateTime.Now;
            }
            // dtHangHoa feeds the item search dialog and is used to check the code when that
            // dialog closes.
            this.dtHangHoa = BillDanhMuc.GetDataHangHoa("", this.lg, 2, string.Empty);
            this.dtKhoHang = BillDanhMuc.GetCodeName_KhoHang();
            // Only the first row of dtKhoMacDinh is used, as the default warehouse for new grid
            // rows and for imported rows.
            this.dtKhoMacDinh = BillDanhMuc.GetCodeName_KhoMacDinh();
            this.panImport.Visible = false;
        }

		/// <summary>
		/// Loads the header and lines for strMaPhieu in the current language. When the form was
		/// built from a table, that table replaces the loaded lines.
		/// </summary>
		private void GetData()
		{
			using (DbExecutor dbExecutor = new DbExecutor())
			{
                this.dtInfo = dbExecutor.ExecProc_ReturnTable("S01S_GetDataInfo_PhieuNhapKho", new object[]
				{
					"@ID1",
                    SqlDbType.NVarChar,
                    this.strMaPhieu,
					"@lang",
                    SqlDbType.NVarChar,
                    this.lg
                });
                this.dtItem = dbExecutor.ExecProc_ReturnTable("S01S_GetDataItem_PhieuNhapKho", new object[]
				{
					"@ID1",
                    SqlDbType.NVarChar,
                    this.strMaPhieu,
					"@lang",
                    SqlDbType.NVarChar,
                    this.lg
                });
			}
			if (this.dtData.Rows.Count <= 0)
			{
				return;
			}
            this.dtItem = this.dtData.Copy();
            // AcceptChanges first puts every row in the Unchanged state, because DataRow.SetAdded
            // throws for any other state. Each row then ends up marked as Added.
            this.dtItem.AcceptChanges();
            foreach (DataRow row in this.dtItem.Rows)
            {
                row.SetAdded();
            }
        }

        private void GetDataControl()
        {
            // Passes drInfo by reference, so the helper may replace the row it points to.
            DataUtil.GetDataFromControl(ref this.drInfo, this);
        }

        private void SetDataControl()
        {
            DataUtil.SetDataToControl(this.drInfo, this);
            // Records the posting date as loaded, so Save can also recalculate the old date if the
            // user changes it.
            this.NgayHTBefore = this.dtpNgayHT.Value;
        }

        /// <summary>
        /// The employee combo stays disabled in every mode. For LoaiCT "NHH" the grid never allows
        /// new rows, even when editing is enabled.
        /// </summary>
        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            this.g.AllowEditing = IsEnable;
            this.g.AllowDelete = IsEnable;
            this.g.AllowAddNew = IsEnable;
            this.cboMaNV.Enabled = false;
            this.cboLoaiCT.Enabled = IsEnable;
            if (!Operators.ConditionalCompareObjectEqual(this.cboLoaiCT.aaValueCode, "NHH", false))
            {
                return;
            }
            this.g.AllowAddNew = false;
        }

        /// <summary>
        /// Print and export share the InAn switch. Permissions are applied after the requested
        /// states, and a locked voucher (chkKhoaSo checked) then loses edit and delete whatever the
        /// permissions allow.
        /// </summary>
        private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            this.btnF2.Enabled = Sua;
            this.btnF3.Enabled = Them;
            this.btnF4.Enabled = Luu;
            this.btnF5.Enabled = Xoa;
            this.btnF9.Enabled = InAn;
            this.btnF8.Enabled = InAn;
            UISetting.aaSetPermission (this);
            this.chkKhoaSo.Enabled = false;
            if (this.chkKhoaSo.Checked)
            {
                this.btnF5.Enabled = false;
                this.btnF2.Enabled = false;
            }
        }

		/// <summary>
		/// Collects every failing rule into one message. num keeps the first failing field so focus
		/// goes there. For example, a missing partner plus an empty date gives num 2, focus on
		/// cboMaKH, and both lines in the text. The empty-lines check adds text but never sets num.
		/// </summary>
		private string CheckDataBeforeSave()
		{
			string text = "";
			int num = 0;
            if (Operators.CompareString(this.txtID2.Text, "", false) == 0)
			{
				text = "Chưa nhập mã phiếu.\r\n";
				num = 1;
			}
			string empty = string.Empty;
            if (!this.txtID2.IsValidNhapMa(ref empty))
			{
				text = text + "Mã phiếu " + empty + "\r\n";
				if (num == 0)
				{
					num = 1;
				}
			}
            if (Operators.ConditionalCompareObjectEqual(this.cboMaKH.aaValueCode, "", false))
			{
				text += "Chưa nhập đối tác.\r\n";
				if (num == 0)
				{
					num = 2;
				}
			}
            if (Operators.ConditionalCompareObjectEqual(this.cboKhoNhap.aaValueCode, string.Empty, false))
            {
                text += "Chưa nhập kho hàng.\r\n";
                if (num == 0)
                {
                    num = 4;
                }
            }
            // CurrentRows leaves out deleted rows, so a grid whose rows were all deleted counts as
            // having no lines.
            if (this.dtItem.Select("", "", DataViewRowState.CurrentRows).Length == 0)
			{
				text += "Chưa nhập hàng hoá và giá.\r\n";
			}
            if (this.dtpNgayHT.IsEmpty)
			{
				text += "Ngày HT không được để trống.\r\n";
				if (num == 0)
				{
					num = 3;
				}
			}
			// Maps num 1 to 4 onto 0 to 3. The case order (ID, partner, date, warehouse) is not
			// the order the checks run in.
			switch (num - 1)
			{
				case 0:
                    this.txtID2.Focus();
					break;
				case 1:
                    this.cboMaKH.Focus();
					break;
				case 2:
                    this.dtpNgayHT.Focus();
                    break;
                case 3:
                    this.cboKhoNhap.Focus();
                    break;
			}
			return text;
		}

		/// <summary>
		/// Stamps the header and every live line before writing. Deleted and detached rows are
		/// skipped, because reading or writing a deleted row's fields throws. The header warehouse
		/// overwrites any MaKho chosen per row in the grid.
		/// </summary>
		private void GetDataForSave()
		{
			this.drInfo["LoaiNX"] = 0;
            this.drInfo["Huy"] = 0;
			foreach (object obj in this.dtItem.Rows)
			{
				DataRow dataRow = (DataRow)obj;
                if (!(dataRow.RowState == DataRowState.Deleted | dataRow.RowState == DataRowState.Detached))
				{
					dataRow["ID1"] = this.txtID1.Text;
					dataRow["LoaiNX"] = 0;
					dataRow["Huy"] = 0;
                    dataRow["MaKho"] = this.cboKhoNhap.aaValueCode;
					// A 14-digit local timestamp, year first, written on each line at save time.
					dataRow["Field5"] = DateTime.Now.ToString("yyyyMMddHHmmss");
				}
			}
		}

        /// <summary>
        /// Runs inside one transaction. New IDs are read from the counters, the tables are written,
        /// quantities are recalculated, and only then are the counters advanced, all on the same
        /// db. A rollback therefore leaves both data and counters unchanged.
        /// </summary>
        private void Save()
        {
            Db.ExeNoTran(delegate(DbExecutor db)
             {
                try
                {
                    db.BeginTransaction();
                    // When sdCT is true, ID2 was auto-filled by NewMode, so both codes are taken
                    // again here. Otherwise only ID1 is taken, and the user-typed ID2 is kept.
                    if (this.Mode == Status_Form.New & this.sdCT)
                    {
                        // These values override the preview IDs NewMode fetched outside any
                        // transaction, so the stored code is the one read inside this transaction.
                        this.txtID1.Text = ModCounter.PhieuNhapKho.GetID1(db);
                        this.txtID2.Text = ModCounter.PhieuNhapKho.GetID2(db);
                        this.dtInfo.Rows[0]["ID1"] = this.txtID1.Text;
                        this.dtInfo.Rows[0]["ID2"] = this.txtID2.Text;
                    }
                    else if (this.Mode == Status_Form.New & !this.sdCT)
                    {
                        this.txtID1.Text = ModCounter.PhieuNhapKho.GetID1(db);
                        this.dtInfo.Rows[0]["ID1"] = this.txtID1.Text;
                    }
                    // Must follow the ID assignment above, so that every line carries the final
                    // ID1.
                    this.GetDataForSave();
                    db.UpdateTable("select * from S01T_PhieuNXCKho_INFO", this.dtInfo);
                    db.UpdateTable("select * from S01T_PhieuNXCKho_ITEM", this.dtItem);
                    // Always recalculates for the current posting date. When an edit moved the
                    // date, for example from day A to day B, day A is recalculated as well.
                    BillKho.TinhDinhLuong(this.dtpNgayHT.Value, db);
                    if (this.Mode == Status_Form.Edit && DateTime.Compare(this.NgayHTBefore, this.dtpNgayHT.Value) != 0) BillKho.TinhDinhLuong(this.NgayHTBefore, db);
                    if (this.Mode == Status_Form.New & this.sdCT)
                    {
                        ModCounter.PhieuNhapKho.IncreID1(db);
                        ModCounter.PhieuNhapKho.IncreID2(db);
                    }
                    else if (this.Mode == Status_Form.New & !this.sdCT)
                    {
                        ModCounter.PhieuNhapKho.IncreID1(db);
                    }
                    db.Commit();
                }
                catch (Exception)
                {
                    // The rethrow lets btnF4 show the error and skip SaveMode.
                    db.Rollback();
                    throw;
                }
             });
        }

        /// <summary>
        /// Marks the header and lines with Huy=1 (only rows with LoaiNX=0) instead of removing
        /// them, then recalculates for the posting date.
        /// </summary>
        private void Delete()
        {
            Db.ExecTranError(delegate(DbExecutor db)
             {
                 db.ExecNonQuery("Update S01T_PhieuNXCKho_INFO set Huy=1 where ID1=@ID1 and LoaiNX=0",
                     "@ID1", SqlDbType.NVarChar, this.txtID1.Text);
                 db.ExecNonQuery("Update S01T_PhieuNXCKho_ITEM set Huy = 1 where ID1=@ID1 and LoaiNX=0",
                     "@ID1", SqlDbType.NVarChar, this.txtID1.Text);
                 BillKho.TinhDinhLuong(this.dtpNgayHT.Value, db);
             }, null);
        }

		private void FormatGrid()
		{
			// Clears the current row before applying the saved column layout.
			this.g.Row = -1;
			this.g.SetFormatGrid("S01F_PhieuNhapKho.g", 5);
		}

		/// <summary>
		/// Sums the ThanhTien and SoLuong columns over dtItem to fill the two footer totals.
		/// </summary>
		private void TinhTongTien()
		{
			this.txtTongTien.NumValue = DataUtil.Sum_Col(this.dtItem, "ThanhTien", "");
			this.txtTongSL.NumValue = DataUtil.Sum_Col(this.dtItem, "SoLuong", "");
		}

		public void RefeshControlData()
		{
			this.txtTongTien.Text = "0";
			this.dtpNgayLap.Value = DateTime.Now;
			this.dtpNgayHT.Value = DateTime.Now;
		}

		/// <summary>
		/// GetData loads by strMaPhieu. With no header row, the voucher is new: a header row is
		/// added, preview IDs are fetched, and any preloaded lines are restamped with the new ID1.
		/// With a header row, the form edits that voucher instead.
		/// </summary>
		private void NewMode()
		{
			this.RefeshControlData();
			this.GetData();
			this.g.Redraw = false;
			this.g.DataSource = this.dtItem;
			this.FormatGrid();
			this.g.Redraw = true;
            if (this.dtInfo.Rows.Count == 0)
			{
                this.drInfo = this.dtInfo.NewRow();
                this.Mode = Status_Form.New;
                this.dtInfo.Rows.Add(this.drInfo);
                this.txtID1.Text = ModCounter.PhieuNhapKho.GetID1();
				this.txtID2.Text = ModCounter.PhieuNhapKho.GetID2();
                if (this.dtItem.Rows.Count > 0)
				{
                    foreach (object obj in this.dtItem.Rows)
					{
						((DataRow)obj)["ID1"] = this.txtID1.Text;
					}
				}
                this.SetEnableControl(true);
                this.EnableButton(false, false, true, false, false);
                // If the counter produced an ID2, the field is locked and sdCT tells Save to take
                // ID2 again. If ID2 is empty, the user must type it and sdCT stays false.
                if (Operators.CompareString(this.txtID2.Text, "", false) != 0)
				{
                    this.txtID2.Enabled = false;
                    this.sdCT = true;
                    this.dtpNgayLap.Focus();
				}
				else
				{
                    this.txtID2.Enabled = true;
                    this.txtID2.Focus();
                    this.sdCT = false;
				}
			}
            else if (this.dtInfo.Rows.Count > 0)
			{
                this.drInfo = this.dtInfo.Rows[0];
                this.Mode = Status_Form.Edit;
                this.SetDataControl();
                this.SetEnableControl(true);
                this.EnableButton(false, true, true, false, false);
                if (Operators.CompareString(this.txtID2.Text, "", false) != 0)
				{
                    this.txtID2.Enabled = false;
                    this.dtpNgayLap.Focus();
				}
				else
				{
                    this.txtID2.Enabled = true;
                    this.txtID2.Focus();
				}
			}
            // In both branches the employee is set to the logged-in user's EmpID.
            this.cboMaNV.aaValueCode = GlobalRequest.Request.EmpID;
        }

        /// <summary>
        /// If no header row is found, the grid is still bound, but Mode, controls and buttons are
        /// left as they were.
        /// </summary>
        private void ReadOnlyMode()
        {
            this.GetData();
            this.g.Redraw = false;
            this.g.DataSource = this.dtItem;
            this.FormatGrid();
            this.g.Redraw = true;
            // The loaded header row is shown with every control and the grid locked, and edit,
            // delete, print and export are enabled.
            if (!(this.dtInfo.Rows.Count > 0))
            {
                return;
            }
            this.drInfo = this.dtInfo.Rows[0];
            this.Mode = Status_Form.Show;
            this.SetDataControl();
            this.SetEnableControl(false);
            this.EnableButton(true, true, false, true, true);
            this.txtID2.Enabled = false;
        }

        /// <summary>
        /// Works on the data already loaded. ID2 stays locked, so the voucher code cannot change
        /// during an edit.
        /// </summary>
        private void EditMode()
        {
            this.Mode = Status_Form.Edit;
            this.SetEnableControl(true);
            this.txtID2.Enabled = false;
            this.EnableButton(false, true, true, true, false);
            this.cboMaKH.Focus();
        }

		/// <summary>
		/// SaveMode, unlike Show, makes FormClosing call OnReload.
		/// </summary>
		private void SaveMode()
		{
			this.SetEnableControl(false);
			this.EnableButton(true, true, false, true, true);
            this.txtID2.Enabled = false;
			this.Mode = Status_Form.SaveMode;
		}

        /// <summary>
        /// New rows get the default warehouse if one exists, zero amounts and the current ID1.
        /// STTien false means ThanhTien is computed automatically.
        /// </summary>
        private void g_AfterAddRow(object sender, RowColEventArgs e)
        {
            try
            {
                if (this.dtKhoMacDinh.Rows.Count > 0)
                {
                    this.g[e.Row, "MaKho"] = this.dtKhoMacDinh.Rows[0]["Code"];
                    this.g[e.Row, "TenKho"] = this.dtKhoMacDinh.Rows[0]["Name"];
                }
                this.g[e.Row, "SoLuong"] = 0;
                this.g[e.Row, "GiaVon"] = 0;
                this.g[e.Row, "ThanhTien"] = 0;
                this.g[e.Row, "STTien"] = false;
                this.g[e.Row, "LoaiNX"] = 0;
                this.g[e.Row, "ID1"] = this.txtID1.Text;
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Keeps ThanhTien equal to SoLuong times GiaVon while STTien is false, with DBNull read as
        /// 0. For example, SoLuong 3 and GiaVon 2000 give 6000. Typing ThanhTien 7000 with SoLuong
        /// 4 sets GiaVon to 1750 and STTien to true. After that, later quantity or price edits
        /// leave the amount alone.
        /// </summary>
        private void g_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                if (Operators.CompareString(this.g.Cols[e.Col].Name.ToLower(), "SoLuong".ToLower(), false) == 0
                    | Operators.CompareString(this.g.Cols[e.Col].Name.ToLower(), "GiaVon".ToLower(), false) == 0)
                {
                    if (!Operators.ConditionalCompareObjectEqual(this.g[this.g.Row, "STTien"], false, false))
                    {
                        return;
                    }

                    this.g[this.g.Row, "ThanhTien"] = Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(this.g[this.g.Row, "SoLuong"]), 0, this.g[this.g.Row, "SoLuong"]), Interaction.IIf(Information.IsDBNull(this.g[this.g.Row, "GiaVon"]), 0, this.g[this.g.Row, "GiaVon"]));
                    this.TinhTongTien();
                }
                else
                {
                    if (Operators.CompareString(this.g.Cols[e.Col].Name.ToLower(), "ThanhTien".ToLower(), false) != 0)
                    {
                        return;
                    }
                    // If the typed amount equals the product, STTien goes back to false and
                    // automatic calculation resumes. With SoLuong 0 the price is left as it is,
                    // but the row is still flagged.
                    if (Operators.ConditionalCompareObjectNotEqual(this.g[this.g.Row, "ThanhTien"], Operators.MultiplyObject(this.g[this.g.Row, "SoLuong"], this.g[this.g.Row, "GiaVon"]), false))
                    {
                        if (Operators.ConditionalCompareObjectNotEqual(this.g[this.g.Row, "SoLuong"], 0, false))
                        {
                            this.g[this.g.Row, "GiaVon"] = Operators.DivideObject(this.g[this.g.Row, "ThanhTien"], this.g[this.g.Row, "SoLuong"]);
                        }
                        this.g[this.g.Row, "STTien"] = true;
                        this.TinhTongTien();
                    }
                    else
                    {
                        this.g[this.g.Row, "STTien"] = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void g_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                if (Operators.CompareString(this.g.Cols[e.Col].Name.ToLower(), "MaHang".ToLower(), false) == 0)
                {
                    if (this.dtHangHoa.Rows.Count == 0)
                    {
                        Msg.Warning ("Không có hàng hoá.");
                    }
                    else
                    {
                        this.sf.A_LoadInfo(this.dtHangHoa, "Mã hàng|Tên hàng|DVT", "150|250|100", "Search Hang Hoa", this.g.Editor.Text, "Code|Name");
                        this.sf.AddStore("S00S_GetDataHangHoa");
                        this.sf.AddParam("@KhoHang", SqlDbType.NVarChar, string.Empty);
                        this.sf.AddParam("@lang", SqlDbType.NVarChar, this.lg);
                        this.sf.AddParam("@strFilter", SqlDbType.NVarChar, this.g.Editor.Text);
                        this.sf.AddParam("@Type", SqlDbType.Int, 2);
                        this.sf.aaFilterSync = true;
                        this.sf.aaParaNameFilter = "@strFilter";
                        int num = (int)this.sf.ShowDialog();
                    }
                }
                else if (Operators.CompareString(this.g.Cols[e.Col].Name.ToLower(), "MaKho".ToLower(), false) == 0)
                {

                }
            }
            catch (Exception exception)
            {
                Msg.CommonError(exception);
            }
        }

        /// <summary>
        /// Enter in the remarks box starts editing the first non-fixed cell of the grid.
        /// </summary>
        private void txtGhiChu_aaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            this.g.StartEditing(this.g.Rows.Fixed, this.g.Cols.Fixed, '\0');
        }

        /// <summary>
        /// If the typed code is not in dtHangHoa, the code, name and unit are cleared and editing
        /// restarts one column left of MaHang. Single quotes are doubled for the Select filter, so
        /// a code like A'B becomes Code='A''B'.
        /// </summary>
        private void sf_aaFormClose()
        {
            try
            {
                if (this.dtHangHoa.Select("Code='" + this.g.Editor.Text.Replace("'", "''") + "'").Length != 0)
                {
                    return;
                }
                this.g.Editor.Text = "";
                this.g[this.g.Row, "TenHang"] = "";
                this.g[this.g.Row, "DVT"] = "";
                this.g.StartEditing(this.g.Row, checked(this.g.Cols["MaHang"].Index - 1));
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Writes the chosen item's code, name and unit into the current row, then moves editing to
        /// DVT.
        /// </summary>
        private void sf_aaItemSelected(DataRow dr, bool Multi)
        {
            try
            {
                this.g.Editor.Text = Convert.ToString(dr["Code"]);
                this.g[this.g.Row, "ID1"] = this.txtID1.Text;
                this.g[this.g.Row, "TenHang"] = dr["Name"];
                this.g[this.g.Row, "DVT"] = dr["DVT"];
                this.g.StartEditing(this.g.Row, this.g.Cols["DVT"].Index);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Does the same as sf_aaFormClose, checking against dtKhoHang and clearing TenKho.
        /// </summary>
        private void sfKho_aaFormClose()
        {
            try
            {
                if (this.dtKhoHang.Select("Code='" + this.g.Editor.Text.Replace("'", "''") + "'").Length != 0)
                {
                    return;
                }
                this.g.Editor.Text = "";
                this.g[this.g.Row, "TenKho"] = "";
                this.g.StartEditing(this.g.Row, checked(this.g.Cols["MaKho"].Index - 1));
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// A single pick fills the current row and moves to TenKho. A multi pick writes one row per
        /// call and then moves to the next row.
        /// </summary>
        private void sfKho_aaItemSelected(DataRow dr, bool Multi)
        {
            try
            {
                if (!Multi)
                {
                    this.dtItem.NewRow();
                    this.g.Editor.Text = Convert.ToString(dr["Code"]);
                    this.g[this.g.Row, "TenKho"] = dr["Name"];
                    this.g[this.g.Row, "ID1"] = this.txtID1.Text;
                    this.g.StartEditing(this.g.Row, this.g.Cols["TenKho"].Index);
                }
                else
                {
                    if (!Multi)
                    {
                        return;
                    }
                    if (this.isChooseFirstKho)
                    {
                        this.g.Editor.Text = Convert.ToString(dr["Code"]);
                    }
                    else
                    {
                        this.g[this.g.Row, "MaKho"] = dr["Code"];
                    }
                    this.isChooseFirstKho = false;
                    this.g[this.g.Row, "TenKho"] = dr["Name"];
                    this.g[this.g.Row, "ID1"] = this.txtID1.Text;
                    // checked() throws on int overflow instead of wrapping.
                    this.g.Row = checked(this.g.Row + 1);
                    this.g.StartEditing(this.g.Row, checked(this.g.Cols["MaKho"].Index - 1));
                }
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// In New or Edit mode the user is asked before closing, and the close is cancelled on No.
        /// In SaveMode the caller is asked to reload. Show mode closes without either step.
        /// </summary>
        private void S01F_PhieuNhapKho_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Mode == Status_Form.New | this.Mode == Status_Form.Edit)
            {
                if (!(Msg.QuestionClose() == DialogResult.No))
                {
                    return;
                }
                e.Cancel = true;
            }
            else
            {
                if (!(this.Mode == Status_Form.SaveMode))
                {
                    return;
                }
                this.OnReload(false, this.isUpdate, string.Empty);
            }
        }

        private void LnkImport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.panImport.Visible = !this.panImport.Visible;
        }

        /// <summary>
        /// Only .xls files are offered. If the dialog is cancelled, the previous path is kept and
        /// its sheet list is loaded again.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.FilterIndex = 1;
                openFileDialog.Filter = "File Excel Excel|*.xls";
                openFileDialog.DefaultExt = "xls";
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.txtDuongDan.Text = openFileDialog.FileName;
                }
                if (this.txtDuongDan.Text.Trim().Length == 0)
                {
                    return;
                }
                this.cboSheet.aaDataSource = ImportExcel.GetDSSheetExcel(this.txtDuongDan.Text).Tables[0];
            }
            catch (Exception exception)
            {
                Msg.CommonError(exception);
            }
        }

		/// <summary>
		/// Builds the range from the start cell and the sheet's last row, so start "A2" with last
		/// row 50 gives "A2:50". Columns are read by header name. Each sheet row becomes a new line
		/// with the default warehouse and STTien 0. Rows added before a failure stay in dtItem.
		/// </summary>
		private void btnImportDuLieu_Click(object sender, EventArgs e)
		{
			try
			{
                if (this.cboSheet.aaValueCode.ToString().Trim().Length == 0)
				{
                    Msg.Warning("Bạn chưa chọn sheet Excel cần import.");
				}
                else if (this.txtDocTuViTri.Text.Trim().Length == 0)
				{
                    Msg.Warning("Bạn chưa chọn vùng excel cần import.");
				}
				else
				{
                    string DuongDanFileExcel = this.txtDuongDan.Text;
                    string SheetName = this.cboSheet.SelectedValue;
                    int lastRow = ImportExcel.GetLastRow(DuongDanFileExcel, SheetName);
                    string Range = this.txtDocTuViTri.Text + ":" + lastRow.ToString();
                    DataSet sheetData = ImportExcel.GetSheetData(this.txtDuongDan.Text, this.cboSheet.aaValueCode, Range);
                    DataTable dataTable = sheetData.Tables[0];
                    try
                    {
                        foreach (object obj in dataTable.Rows)
                        {
                            DataRow dataRow = (DataRow)obj;
                            DataRow dataRow2 = this.dtItem.NewRow();
                            dataRow2["ID1"] = this.txtID1.Text;
                            dataRow2["MaHang"] = dataRow["MaHang"];
                            dataRow2["TenHang"] = dataRow["TenHang"];
                            // Throws when dtKhoMacDinh has no rows. The outer catch then shows the
                            // error.
                            dataRow2["MaKho"] = this.dtKhoMacDinh.Rows[0]["Code"];
                            dataRow2["TenKho"] = this.dtKhoMacDinh.Rows[0]["Name"];
                            dataRow2["SoLuong"] = dataRow["SoLuong"];
                            dataRow2["GiaVon"] = dataRow["GiaVon"];
                            dataRow2["ThanhTien"] = dataRow["ThanhTien"];
                            dataRow2["GhiChu"] = dataRow["GhiChu"];
                            dataRow2["STTien"] = 0;
                            dataRow2["Huy"] = 0;
                            this.dtItem.Rows.Add(dataRow2);
                        }
                    }
                    finally
                    {
                    }
                    this.panImport.Visible = false;
                }
            }
            catch (Exception ex)
            {
				Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Records where the press happened inside the panel, as the anchor for dragging.
        /// </summary>
        private void panImport_MouseDown(object sender, MouseEventArgs e)
        {
            this.kt = true;
            this.panImport_y = e.Y;
            this.panImport_x = e.X;
        }

        /// <summary>
        /// Moves the panel by the pointer's offset from the press point. Because e is relative to
        /// the panel, the pointer keeps the same position on the panel while dragging.
        /// </summary>
        private void panImport_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.kt)
            {
                return;
            }
            object obj = sender;
            NewLateBinding.LateSet(obj, null, "Top", new object[]
			{
				Operators.AddObject(NewLateBinding.LateGet(obj, null, "Top", new object[0], null, null, null), checked(e.Y - this.panImport_y))
			}, null, null);
            object obj2 = sender;
            NewLateBinding.LateSet(obj2, null, "Left", new object[]
			{
				Operators.AddObject(NewLateBinding.LateGet(obj2, null, "Left", new object[0], null, null, null), checked(e.X - this.panImport_x))
			}, null, null);
        }

        private void panImport_MouseUp(object sender, MouseEventArgs e)
        {
            this.kt = false;
        }
        /// <summary>
        /// Export runs only when the export procedure returns rows for ID1. The header copy gets
        /// the current posting date, plus the amount in words from TongTien and split date fields,
        /// before company, header and items are written to the xlsx template.
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            this.dtExcel = this.GetListExportExcel();
            if (this.dtExcel.Rows.Count == 0)
            {
                return;
            }
            XlsxExporter xlsxExporter = new XlsxExporter("S01F_PhieuNhapKho.xlsx", 1, false);
            DataTable dt = DbFuncs.GetCompanyInfo();
            DataTable dataTable = this.dtInfo.Copy();
            dataTable.Rows[0]["NgayHT"] = this.dtpNgayHT.Value;
            XlsxExporter.FillTienBangChu(dataTable, dataTable.Rows[0]["TongTien"]);
            XlsxExporter.FillNgayThangNam(dataTable, 0, true);
            xlsxExporter.ExportCompany(dt);
            xlsxExporter.ExportInfo(dataTable);
            DataTable dataTable2 = this.dtExcel.Copy();
            xlsxExporter.ExportItems(dataTable2, true);
            xlsxExporter.Save(true);

        }

        private DataTable GetListExportExcel()
        {
            return Db.ProcReturnTable("S01S_GetDataPhieuNhapKho_Export",
                "@MaPhieu", SqlDbType.NVarChar, this.txtID1.Text, "@lang", SqlDbType.NVarChar, this.lg);
        }
        /// <summary>
        /// Type 1 reloads the lookup lists and keeps the dates already entered.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.LoadData(1);
        }

        /// <summary>
        /// Prints copies of the tables named Info and Item. TenKH is filled from the partner lookup
        /// when a header row exists, and is otherwise left null.
        /// </summary>
        private void btnF9_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dataTable = this.dtInfo.Copy();
                DataUtil.AddColumn(dataTable, "TenKH", null);
                if (this.dtInfo.Rows.Count > 0)
                {
                    DataTable dataInfo_KhachHang = BillDanhMuc.GetDataInfo_KhachHang(Conversions.ToString(this.dtInfo.Rows[0]["MaKH"]));
                    if (dataInfo_KhachHang.Rows.Count > 0)
                    {
                        dataTable.Rows[0]["TenKH"] = dataInfo_KhachHang.Rows[0]["TenKH_V"];
                    }
                }
                DataTable dataTable2 = this.dtItem.Copy();
                dataTable.TableName = "Info";
                dataTable2.TableName = "Item";
                DataSet set = new DataSet();
                set.Tables.Add(dataTable);
                set.Tables.Add(dataTable2);
                frmReport report = new frmReport(set, this.Name);
                report.Meta.TableCompany = "Company";
                report.Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
         }

		/// <summary>
		/// Builds the controls and wires the grid events AfterEdit, KeyDownEdit and AfterAddRow,
		/// plus the form's Load, FormClosing and KeyDown. The grid's aaColNotNull lists ID1 and
		/// MaHang.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S01F_PhieuNhapKho));
            this.txtID1 = new PrineVo.AdaTextBox();
            this.txtTongTien = new PrineVo.AdaTextBox();
            this.g = new PrineVo.AdaGrid();
            this.txtID2 = new PrineVo.AdaTextBox();
            this.txtGhiChu = new PrineVo.AdaTextBox();
            this.cboTrangThaiCT = new PrineVo.AdalineComboBox();
            this.cboLoaiCT = new PrineVo.AdalineComboBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.dtpNgayHT = new PrineVo.AdaDateTimePicker();
            this.cboMaNV = new PrineVo.AdalineComboBox();
            this.dtpNgayLap = new PrineVo.AdaDateTimePicker();
            this.cboKhoNhap = new PrineVo.AdalineComboBox();
            this.LnkImport = new System.Windows.Forms.LinkLabel();
            this.chkKhoaSo = new PrineVo.AdaCheckBox();
            this.txtTongSL = new PrineVo.AdaTextBox();
            this.panImport = new System.Windows.Forms.Panel();
            this.cboSheet = new PrineVo.AdalineComboBox();
            this.btnImportDuLieu = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtDocTuViTri = new PrineVo.AdaTextBox();
            this.txtDuongDan = new PrineVo.AdaTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpLeft = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnF9 = new MetroFramework.Controls.MetroLink();
            this.btnF8 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.panImport.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpLeft.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(1021, 6);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1086, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(724, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(834, 6);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(930, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(606, 6);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(1160, 1);
            // 
            // txtID1
            // 
            this.txtID1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID1.aaErrorMessage = "Required input";
            this.txtID1.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID1.aaLabel = "Mã phiếu(ẩn)";
            this.txtID1.aaLabelWidth = 90;
            this.txtID1.aaMaxLength = 32767;
            this.txtID1.aaMultiline = false;
            this.txtID1.aaNegative = true;
            this.txtID1.aaOnlyNumber = false;
            this.txtID1.aaReadOnly = false;
            this.txtID1.aaSelectAllFocus = true;
            this.txtID1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtID1.aaVisibleText = true;
            this.txtID1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID1.BackColor = System.Drawing.Color.Transparent;
            this.txtID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Mã phiếu(ẩn)";
            this.txtID1.Location = new System.Drawing.Point(885, 6);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = ((double)(0));
            this.txtID1.Size = new System.Drawing.Size(240, 24);
            this.txtID1.TabIndex = 16;
            this.txtID1.Visible = false;
            // 
            // txtTongTien
            // 
            this.txtTongTien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongTien.aaErrorMessage = "Required input";
            this.txtTongTien.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongTien.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTongTien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongTien.aaLabel = "Tiền hàng";
            this.txtTongTien.aaLabelWidth = 90;
            this.txtTongTien.aaMaxLength = 20;
            this.txtTongTien.aaMultiline = false;
            this.txtTongTien.aaNegative = true;
            this.txtTongTien.aaOnlyNumber = true;
            this.txtTongTien.aaReadOnly = true;
            this.txtTongTien.aaSelectAllFocus = true;
            this.txtTongTien.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTongTien.aaVisibleText = true;
            this.txtTongTien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTongTien.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTongTien.BackColor = System.Drawing.Color.Transparent;
            this.txtTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongTien.IntValue = 0;
            this.txtTongTien.Label = "Tiền hàng";
            this.txtTongTien.Location = new System.Drawing.Point(289, 5);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NumValue = ((double)(0));
            this.txtTongTien.Size = new System.Drawing.Size(295, 24);
            this.txtTongTien.TabIndex = 8;
            // 
            // g
            // 
            this.g.aaColNotNull = "ID1,MaHang";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.g.Location = new System.Drawing.Point(2, 178);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(1153, 316);
            this.g.StyleInfo = resources.GetString("g.StyleInfo");
            this.g.TabIndex = 1;
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            this.g.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.g_KeyDownEdit);
            this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);
            // 
            // txtID2
            // 
            this.txtID2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID2.aaLabel = "Mã phiếu";
            this.txtID2.aaLabelWidth = 90;
            this.txtID2.aaMaxLength = 32767;
            this.txtID2.aaMultiline = false;
            this.txtID2.aaNegative = true;
            this.txtID2.aaOnlyNumber = false;
            this.txtID2.aaReadOnly = false;
            this.txtID2.aaSelectAllFocus = true;
            this.txtID2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtID2.aaVisibleText = true;
            this.txtID2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = System.Drawing.Color.White;
            this.txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã phiếu";
            this.txtID2.Location = new System.Drawing.Point(18, 39);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = ((double)(0));
            this.txtID2.Size = new System.Drawing.Size(404, 24);
            this.txtID2.TabIndex = 0;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.aaAllowNull = false;
            this.txtGhiChu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGhiChu.aaErrorMessage = "Required input";
            this.txtGhiChu.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGhiChu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGhiChu.aaLabel = "Diễn giải";
            this.txtGhiChu.aaLabelWidth = 90;
            this.txtGhiChu.aaMaxLength = 32767;
            this.txtGhiChu.aaMultiline = false;
            this.txtGhiChu.aaNegative = true;
            this.txtGhiChu.aaOnlyNumber = false;
            this.txtGhiChu.aaReadOnly = false;
            this.txtGhiChu.aaSelectAllFocus = true;
            this.txtGhiChu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGhiChu.aaVisibleText = true;
            this.txtGhiChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGhiChu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = System.Drawing.Color.White;
            this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Diễn giải";
            this.txtGhiChu.Location = new System.Drawing.Point(8, 89);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = ((double)(0));
            this.txtGhiChu.Size = new System.Drawing.Size(587, 24);
            this.txtGhiChu.TabIndex = 2;
            this.txtGhiChu.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtGhiChu_aaKeyDown);
            // 
            // cboTrangThaiCT
            // 
            this.cboTrangThaiCT.aaCodeWidth = 100;
            this.cboTrangThaiCT.aaLabel = "Trạng thái";
            this.cboTrangThaiCT.aaLabelWidth = 100;
            this.cboTrangThaiCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboTrangThaiCT.BackColor = System.Drawing.Color.Transparent;
            this.cboTrangThaiCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboTrangThaiCT.Label = "Trạng thái";
            this.cboTrangThaiCT.Location = new System.Drawing.Point(600, 5);
            this.cboTrangThaiCT.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboTrangThaiCT.Name = "cboTrangThaiCT";
            this.cboTrangThaiCT.Size = new System.Drawing.Size(275, 25);
            this.cboTrangThaiCT.TabIndex = 18;
            this.cboTrangThaiCT.TabStop = false;
            this.cboTrangThaiCT.Tag = "N";
            this.cboTrangThaiCT.Visible = false;
            // 
            // cboLoaiCT
            // 
            this.cboLoaiCT.aaCodeWidth = 100;
            this.cboLoaiCT.aaLabel = "Loại chứng từ";
            this.cboLoaiCT.aaLabelWidth = 96;
            this.cboLoaiCT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboLoaiCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboLoaiCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboLoaiCT.Label = "Loại chứng từ";
            this.cboLoaiCT.Location = new System.Drawing.Point(11, 14);
            this.cboLoaiCT.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboLoaiCT.Name = "cboLoaiCT";
            this.cboLoaiCT.Size = new System.Drawing.Size(411, 25);
            this.cboLoaiCT.TabIndex = 0;
            this.cboLoaiCT.Tag = "";
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 160;
            this.cboMaKH.aaLabel = "Đối tác";
            this.cboMaKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Label = "Đối tác";
            this.cboMaKH.Location = new System.Drawing.Point(7, 39);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(588, 25);
            this.cboMaKH.TabIndex = 3;
            // 
            // dtpNgayHT
            // 
            this.dtpNgayHT.aaErrorMessage = "Required input";
            this.dtpNgayHT.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayHT.aaLabel = "Ngày HT";
            this.dtpNgayHT.aaLabelWidth = 70;
            this.dtpNgayHT.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            this.dtpNgayHT.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHT.aaVisibleText = true;
            this.dtpNgayHT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpNgayHT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayHT.BackColor = System.Drawing.Color.White;
            this.dtpNgayHT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayHT.Label = "Ngày HT";
            this.dtpNgayHT.Location = new System.Drawing.Point(236, 64);
            this.dtpNgayHT.Name = "dtpNgayHT";
            this.dtpNgayHT.ReadOnly = false;
            this.dtpNgayHT.Size = new System.Drawing.Size(186, 24);
            this.dtpNgayHT.TabIndex = 2;
            this.dtpNgayHT.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 160;
            this.cboMaNV.aaLabel = "NV lập phiếu";
            this.cboMaNV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNV.Label = "NV lập phiếu";
            this.cboMaNV.Location = new System.Drawing.Point(7, 14);
            this.cboMaNV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(588, 25);
            this.cboMaNV.TabIndex = 1;
            // 
            // dtpNgayLap
            // 
            this.dtpNgayLap.aaErrorMessage = "Required input";
            this.dtpNgayLap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayLap.aaLabel = "Ngày lập";
            this.dtpNgayLap.aaLabelWidth = 90;
            this.dtpNgayLap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            this.dtpNgayLap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLap.aaVisibleText = true;
            this.dtpNgayLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayLap.BackColor = System.Drawing.Color.White;
            this.dtpNgayLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayLap.Label = "Ngày lập";
            this.dtpNgayLap.Location = new System.Drawing.Point(18, 64);
            this.dtpNgayLap.Name = "dtpNgayLap";
            this.dtpNgayLap.ReadOnly = false;
            this.dtpNgayLap.Size = new System.Drawing.Size(212, 24);
            this.dtpNgayLap.TabIndex = 1;
            this.dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // cboKhoNhap
            // 
            this.cboKhoNhap.aaCodeWidth = 160;
            this.cboKhoNhap.aaLabel = "Kho nhập";
            this.cboKhoNhap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboKhoNhap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboKhoNhap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboKhoNhap.Label = "Kho nhập";
            this.cboKhoNhap.Location = new System.Drawing.Point(7, 64);
            this.cboKhoNhap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboKhoNhap.Name = "cboKhoNhap";
            this.cboKhoNhap.Size = new System.Drawing.Size(588, 25);
            this.cboKhoNhap.TabIndex = 4;
            // 
            // LnkImport
            // 
            this.LnkImport.AutoSize = true;
            this.LnkImport.Location = new System.Drawing.Point(110, 97);
            this.LnkImport.Name = "LnkImport";
            this.LnkImport.Size = new System.Drawing.Size(136, 16);
            this.LnkImport.TabIndex = 121;
            this.LnkImport.TabStop = true;
            this.LnkImport.Text = "Import phiếu nhập kho";
            this.LnkImport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkImport_LinkClicked);
            // 
            // chkKhoaSo
            // 
            this.chkKhoaSo.aaLabel = "Khóa sổ chứng từ";
            this.chkKhoaSo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKhoaSo.AutoSize = true;
            this.chkKhoaSo.BackColor = System.Drawing.Color.White;
            this.chkKhoaSo.Enabled = false;
            this.chkKhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKhoaSo.Location = new System.Drawing.Point(294, 93);
            this.chkKhoaSo.Margin = new System.Windows.Forms.Padding(4);
            this.chkKhoaSo.Name = "chkKhoaSo";
            this.chkKhoaSo.Size = new System.Drawing.Size(128, 20);
            this.chkKhoaSo.TabIndex = 151;
            this.chkKhoaSo.Text = "Khóa sổ chứng từ";
            this.chkKhoaSo.UseCustomBackColor = false;
            this.chkKhoaSo.UseCustomForeColor = false;
            this.chkKhoaSo.UseSelectable = false;
            this.chkKhoaSo.UseStyleColors = false;
            this.chkKhoaSo.UseVisualStyleBackColor = false;
            // 
            // txtTongSL
            // 
            this.txtTongSL.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongSL.aaErrorMessage = "Required input";
            this.txtTongSL.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongSL.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTongSL.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongSL.aaLabel = "Tổng số lượng";
            this.txtTongSL.aaMaxLength = 20;
            this.txtTongSL.aaMultiline = false;
            this.txtTongSL.aaNegative = true;
            this.txtTongSL.aaOnlyNumber = true;
            this.txtTongSL.aaReadOnly = true;
            this.txtTongSL.aaSelectAllFocus = true;
            this.txtTongSL.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTongSL.aaVisibleText = true;
            this.txtTongSL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTongSL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTongSL.BackColor = System.Drawing.Color.Transparent;
            this.txtTongSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongSL.IntValue = 0;
            this.txtTongSL.Label = "Tổng số lượng";
            this.txtTongSL.Location = new System.Drawing.Point(8, 5);
            this.txtTongSL.Name = "txtTongSL";
            this.txtTongSL.NumValue = ((double)(0));
            this.txtTongSL.Size = new System.Drawing.Size(249, 24);
            this.txtTongSL.TabIndex = 35;
            // 
            // panImport
            // 
            this.panImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panImport.Controls.Add(this.cboSheet);
            this.panImport.Controls.Add(this.btnImportDuLieu);
            this.panImport.Controls.Add(this.btnBrowse);
            this.panImport.Controls.Add(this.txtDocTuViTri);
            this.panImport.Controls.Add(this.txtDuongDan);
            this.panImport.Location = new System.Drawing.Point(408, 248);
            this.panImport.Name = "panImport";
            this.panImport.Size = new System.Drawing.Size(547, 111);
            this.panImport.TabIndex = 44;
            this.panImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panImport_MouseDown);
            this.panImport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panImport_MouseMove);
            this.panImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panImport_MouseUp);
            // 
            // cboSheet
            // 
            this.cboSheet.aaCodeWidth = 100;
            this.cboSheet.aaLabel = "Sheet import";
            this.cboSheet.aaLabelWidth = 100;
            this.cboSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboSheet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboSheet.Label = "Sheet import";
            this.cboSheet.Location = new System.Drawing.Point(5, 38);
            this.cboSheet.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboSheet.Name = "cboSheet";
            this.cboSheet.Size = new System.Drawing.Size(534, 25);
            this.cboSheet.TabIndex = 11;
            this.cboSheet.Tag = "N";
            // 
            // btnImportDuLieu
            // 
            this.btnImportDuLieu.Location = new System.Drawing.Point(203, 61);
            this.btnImportDuLieu.Name = "btnImportDuLieu";
            this.btnImportDuLieu.Size = new System.Drawing.Size(97, 25);
            this.btnImportDuLieu.TabIndex = 14;
            this.btnImportDuLieu.Tag = "S";
            this.btnImportDuLieu.Text = "Import dữ liệu";
            this.btnImportDuLieu.UseVisualStyleBackColor = true;
            this.btnImportDuLieu.Click += new System.EventHandler(this.btnImportDuLieu_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(481, 14);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(59, 25);
            this.btnBrowse.TabIndex = 10;
            this.btnBrowse.Tag = "S";
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtDocTuViTri
            // 
            this.txtDocTuViTri.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDocTuViTri.aaErrorMessage = "Required input";
            this.txtDocTuViTri.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDocTuViTri.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDocTuViTri.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDocTuViTri.aaLabel = "Đọc từ vị trí";
            this.txtDocTuViTri.aaLabelSize = 9;
            this.txtDocTuViTri.aaMaxLength = 32767;
            this.txtDocTuViTri.aaMultiline = false;
            this.txtDocTuViTri.aaNegative = true;
            this.txtDocTuViTri.aaOnlyNumber = false;
            this.txtDocTuViTri.aaReadOnly = false;
            this.txtDocTuViTri.aaSelectAllFocus = true;
            this.txtDocTuViTri.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDocTuViTri.aaVisibleText = true;
            this.txtDocTuViTri.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDocTuViTri.BackColor = System.Drawing.Color.White;
            this.txtDocTuViTri.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDocTuViTri.IntValue = 0;
            this.txtDocTuViTri.Label = "Đọc từ vị trí";
            this.txtDocTuViTri.Location = new System.Drawing.Point(6, 61);
            this.txtDocTuViTri.Name = "txtDocTuViTri";
            this.txtDocTuViTri.NumValue = ((double)(0));
            this.txtDocTuViTri.Size = new System.Drawing.Size(199, 24);
            this.txtDocTuViTri.TabIndex = 12;
            this.txtDocTuViTri.Tag = "N";
            // 
            // txtDuongDan
            // 
            this.txtDuongDan.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDuongDan.aaErrorMessage = "Required input";
            this.txtDuongDan.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDuongDan.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuongDan.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDuongDan.aaLabel = "File Excel";
            this.txtDuongDan.aaLabelSize = 9;
            this.txtDuongDan.aaMaxLength = 32767;
            this.txtDuongDan.aaMultiline = false;
            this.txtDuongDan.aaNegative = true;
            this.txtDuongDan.aaOnlyNumber = false;
            this.txtDuongDan.aaReadOnly = true;
            this.txtDuongDan.aaSelectAllFocus = true;
            this.txtDuongDan.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDuongDan.aaVisibleText = true;
            this.txtDuongDan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDuongDan.BackColor = System.Drawing.Color.White;
            this.txtDuongDan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDuongDan.IntValue = 0;
            this.txtDuongDan.Label = "File Excel";
            this.txtDuongDan.Location = new System.Drawing.Point(6, 15);
            this.txtDuongDan.Name = "txtDuongDan";
            this.txtDuongDan.NumValue = ((double)(0));
            this.txtDuongDan.Size = new System.Drawing.Size(477, 24);
            this.txtDuongDan.TabIndex = 9;
            this.txtDuongDan.Tag = "N";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.txtTongTien);
            this.panel1.Controls.Add(this.txtTongSL);
            this.panel1.Controls.Add(this.txtID1);
            this.panel1.Controls.Add(this.cboTrangThaiCT);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 506);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1157, 38);
            this.panel1.TabIndex = 157;
            // 
            // grpLeft
            // 
            this.grpLeft.Controls.Add(this.cboKhoNhap);
            this.grpLeft.Controls.Add(this.cboMaNV);
            this.grpLeft.Controls.Add(this.txtGhiChu);
            this.grpLeft.Controls.Add(this.cboMaKH);
            this.grpLeft.Location = new System.Drawing.Point(5, 49);
            this.grpLeft.Name = "grpLeft";
            this.grpLeft.Size = new System.Drawing.Size(601, 123);
            this.grpLeft.TabIndex = 279;
            this.grpLeft.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LnkImport);
            this.groupBox1.Controls.Add(this.cboLoaiCT);
            this.groupBox1.Controls.Add(this.chkKhoaSo);
            this.groupBox1.Controls.Add(this.dtpNgayLap);
            this.groupBox1.Controls.Add(this.dtpNgayHT);
            this.groupBox1.Controls.Add(this.txtID2);
            this.groupBox1.Location = new System.Drawing.Point(610, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(535, 123);
            this.groupBox1.TabIndex = 280;
            this.groupBox1.TabStop = false;
            // 
            // btnF9
            // 
            this.btnF9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF9.Image = global::Bill_Modules.Properties.Resources.btnF9;
            this.btnF9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF9.ImageSize = 32;
            this.btnF9.Location = new System.Drawing.Point(498, 6);
            this.btnF9.Name = "btnF9";
            this.btnF9.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF9_NoFocus;
            this.btnF9.Size = new System.Drawing.Size(76, 36);
            this.btnF9.TabIndex = 1504;
            this.btnF9.Tag = "L,S";
            this.btnF9.Text = "In ấn";
            this.btnF9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF9.UseSelectable = true;
            this.btnF9.UseStyleColors = true;
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // btnF8
            // 
            this.btnF8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF8.Image = global::Bill_Modules.Properties.Resources.btnF8;
            this.btnF8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF8.ImageSize = 32;
            this.btnF8.Location = new System.Drawing.Point(396, 6);
            this.btnF8.Name = "btnF8";
            this.btnF8.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF8_NoFocus;
            this.btnF8.Size = new System.Drawing.Size(76, 36);
            this.btnF8.TabIndex = 1505;
            this.btnF8.Tag = "L,S";
            this.btnF8.Text = "Export";
            this.btnF8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF8.UseSelectable = true;
            this.btnF8.UseStyleColors = true;
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // 
            // S01F_PhieuNhapKho
            // 
            this.ClientSize = new System.Drawing.Size(1157, 544);
            this.Controls.Add(this.btnF8);
            this.Controls.Add(this.btnF9);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpLeft);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panImport);
            this.Controls.Add(this.g);
            this.Name = "S01F_PhieuNhapKho";
            this.Text = "PHIẾU NHẬP KHO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S01F_PhieuNhapKho_FormClosing);
            this.Load += new System.EventHandler(this.S01F_PhieuNhapKho_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.panImport, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.grpLeft, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            this.Controls.SetChildIndex(this.btnF8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.panImport.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpLeft.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
		}

		private IContainer components;

		private AdaTextBox txtID1;

		private AdaTextBox txtTongTien;

		private AdaGrid g;

		private AdaTextBox txtID2;

		private AdaTextBox txtGhiChu;

        private AdalineComboBox cboTrangThaiCT;

        private AdalineComboBox cboLoaiCT;

		private AdalineComboBox cboMaKH;

		private AdaDateTimePicker dtpNgayHT;

		private AdalineComboBox cboMaNV;

		private AdaDateTimePicker dtpNgayLap;

		private AdaTextBox txtTongSL;

		private AdaCheckBox chkKhoaSo;

		private LinkLabel LnkImport;

		private Panel panImport;

		private AdalineComboBox cboSheet;

		private Button btnImportDuLieu;

		private Button btnBrowse;

		private AdaTextBox txtDocTuViTri;

		private AdaTextBox txtDuongDan;

		private AdalineComboBox cboKhoNhap;

		private string strMaPhieu;

        /// <summary>
        /// Header table. Only row 0 is read or written.
        /// </summary>
        private DataTable dtInfo;

        /// <summary>
        /// Line table bound to the grid and written by Save.
        /// </summary>
        private DataTable dtItem;

        /// <summary>
        /// Row 0 of dtInfo. Control values are copied into it and loaded from it.
        /// </summary>
        private DataRow drInfo;

        /// <summary>
        /// True when NewMode got an ID2 from the counter, which makes Save take ID2 again and
        /// advance that counter.
        /// </summary>
        private bool sdCT;

        private FormSearch sf;

        private FormSearch sfKho;

        /// <summary>
        /// In multi selection, picks between writing the warehouse code through the grid editor and
        /// writing the cell directly.
        /// </summary>
        private bool isChooseFirstKho;

        private DataTable dtHangHoa;

        private DataTable dtKhoHang;

        private DataTable dtKhoMacDinh;

        /// <summary>
        /// Lines given to the second constructor. While it has rows, GetData uses them in place of
        /// the loaded lines.
        /// </summary>
        private DataTable dtData;

        /// <summary>
        /// Voucher type preselected in cboLoaiCT. "NHH" blocks adding grid rows.
        /// </summary>
        private string LoaiCT;

        /// <summary>
        /// True while the mouse button is held on the import panel, which lets MouseMove drag it.
        /// </summary>
        private bool kt;

        private int panImport_x;

        private int panImport_y;

        private DataTable dtExcel;

        /// <summary>
        /// Set after a successful save and passed to OnReload when the form closes.
        /// </summary>
        private bool isUpdate;

        private Panel panel1;

        private GroupBox grpLeft;

        private GroupBox groupBox1;

        public MetroFramework.Controls.MetroLink btnF9;

        public MetroFramework.Controls.MetroLink btnF8;

		/// <summary>
		/// Posting date as last loaded into the controls, used by Save to recalculate the old date
		/// after it changes.
		/// </summary>
		private DateTime NgayHTBefore;
	}
}
