/*
 * Stock-count sheet: the chosen date, warehouse and item filters are stored in fields, a stored
 * procedure fills dtFind, and dtFind is bound straight to grid g, so counts typed in the grid land
 * in that table. Each row's ChenhLech is the counted TonTT minus the book TonLT. It is recomputed
 * when TonTT is edited or when counts are imported from a text file. Rows ticked DaKiemKe become
 * receipt lines when the difference is positive and issue lines when it is negative. The receipt,
 * issue, print and import actions read dtFind and the stored filter fields, so a load must happen
 * before they are used.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using S00_DanhMuc;
using POSReport;
using SydaraExport;

namespace S01_Kho
{
	public partial class S01F_BK_KiemKe : AdalineFormBangKe
	{
		private DateTime dDenNgay;
		private string strMaKho;
		private string strMaHang;
		private string strTenKho;
		/// <summary>
		/// The loaded count list. The grid, export, print, import and both voucher buttons all read
		/// or write this same table.
		/// </summary>
		private DataTable dtFind;
		private AdalineComboBox cboMaKho;
		private AdalineComboBox cboMaHang;
		private Button btnPNK;
		private Button btnPXK;
		private Button btnF7;
		
		public S01F_BK_KiemKe()
		{
			InitializeComponent();
		}
		
		private void S01F_BK_KiemKe_aaSaveFormatGrids(object sender, EventArgs e)
		{
			g.SaveFormatGrid("S01F_BK_KiemKe.g");
		}

		private void S01F_BK_KiemKe_Load(object sender, EventArgs e)
		{
			LoadData();
			UISetting.SetControl(this, null);
		}

		private void MyFrom_KeyDown(object sender, KeyEventArgs e)
		{
			// Each shortcut fires only when its button is both enabled and visible, so hidden
			// toolbar actions cannot be reached from the keyboard.
			bool flag = e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible;
			if (flag)
			{
				btnF6Base_Click((object)null, (EventArgs)null);
			}

			flag = e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible;
			if (flag)
			{
				btnF8_Click(null, null);
			}

			// The test is inverted: flag is false only for F9 with a usable button, and that is
			// the case that prints.
			flag = e.KeyCode != Keys.F9 || !(this.btnF9.Enabled & this.btnF9.Visible);
			if (!flag)
			{
				btnF9_Click(null, null);
			}
		}

		/// <summary>
		/// Builds goods-receipt lines for counted items with a surplus, using the columns of the
		/// table from GetData_PNK, then opens the receipt form on them. It relies on dtFind and
		/// strMaKho/strTenKho from the last load; any failure is reported through Msg.CommonError.
		/// </summary>
		private void btnPNK_Click(object sender, EventArgs e)
		{
			try
			{
				DataTable dataSource = this.GetData_PNK();
				try
				{
					foreach (DataRow drow in this.dtFind.Rows)
					{
						// A row qualifies only when ChenhLech is not null, is greater than 0 and
						// DaKiemKe is true. Unticked rows are ignored even if they have a
						// difference.
						bool flag = !Information.IsDBNull(drow["ChenhLech"]) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectGreater(drow["ChenhLech"], 0, false), Operators.CompareObjectEqual(drow["DaKiemKe"], true, false)));
						if (flag)
						{
							DataRow dRow = dataSource.NewRow();
							dRow["MaHang"] = drow["MaHang"];
							dRow["MaBienThe"] = drow["MaBienThe"];
							dRow["TenHang"] = drow["TenHang"];
							dRow["DVT"] = drow["DVT"];
							dRow["MaKho"] = this.strMaKho;
							dRow["TenKho"] = this.strTenKho;
							dRow["SoLuong"] = drow["ChenhLech"];
							dRow["GiaVon"] = 0;
							dRow["ThanhTien"] = 0;
							dRow["GhiChu"] = "";
							dRow["LoaiNX"] = 0;
							dRow["STTien"] = 0;
							dRow["Huy"] = 0;
							dataSource.Rows.Add(dRow);
						}
					}
				}
				finally {}

                var frm = new S01F_PhieuNhapKho(dataSource);
                frm.Show();
			}
			catch (Exception ex)
			{
				Msg.CommonError(ex);
			}
		}
        /// <summary>
        /// Mirror of btnPNK_Click for shortages: rows ticked as counted with a negative ChenhLech
        /// become goods-issue lines.
        /// </summary>
        private void btnPXK_Click(object sender, EventArgs e)
		{
			try
			{
				DataTable dataSource = this.GetData_PXK();
				try
				{
					foreach (DataRow drow in this.dtFind.Rows)
					{
						bool flag = Conversions.ToBoolean(Operators.AndObject(!Information.IsDBNull(drow["ChenhLech"]), Operators.CompareObjectEqual(drow["DaKiemKe"], true, false))) && Operators.ConditionalCompareObjectLess(drow["ChenhLech"], 0, false);
						if (flag)
						{
							DataRow dRow = dataSource.NewRow();
							dRow["MaHang"] = drow["MaHang"];
							dRow["MaBienThe"] = drow["MaBienThe"];
							dRow["TenHang"] = drow["TenHang"];
							dRow["DVT"] = drow["DVT"];
							dRow["MaKho"] = this.strMaKho;
							dRow["TenKho"] = this.strTenKho;
							// The issue quantity is made positive: ChenhLech -3 gives SoLuong 3.
							dRow["SoLuong"] = Operators.MultiplyObject(-1, drow["ChenhLech"]);
							dRow["GiaVon"] = 0;
							dRow["ThanhTien"] = 0;
							dRow["GhiChu"] = "";
							dRow["LoaiNX"] = 0;
							dRow["STTien"] = 0;
							dRow["Huy"] = 0;
							dataSource.Rows.Add(dRow);
						}
					}
				}
				finally {}

                var frm = new S01F_PhieuXuatKho(dataSource);
                frm.Show();
			}
			catch (Exception ex)
			{
				Msg.CommonError(ex);
			}
		}

		private void g_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Row 0 is skipped, and only edits in the TonTT column (compared case-insensitively)
			// trigger the recalculation.
			bool flag = ((C1.Win.C1FlexGrid.C1FlexGridBase)g).Row > 0;
			if (flag)
			{
				flag = Operators.CompareString(((C1.Win.C1FlexGrid.C1FlexGridBase)g).Cols[((C1.Win.C1FlexGrid.C1FlexGridBase)g).Col].Name.ToLower(), "TonTT".ToLower(), false) == 0;
				if (flag)
				{
					try
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)g)[((C1.Win.C1FlexGrid.C1FlexGridBase)g).Row, "ChenhLech"] = Operators.SubtractObject(((C1.Win.C1FlexGrid.C1FlexGridBase)g)[((C1.Win.C1FlexGrid.C1FlexGridBase)g).Row, "TonTT"], ((C1.Win.C1FlexGrid.C1FlexGridBase)g)[((C1.Win.C1FlexGrid.C1FlexGridBase)g).Row, "TonLT"]);
					}
					catch (Exception ex)
					{
						Msg.LogError(ex);
					}
				}
			}
		}

		private void btnF8_Click(object sender, EventArgs e)
		{
			// Loads with the current filters only when nothing has been loaded, so counts entered
			// in the grid are exported as they stand.
			if (this.dtFind == null) { this.btnF6.PerformClick(); }
			// When nothing was loaded, or the list is empty, nothing is exported.
			bool flag = this.dtFind == null || this.dtFind.Rows.Count == 0;
			if (flag)
			{
			}
			else
			{
        var dataTable = this.dtFind;
        // The export takes its dates from both pickers directly, not from the dDenNgay captured at
        // load.
        XlsxExporter.DoExportBaoCao("S01F_BK_KiemKe.xlsx", dataTable, this.dtpTuNgay.Value, this.dtpDenNgay.Value, null);
			}
		}

		/// <summary>
		/// The filter values are copied into fields before GetList runs, because GetList reads
		/// them. Later actions therefore use what was loaded, even if the combos have changed
		/// since.
		/// </summary>
		private void btnF6_Click_1(object sender, EventArgs e)
		{
			try
			{
				this.dDenNgay = this.dtpDenNgay.Value;
				this.strMaKho = Convert.ToString(this.cboMaKho.aaValueCode);
				this.strMaHang = Convert.ToString(this.cboMaHang.aaValueCode);
				this.strTenKho = Convert.ToString(this.cboMaKho.aaValueName);
				this.dtFind = this.GetList();
				this.DoDLVaoLuoi();
			}
			catch (Exception ex)
			{
				int num = (int)Msg.CommonError(ex);
			}
		}
		private void LoadData()
		{
			this.cboMaKho.aaInsertRowNull = true;
			this.cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();
			this.cboMaHang.aaInsertRowNull = true;
			this.cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa();
		}

		public DataTable GetInfoKhoHang(string maKho)
		{
			// Single quotes are doubled so the code stays inside the SQL literal, for example A'B
			// becomes A''B. A null code is sent as an empty string.
			string safeMaKho = maKho == null ? "" : maKho.Replace("'", "''");
			return Db.QueryReturnTable("exec S00S_LayThongKhoHang '" + safeMaKho + "','" + base.lg + "'", new object[0]);
		}

		private DataTable GetList()
		{
			return Db.ProcReturnTable("S01S_PhieuKiemKe", new object[]
			{
				"@DenNgay",
				SqlDbType.NVarChar,
				TalriRo.DateUtils.SqlValue(this.dDenNgay),
				"@MaKho",
				SqlDbType.NVarChar,this.strMaKho,
				"@MaHang",
				SqlDbType.NVarChar,
				this.strMaHang,
				"@lang",
				SqlDbType.NVarChar,
				base.lg
			});
		}

		private void FormatGrid()
		{
			g.SetFormatGrid("S01F_BK_KiemKe.g", 3);
			// The counted quantity is typed (and the row ticked as counted) in the grid; the other
			// columns stay read-only.
			g.AllowEditing = true;
			// Fixed columns are left out of the loop, so only data columns get the per-column
			// editing rule.
			for (int i = g.Cols.Fixed; i < g.Cols.Count; i++)
				g.Cols[i].AllowEditing = g.Cols[i].Name == "TonTT" || g.Cols[i].Name == "DaKiemKe";
		}

		private void DoDLVaoLuoi()
		{
			try
			{
				((C1.Win.C1FlexGrid.C1FlexGridBase)g).Redraw = false;
				((C1.Win.C1FlexGrid.C1FlexGridBase)g).DataSource = this.dtFind;
				this.FormatGrid();
				((C1.Win.C1FlexGrid.C1FlexGridBase)g).Redraw = true;
			}
			catch (Exception ex)
			{
				int num = (int)Msg.CommonError(ex);
			}
		}

		private void PrintBC()
		{
			try
			{
				// Builds a two-table DataSet for the report: a copy of the count list named
				// "dtInfo" and a one-row header with the date, warehouse code and warehouse name
				// named "dtFind".
				DataTable dataTable = new DataTable();
				DataSet dataSet = new DataSet();
				DataTable dtB = this.dtFind.Copy();
				dtB.TableName = "dtInfo";
				DataTable infoKhoHang = this.GetInfoKhoHang(this.strMaKho);
				DataUtil.AddColumn(dataTable, "DenNgay", Type.GetType("System.DateTime"));
				DataUtil.AddColumn(dataTable, "MaKho", null);
				DataUtil.AddColumn(dataTable, "TenKho", null);
				DataRow dataRow = dataTable.NewRow();
				dataRow["DenNgay"] = this.dDenNgay;
				dataRow["MaKho"] = this.strMaKho;
                // The warehouse name comes from a fresh lookup. It is empty when the lookup
                // returns no row.
                dataRow["TenKho"] = infoKhoHang.Rows.Count <= 0 ? "" : infoKhoHang.Rows[0]["TenKho"];
				dataTable.Rows.Add(dataRow);
				dataTable.TableName = "dtFind";
				dataSet.Tables.Add(dtB);
				dataSet.Tables.Add(dataTable);
				var frm = new frmReport(dataSet, "S01F_BK_KiemKe", "", "");
				frm.Show();
			}
			catch (Exception ex)
			{
				int num = (int)Msg.CommonError(ex);
			}
		}

		private DataTable GetData_PNK()
		{
			return Db.ProcReturnTable("S01S_GetDataItem_PhieuNhapKho", new object[]
			{
				"@ID1",
				SqlDbType.NVarChar,
				"Nothing1234",
				"@lang",
				SqlDbType.NVarChar,
				base.lg
			});
		}
		
		private DataTable GetData_PXK()
		{
			return Db.ProcReturnTable("S01S_GetDataItem_PhieuXuatKho", new object[]
			{
				"@ID1",
				SqlDbType.NVarChar,
				"Nothing1234",
				"@lang",
				SqlDbType.NVarChar,
				base.lg
			});
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			// When nothing is loaded yet, the base F6 handler runs first, so imported counts have
			// rows to match against.
			if(this.dtFind == null) { btnF6Base_Click((object)null, (EventArgs)null); }

      OpenFileDialog dlgFileOpen = new OpenFileDialog();
      dlgFileOpen.FilterIndex = 1;
      dlgFileOpen.RestoreDirectory = false;
      dlgFileOpen.Filter = "Text files (*.txt)|*.txt";

      DialogResult dlgResult = dlgFileOpen.ShowDialog();
      if (dlgResult == DialogResult.Cancel)
      {
          return;
      }
      else
        btnThucHien_Click(dlgFileOpen.FileName);
		}

    /// <summary>
    /// Reads a text file with one "item code,quantity" pair per line and adds each quantity onto
    /// the matching row's TonTT. The row is then recomputed and ticked as counted.
    /// </summary>
    private void btnThucHien_Click(string fileName)
    {
      if (string.IsNullOrEmpty(fileName))
        return;

      var dtTmp = new DataTable();
      DataUtil.AddColumn(dtTmp, "MaHang", null);
      DataUtil.AddColumn(dtTmp, "SoLuong", typeof(double));

      // Open the file to compare.
      var lines = System.IO.File.ReadAllLines(fileName);
      foreach (var line in lines)
      {
        string[] val = line.Split(',');
        // Lines with fewer than two comma-separated fields are skipped. A quantity that cannot be
        // parsed becomes 0.
        if (val.Length < 2) continue;
        DataRow dr = dtTmp.NewRow();
        dr["MaHang"] = val[0].Trim();
        dr["SoLuong"] = TalriRo.Fields.ToInt(val[1].Trim(), 0);
        dtTmp.Rows.Add(dr);
      }

      foreach (DataRow row in dtTmp.Rows)
      {
        // Quotes in the code are doubled for the DataTable filter. Codes not in the loaded list
        // are skipped, and only the first matching row is updated.
        var searchResult = this.dtFind.Select(string.Format("MaHang = '{0}'", Convert.ToString(row["MaHang"]).Replace("'", "''")));
        if (searchResult.Length <= 0)
          continue;
        var rowIdx = this.dtFind.Rows.IndexOf(searchResult[0]);
        var rowItem = this.dtFind.Rows[rowIdx];
        // Quantities add to what is already counted, so repeated codes, or importing the same file
        // twice, accumulate. For example, TonTT 3 plus a file quantity of 5 gives 8; with TonLT 6,
        // ChenhLech becomes 2.
        var newValue = TalriRo.Fields.ToDouble(rowItem["TonTT"], 0d) + TalriRo.Fields.ToDouble(row["SoLuong"], 0d);
        rowItem["TonTT"] = newValue;
        this.dtFind.Rows[rowIdx]["ChenhLech"] = TalriRo.Fields.ToDouble(this.dtFind.Rows[rowIdx]["TonTT"], 0d) - TalriRo.Fields.ToDouble(this.dtFind.Rows[rowIdx]["TonLT"], 0d);
        this.dtFind.Rows[rowIdx]["DaKiemKe"] = true;
      }
    }
		
		private void btnF9_Click(object sender, EventArgs e)
		{
			this.PrintBC();
		}
	}
}
