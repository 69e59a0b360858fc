namespace S04_BanHang
{
	public partial class S04F_BK_HoaDonBanLe : PrineVo.AdalineFormBangKe
	{
		public S04F_BK_HoaDonBanLe()
		{
			InitializeComponent();
		}

		//------------------------------------------------
		private void S04F_BK_HoaDonBanLe_aaSaveFormatGrids(object sender, System.EventArgs e)
		{
			g.SaveFormatGrid("S04F_BK_HoaDonBanLe.g");
		}
		//------------------------------------------------
		private void S04F_BK_HoaDonBanLe_Load(object sender, System.EventArgs e)
		{
			LoadData();
			PrineVo.UISetting.SetControl(this);
			g.GrandTotal("ID2");
			g.GrantTotalSumOn(new string[] { "TienHang", "TienThue", "TienCK", "TongTien", "TienPhiPhucVu" });
		}
		private void MyFrom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == System.Windows.Forms.Keys.F2) && btnF2.Enabled && btnF2.Visible)
				btnF2_Click(null, null);
			if ((e.KeyCode == System.Windows.Forms.Keys.F6) && btnF6.Enabled && btnF6.Visible)
				btnF6_Click(null, null);
			if ((e.KeyCode == System.Windows.Forms.Keys.F8) && btnF8.Enabled && btnF8.Visible)
				btnF8_Click(null, null);
			if ((e.KeyCode == System.Windows.Forms.Keys.F9) && (btnF9.Enabled && btnF9.Visible))
				btnF9_Click(null, null);
		}
		private void btnF8_Click(object sender, System.EventArgs e)
		{
			System.Data.DataTable tbl = GetList(1);
			if (tbl.Rows.Count > 0)
				SydaraExport.XlsxExporter.DoExportBaoCao("S04F_BK_HoaDonBanLe.xlsx", tbl, dtpTuNgay.Value, dtpDenNgay.Value, null);
		}
		private void btnF2_Click(object sender, System.EventArgs e)
		{
			try
			{
				string ID = g.ID;
				if (string.IsNullOrEmpty(ID))
					return;
				PrineVo.Views.Forms.Show(new S04F_ChiTietHoaDonBan(System.Convert.ToString(g[g.Row, "ID1"])));
			}
			catch (System.Exception exx)
			{
				PrineVo.Views.Msg.LogError(exx);
			}
		}
		private void btnF3_Click(object sender, System.EventArgs e)
		{
		}
		private void btnF9_Click(object sender, System.EventArgs e)
		{
		}

		//------------------------------------------------
		private void btnF6_Click(object sender, System.EventArgs e)
		{
			g.Redraw = false;
			g.DataSource = GetList(0);
			FormatGrid();
			g.Redraw = true;
			g.StartEdittingGrid(1, 1, '\0');
		}
		private void LoadData()
		{
			dtpTuNgay.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
			dtpDenNgay.Value = System.DateTime.Now;

			System.Data.DataTable dtKho = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();
			System.Data.DataRow drKho = dtKho.NewRow();
			drKho["Code"] = "";
			drKho["Name"] = "";
			dtKho.Rows.InsertAt(drKho, 0);
			cboKhoHang.aaDataSource = dtKho;

			System.Data.DataTable dtNV = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
			System.Data.DataRow drNV = dtNV.NewRow();
			drNV["Code"] = "";
			drNV["Name"] = "";
			dtNV.Rows.InsertAt(drNV, 0);
			cboMaNVLap.aaDataSource = dtNV.Copy();
			cboMaNVLap.Enabled = PrineVo.GlobalRequest.Request.xemBCTheoNVLapPhieu;
			cboMaNVKD.aaDataSource = dtNV;

			System.Data.DataTable dtKH = S00_DanhMuc.BillDanhMuc.GetCodeName_KhachHang();
			System.Data.DataRow drKH = dtKH.NewRow();
			drKH["Code"] = "";
			drKH["Name"] = "";
			dtKH.Rows.InsertAt(drKH, 0);
			cboMaKH.aaDataSource = dtKH;

			System.Data.DataTable dtGio = new System.Data.DataTable();
			PrineVo.DataUtil.AddColumn(dtGio, "Code", null);
			PrineVo.DataUtil.AddColumn(dtGio, "Name", null);
			System.Data.DataTable dtPhut = new System.Data.DataTable();
			PrineVo.DataUtil.AddColumn(dtPhut, "Code", null);
			PrineVo.DataUtil.AddColumn(dtPhut, "Name", null);

			for (int gio = 0; gio <= 23; gio++)
			{
				System.Data.DataRow dr = dtGio.NewRow();
				dr["Code"] = gio.ToString();
				dr["Name"] = gio.ToString();
				dtGio.Rows.Add(dr);
			}
			cboGioTu.DataSource = dtGio;
			cboGioTu.DisplayMember = "Name";
			cboGioTu.ValueMember = "Code";
			cboGioDen.DataSource = dtGio.Copy();
			cboGioDen.DisplayMember = "Name";
			cboGioDen.ValueMember = "Code";

			for (int phut = 0; phut <= 55; phut += 5)
			{
				System.Data.DataRow dr = dtPhut.NewRow();
				dr["Code"] = phut.ToString();
				dr["Name"] = phut.ToString();
				dtPhut.Rows.Add(dr);
			}
			cboPhutTu.DataSource = dtPhut;
			cboPhutTu.ValueMember = "Code";
			cboPhutTu.DisplayMember = "Name";
			cboPhutDen.DataSource = dtPhut.Copy();
			cboPhutDen.ValueMember = "Code";
			cboPhutDen.DisplayMember = "Name";

			chkTimKiemTheoGio.Checked = false;
			cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
			cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
			cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
			cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
		}
		private System.Data.DataTable GetList(int Type = 0)
		{
			string SoSerial = txtSoSerial.Text;
			string SoHoaDon = txtSoHoaDon.Text;
			string SoPhieu = txtSoPhieu.Text;
			string mNV = System.Convert.ToString(cboMaNVLap.aaValueCode);
			string NVKD = System.Convert.ToString(cboMaNVKD.aaValueCode);
			string MaHang = txtMaHang.Text;
			string KhoHang = System.Convert.ToString(cboKhoHang.aaValueCode);
			string DienThoai = txtDienThoai.Text;
			string TenKH = txtTenKH.Text;
			string MaKH = System.Convert.ToString(cboMaKH.aaValueCode);
			bool TheoGio = chkTimKiemTheoGio.Checked;
			int GioTu = System.Convert.ToInt32(cboGioTu.SelectedValue);
			int PhutTu = System.Convert.ToInt32(cboPhutTu.SelectedValue);
			int GioDen = System.Convert.ToInt32(cboGioDen.SelectedValue);
			int PhutDen = System.Convert.ToInt32(cboPhutDen.SelectedValue);
			System.DateTime TuNgay = dtpTuNgay.Value;
			System.DateTime DenNgay = dtpDenNgay.Value;
			System.Data.DataTable tbl = PrineVo.Db.ProcReturnTable("S04S_GetList_HDBanSi", new object[] {
				"@TuNgay", System.Data.SqlDbType.NVarChar, TalriRo.DateUtils.SqlValue(TuNgay),
				"@DenNgay", System.Data.SqlDbType.NVarChar, TalriRo.DateUtils.SqlValue(DenNgay),
				"@SoSerial", System.Data.SqlDbType.NVarChar, SoSerial,
				"@SoHoaDon", System.Data.SqlDbType.NVarChar, SoHoaDon,
				"@SoPhieu", System.Data.SqlDbType.NVarChar, SoPhieu,
				"@NVLapPhieu", System.Data.SqlDbType.NVarChar, mNV,
				"@NVKD", System.Data.SqlDbType.NVarChar, NVKD,
				"@MaHang", System.Data.SqlDbType.NVarChar, MaHang,
				"@KhoHang", System.Data.SqlDbType.NVarChar, KhoHang,
				"@lang", System.Data.SqlDbType.NVarChar, lg,
				"@Type", System.Data.SqlDbType.Int, 1,
				"@Type1", System.Data.SqlDbType.Int, Type,
				"@DienThoai", System.Data.SqlDbType.NVarChar, DienThoai,
				"@TenKH", System.Data.SqlDbType.NVarChar, TenKH,
				"@MaKH", System.Data.SqlDbType.NVarChar, MaKH,
				"@TimKiemTheoGio", System.Data.SqlDbType.BigInt, TheoGio,
				"@GioTu", System.Data.SqlDbType.Int, GioTu,
				"@PhutTu", System.Data.SqlDbType.Int, PhutTu,
				"@GioDen", System.Data.SqlDbType.Int, GioDen,
				"@PhutDen", System.Data.SqlDbType.Int, PhutDen });
			return tbl;
		}
		private void FormatGrid()
		{
			g.SetFormatGrid("S04F_BK_HoaDonBanLe.g", 0);
		}
		private void txtMaPhieu_Validated(object sender, System.EventArgs e)
		{
		}
		private void g_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (g.Row <= 0 || System.Convert.ToString(g[g.Row, "ID1"]) == "")
					return;
				PrineVo.Views.Forms.Show(new S04F_ChiTietHoaDonBan(System.Convert.ToString(g[g.Row, "ID1"])));
			}
			catch (System.Exception exx)
			{
				PrineVo.Views.Msg.LogError(exx);
			}
		}
		private void chkTimKiemTheoGio_CheckedChanged(object sender, System.EventArgs e)
		{
			cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
			cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
			cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
			cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
		}
		private void btnF5_Click(object sender, System.EventArgs e)
		{
			if (PrineVo.Views.Msg.ConfirmDelete(g.ID2) == System.Windows.Forms.DialogResult.No)
				return;
			try
			{
				string ID1 = g.ID1;
				PrineVo.Db.ExecTranError(new System.Action<TalriRoData.DbExecutor>(db =>
				{
					db.ExecNonQuery("Update S04T_HOADONBAN_INFO set Huy = 1 where ID1=@ID1", new object[] { "@ID1", System.Data.SqlDbType.NVarChar, ID1 });
					db.ExecNonQuery("Update S04T_HOADONBAN_ITEM set Huy = 1 where ID1=@ID1", new object[] { "@ID1", System.Data.SqlDbType.NVarChar, ID1 });
					db.ExecNonQuery("Update S04T_PhieuTraHangKH_INFO set Huy = 1 where ID1=@ID1", new object[] { "@ID1", System.Data.SqlDbType.NVarChar, ID1 });
					db.ExecNonQuery("Update S04T_PhieuTraHangKH_ITEM set Huy = 1 where ID1=@ID1", new object[] { "@ID1", System.Data.SqlDbType.NVarChar, ID1 });
				}), null);
				PrineVo.Views.Msg.DeleteOk(null);
			}
			catch (System.Exception exx)
			{
				PrineVo.Views.Msg.DeleteError(exx);
			}
		}
	}
}
