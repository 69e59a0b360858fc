/*
 * Lists receipt vouchers for either cash or bank mode, letting the user filter, export to Excel,
 * open a voucher, and cancel one. At load, the filter combos are filled and the dates are
 * defaulted. F6 copies the filter controls into fields, runs the stored procedure into dtFind and
 * binds it to grid g. F8 runs the same procedure into dtExcel, using the filter fields from the
 * last F6 search. The single open detail form reports deletes and updates back through aaReload,
 * which edits or reloads the grid.
 */
using Views = PrineVo.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SydaraExport;
using S00_DanhMuc;
using TalriRoData;
using PrineVo;
using C1.Win.C1FlexGrid;
using System.Drawing;

namespace S05T_ThuChiTien
{
	public partial class S05F_BK_PhieuThuTien : AdalineFormBangKe
	{
		string strHT;
		DateTime dTuNgay;
		DateTime dDenNgay;
		/// <summary>
		/// These filter strings are only set by btnF6_Click, so an export before any search sends
		/// them as null.
		/// </summary>
		string strLoaiPhieu;
		string strMaPhieu;
		string strHinhThuc;
		string strMaNV;
		string strMaKH;
		/// <summary>
		/// Rows from the last search and the grid's data source; aaChungTuReload_aaReload removes
		/// rows from it in place.
		/// </summary>
		DataTable dtFind;

		DataTable dtExcel;
		S05F_PhieuThuTien aaChungTuReload;
		/// <summary>
		/// Reset at the start of Delete and set by its error callback; btnF5_Click reads it right
		/// after the call.
		/// </summary>
		bool blnDeleteError;

		#region Öôïc goïi khi man hinh duoc hien thi
		/// <summary>
		/// An empty code opens a blank voucher (F3), otherwise the chosen one. The previous form is
		/// disposed first, so at most one is held, and its reload event is wired back to this list.
		/// </summary>
		private void ShowDetail(string maPhieu = "")
		{
			Views.Forms.Dispose(aaChungTuReload);

			aaChungTuReload = new S05F_PhieuThuTien(maPhieu, strHT);

			aaChungTuReload.aaReload += aaChungTuReload_aaReload;
			Views.Forms.Show(aaChungTuReload);
		}
		#endregion

		#region S05F_BK_PhieuThuTien_Load
		private void S05F_BK_PhieuThuTien_aaSaveFormatGrids(object sender, EventArgs e)
		{
			g.SaveFormatGrid("S05F_BK_PhieuThuTien.g");
		}

		/// <summary>
		/// The combo label follows the mode. The grid then gets a grand total on ID2 with sums of
		/// the three amount columns.
		/// </summary>
		private void S05F_BK_PhieuThuTien_Load(object sender, EventArgs e)
		{
			LoadData();

			UISetting.SetControl(this, null);

			if ("NH".Equals(strHT))
				this.cboHinhThuc.aaLabel = "Ngân hàng";
			else
				this.cboHinhThuc.aaLabel = "Tiền mặt";

			g.GrandTotal("ID2");

			g.GrantTotalSumOn("TongThanhToan", "TienThue", "TongTien");
		}
		#endregion

		#region S05F_BK_PhieuThuTien
		private System.ComponentModel.IContainer components = null;

		public S05F_BK_PhieuThuTien(string HinhThuc = "TM")
		{
			InitializeComponent();
			strHT = HinhThuc;
		}

		#endregion

		#region S05F_BK_PhieuThuTien_KeyDown
		/// <summary>
		/// A key only fires its button when that button is enabled and visible, so keys obey the
		/// same availability as the toolbar.
		/// </summary>
		private void MyFrom_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
				if (btnF2.Enabled == true && btnF2.Visible == true) btnF2_Click(null, null);
			if (e.KeyCode == Keys.F3)
				if (btnF3.Enabled == true && btnF3.Visible == true) btnF3_Click(null, null);
			if (e.KeyCode == Keys.F6)
				if (btnF6.Enabled == true && btnF6.Visible == true) btnF6_Click(null, null);
			if (e.KeyCode == Keys.F8)
				if (btnF8.Enabled == true && btnF8.Visible == true) btnF8_Click(null, null);
			if (e.KeyCode == Keys.F9)
				if (btnF9.Enabled == true && btnF9.Visible == true) btnF9_Click(null, null);
		}
		#endregion

		#region btnF8_Click
		/// <summary>
		/// Runs the query with Loai=1 and writes no file when it returns zero rows.
		/// </summary>
		private void btnF8_Click(object sender, EventArgs e)
		{
			GetList(1);
			if (dtExcel.Rows.Count == 0)
			{
				return;
			}
			else
			{
				XlsxExporter.DoExportBaoCao("S05F_BK_PhieuThuTien.xlsx", dtExcel, dtpTuNgay.Value, dtpDenNgay.Value);
			}
		}
		#endregion

		#region btnF2_Click
		private void btnF2_Click(object sender, EventArgs e)
		{
			try
			{
				// Row 0 is the grid's header row, so only data rows (Row > 0) open a voucher, and
				// rows with an empty ID1 are skipped.
				if (g.Row > 0)
				{
					if (Convert.ToString(g[g.Row, "ID1"]) == "")
					{
						return;
					}
					ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
				}
			}
			catch (Exception exception)
			{
				Views.Msg.LogError(exception);
			}

		}
		#endregion

		#region btnF3_Click
		private void btnF3_Click(object sender, EventArgs e)
		{
			ShowDetail();
		}
		#endregion

		#region btnF9_Click
		private void btnF9_Click(object sender, EventArgs e)
		{
		}
		#endregion


		#region DoDLVaoLuoi
		private void DoDLVaoLuoi()
		{
			// Redraw is paused while binding and formatting, then the editing cursor is placed at
			// cell (1,1) only when rows exist.
			g.Redraw = false;
			g.DataSource = dtFind;
			FormatGrid();
			g.Redraw = true;
			if (dtFind.Rows.Count > 0)
			{
				g.StartEdittingGrid(1, 1);
			}
		}
		#endregion

		#region btnF6_Click
		private void btnF6_Click(object sender, EventArgs e)
		{
			try
			{
				// Snapshots the filters so that a later export or update reload reuses the same
				// values.
				dTuNgay = dtpTuNgay.Value;
				dDenNgay = dtpDenNgay.Value;
				strLoaiPhieu = Convert.ToString(cboLoaiPhieu.aaValueCode);
				strMaPhieu = txtMaPhieu.Text;
				strHinhThuc = Convert.ToString(cboHinhThuc.aaValueCode);
				strMaNV = Convert.ToString(cboMaNV.aaValueCode);
				strMaKH = Convert.ToString(cboMaKH.aaValueCode);

				GetList();
				DoDLVaoLuoi();
			}
			catch (Exception exception)
			{
				Views.Msg.CommonError(exception);
			}

		}
		#endregion

		#region // ---------- Methods Load Data ----------

		private void LoadData()
		{
			// For example, on the 19th of a month, the range runs from the 1st to the 19th.
			dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			dtpDenNgay.Value = DateTime.Now;

			// An empty row lets the employee and customer filters be left blank; the type and
			// method combos get none.
			cboMaNV.aaInsertRowNull = true;
			cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
			cboMaKH.aaInsertRowNull = true;
			cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_DoiTuong();
			cboLoaiPhieu.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_LoaiPhieuThu();
			cboHinhThuc.aaDataSource = strHT != "NH" ? BillDanhMuc.GetCodeName_HinhThucTT_TM() : BillDanhMuc.GetCodeName_HinhThucTT_NH();
		}

		#endregion

		#region GetList
		private void GetList(int Loai = 0)
		{
			// Dates come straight from the pickers, not from the snapshot fields.
			DataTable dt = Db.ProcReturnTable("S05S_GetList_PhieuThuTien",
					"@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
					"@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
					"@LoaiPhieu", SqlDbType.NVarChar, strLoaiPhieu,
					"@MaPhieu", SqlDbType.NVarChar, strMaPhieu,
					"@HinhThuc", SqlDbType.NVarChar, strHinhThuc,
					"@MaNV", SqlDbType.NVarChar, strMaNV,
					"@MaKH", SqlDbType.NVarChar, strMaKH,
					"@LoaiHT", SqlDbType.NVarChar, strHT,
					"@lang", SqlDbType.NVarChar, lg,
					"@Loai", SqlDbType.NVarChar, Loai);
			// Loai 0 fills dtFind, 1 fills dtExcel, and any other value discards the result.
			if (Loai == 0)
			{
				dtFind = dt;
			}
			else if (Loai == 1)
			{
				dtExcel = dt;
			}
		}

		#endregion

		#region FormatGrid
		private void FormatGrid()
		{
			// Uses the same layout name that the aaSaveFormatGrids handler saves.
			g.SetFormatGrid("S05F_BK_PhieuThuTien.g", 3);
		}
		#endregion

		#region Events
		private void g_DoubleClick(object sender, EventArgs e)
		{
			if (g.Row > 0)
			{
				if (Convert.ToString(g[g.Row, "ID1"]) == "")
				{
					return;
				}
				ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
			}
		}

		#endregion
		#region txtMaPhieu
		private void txtMaPhieu_aaTextChanged(object sender, EventArgs e)
		{

		}
		#endregion

		#region Delete/Events
		private void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
		{
			// On delete, the first row whose ID1 matches is removed; nothing happens before any
			// search or when no row matches. On update, the whole search is rerun from the current
			// controls.
			if (isDelete)
			{
				if (dtFind == null) return;
				var mrow = dtFind.Select("ID1 = '" + Code + "'");
				if (mrow.Length == 0)
				{
					return;
				}
				else
				{
					dtFind.Rows.Remove(mrow[0]);
				}
			}
			else if (isUpdate)
			{
				btnF6_Click(null, null);
			}
		}
		private void Delete(string id)
		{
			blnDeleteError = false;
			// Marks the voucher as cancelled (Huy=1) in all four receipt tables, limited to
			// ThuChi='Thu', through one Db.ExecTranError call; failures raise the flag and show a
			// delete error.
			Db.ExecTranError(delegate(DbExecutor db)
			{
				db.ExecNonQuery("Update S05T_ThuChiTien set Huy=1 where ID1=@ID1 and ThuChi='Thu'", "@ID1", SqlDbType.NVarChar, id);
				db.ExecNonQuery("Update S05T_ThuChiTien_CN set Huy=1 where ID1=@ID1 and ThuChi='Thu'", "@ID1", SqlDbType.NVarChar, id);
				db.ExecNonQuery("Update S05T_ThuChiTien_KH set Huy=1 where ID1=@ID1 and ThuChi='Thu'", "@ID1", SqlDbType.NVarChar, id);
				db.ExecNonQuery("Update S05T_ThuChiTien_TM set Huy=1 where ID1=@ID1 and ThuChi='Thu'", "@ID1", SqlDbType.NVarChar, id);
			}, ex =>
			{
				blnDeleteError = true;
				Views.Msg.DeleteError(ex);
			});
		}
		#endregion

		private void btnF5_Click(object sender, EventArgs e)
		{
			string id = g.GetValueString("ID1");
			if (string.IsNullOrEmpty(id))
			{
				return;
			}
			// The success message appears only when Delete raised no error.
			if (Views.Msg.ConfirmDelete(id) == DialogResult.Yes)
			{
				Delete(id);
				if (!blnDeleteError)
					Views.Msg.DeleteOk();
			}
		}

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S05F_BK_PhieuThuTien));
            this.cboLoaiPhieu = new PrineVo.AdalineComboBox();
            this.txtMaPhieu = new PrineVo.AdaTextBox();
            this.cboHinhThuc = new PrineVo.AdalineComboBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboMaNV = new PrineVo.AdalineComboBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // btnF8
            // 
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // 
            // btnF2
            // 
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF3
            // 
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // btnF5
            // 
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Controls.Add(this.cboMaNV);
            this.pnlFilter.Controls.Add(this.cboLoaiPhieu);
            this.pnlFilter.Controls.Add(this.txtMaPhieu);
            this.pnlFilter.Controls.Add(this.cboHinhThuc);
            this.pnlFilter.Location = new System.Drawing.Point(0, 93);
            // 
            // txtTimKiem
            // 
            // 
            // 
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // 
            // cboLoaiPhieu
            // 
            this.cboLoaiPhieu.aaCodeWidth = 100;
            this.cboLoaiPhieu.aaLabel = "Loại phiếu";
            this.cboLoaiPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboLoaiPhieu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboLoaiPhieu.Location = new System.Drawing.Point(310, 25);
            this.cboLoaiPhieu.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboLoaiPhieu.Name = "cboLoaiPhieu";
            this.cboLoaiPhieu.Size = new System.Drawing.Size(386, 25);
            this.cboLoaiPhieu.TabIndex = 88;
            // 
            // txtMaPhieu
            // 
            this.txtMaPhieu.aaAcceptNextControl = true;
            this.txtMaPhieu.aaAllowNull = true;
            this.txtMaPhieu.aaBorderLine = false;
            this.txtMaPhieu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaPhieu.aaCharNotNull = "*";
            this.txtMaPhieu.aaErrorMessage = "Required input";
            this.txtMaPhieu.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaPhieu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaPhieu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaPhieu.aaLabel = "Mã phiếu";
            this.txtMaPhieu.aaLabelSize = ((short)(10));
            this.txtMaPhieu.aaLabelWidth = ((short)(90));
            this.txtMaPhieu.aaMaxLength = 32767;
            this.txtMaPhieu.aaMultiline = false;
            this.txtMaPhieu.aaNegative = true;
            this.txtMaPhieu.aaOnlyNumber = false;
            this.txtMaPhieu.aaReadOnly = false;
            this.txtMaPhieu.aaSelectAllFocus = true;
            this.txtMaPhieu.Text = "";
            this.txtMaPhieu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaPhieu.aaVisibleText = true;
            this.txtMaPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaPhieu.BackColor = System.Drawing.Color.White;
            this.txtMaPhieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaPhieu.Location = new System.Drawing.Point(311, 51);
            this.txtMaPhieu.Name = "txtMaPhieu";
            this.txtMaPhieu.NumValue = 0D;
            this.txtMaPhieu.Size = new System.Drawing.Size(386, 24);
            this.txtMaPhieu.TabIndex = 89;
            // 
            // cboHinhThuc
            // 
            this.cboHinhThuc.aaCodeWidth = 100;
            this.cboHinhThuc.aaLabel = "Hình thức";
            this.cboHinhThuc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboHinhThuc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboHinhThuc.Location = new System.Drawing.Point(310, 76);
            this.cboHinhThuc.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboHinhThuc.Name = "cboHinhThuc";
            this.cboHinhThuc.Size = new System.Drawing.Size(386, 25);
            this.cboHinhThuc.TabIndex = 90;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Mã khách";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Location = new System.Drawing.Point(300, 124);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(396, 25);
            this.cboMaKH.TabIndex = 92;
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 100;
            this.cboMaNV.aaLabel = "NV lập phiếu";
            this.cboMaNV.aaLabelWidth = 100;
            this.cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNV.Location = new System.Drawing.Point(300, 103);
            this.cboMaNV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(396, 25);
            this.cboMaNV.TabIndex = 91;
            // 
            // S05F_BK_PhieuThuTien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S05F_BK_PhieuThuTien";
            this.Text = "S05F_BK_PhieuThuTien";
            this.aaSaveFormatGrids += new System.EventHandler(this.S05F_BK_PhieuThuTien_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S05F_BK_PhieuThuTien_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF8, 0);
            this.Controls.SetChildIndex(this.pnlToolbar, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnMoRong, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private PrineVo.AdalineComboBox cboLoaiPhieu;
		private PrineVo.AdaTextBox txtMaPhieu;
		private PrineVo.AdalineComboBox cboHinhThuc;
		private PrineVo.AdalineComboBox cboMaKH;
		private PrineVo.AdalineComboBox cboMaNV;
		#endregion
	}
}
