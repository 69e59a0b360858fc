/*
 * Purchase order status report form. Every action runs the same stored-procedure query, GetList,
 * built from the date range, supplier combo, order code text and item combo. F6 shows the result
 * in the grid with subtotals, F8 writes it to an xlsx file, and F9 hands it to frmReport for
 * printing. Grid layout is saved and reloaded under the key Name + ".g". Load fills the two combos
 * before any query can run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using PrineVo.Views;
using POSReport;
using S00_DanhMuc;

namespace S10_BaoCao
{
	/// <summary>
	/// Bill2011 - BC_TINH HINH THUC HIEN CAC DON HANG MUA(PURCHASE ORDER STATUS REPORT)
	/// </summary>
	public class S10F_BC_TinhHinhTH_DonHangMua : AdalineFormBangKe
	{
		private AdaTextBox txtMaDDH;
		private AdalineComboBox cboHangHoa;
		private AdalineComboBox cboMaKH;        

		private void S10F_BC_TinhHinhTH_DonHangMua_aaSaveFormatGrids( object sender, EventArgs e )
		{
			// Uses the same key that FormatGrid loads, so a layout saved here is the one applied
			// on the next F6.
			g.SaveFormatGrid(this.Name + ".g");        
		}

		private void S10F_BC_TinhHinhTH_DonHangMua_Load(object sender, EventArgs e)
		{           
			LoadData();
			UISetting.SetControl(this, null);           
		}

		private System.ComponentModel.IContainer components = null;

		public S10F_BC_TinhHinhTH_DonHangMua()
		{
			InitializeComponent();
            tlslbl4.Visible = false;
		}

		private void MyFrom_KeyDown( object sender, KeyEventArgs e )
		{
			// A shortcut fires only while its button is both enabled and visible, so keys for
			// hidden buttons do nothing. The handlers get null sender and args, which they never
			// read.
			if( e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
				this.btnF6_Click( null, null );
			if( e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
				btnF8_Click( null, null );
			if( e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
				btnF9_Click( null, null );
		}

		private void btnF8_Click( object sender, EventArgs e )
		{
			DataTable dt = GetList();
			// An empty result exits without a message and writes no file.
			if( dt.Rows.Count == 0 )
				return;
			SydaraExport.XlsxExporter.DoExportBaoCao(this.Name + ".xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value, null);
		}        

		private void btnF9_Click( object sender, EventArgs e )
		{
			PrintBC();   
		}

		/// <summary>
		/// Hien thi du lieu va tinh tong tren luoi cho Grid
		/// </summary>
		private void btnF6_Click( object sender, EventArgs e )
		{            
			try
			{
				// Redraw stays off through binding and FormatGrid's subtotal and merge work, so
				// the grid repaints once at the end.
				g.Redraw = false;
				g.DataSource = GetList();
				FormatGrid();
				g.Redraw = true;
				g.StartEdittingGrid( 1, 1 );
			}
			catch( Exception ex )
			{
				Msg.CommonError( ex );
			}
		}
		//---------------------------------------------------------------        
		private void LoadData()
		{
			cboMaKH.aaInsertRowNull = true;
			cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_NhaCungCap();

			cboHangHoa.aaInsertRowNull = true;
			cboHangHoa.aaDataSource = BillDanhMuc.GetCodeName_HangHoa();
		}

		private DataTable GetList()
		{
			// Each parameter is a name, SQL type and value triple. All six go as NVarChar,
			// including the dates via SqlValue and the order code text unchanged.
			return Db.ProcReturnTable( "S10S_BC_TinhHinhTH_DonHangMua",
				 "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
				 "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,                                                                        
				 "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
				 "@MaDDH", SqlDbType.NVarChar, txtMaDDH.Text,
				 "@MaHang", SqlDbType.NVarChar, cboHangHoa.SelectedValue,                                         
				 "@lang", SqlDbType.NVarChar, lg );
		}

		private void FormatGrid()
		{
			try
			{
				// Loads the layout saved by the aaSaveFormatGrids handler; the 3 is passed through
				// as is.
				g.SetFormatGrid( this.Name + ".g", 3 );
                // Groups subtotal rows on MaHang and sums the six quantity and amount columns
                // listed.
                g.SubTotalSumOn("MaHang", "MaHang", new List<string>() { "MaDDH" }, new List<string>() {"SLDat", "TienDat","SLThucHien","TienThucHien","SLHThanh","TienHThanh" });
                g.LoadSubTotals();
                //Merging cells 
                g.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
                for (int i = g.Cols.Fixed; i <= g.Cols.Count - 1; i++)
                {
                    g.Cols[i].AllowMerging = true;
                }
                // iEnd is fixed before the loop. Each node row takes TenHang from the next row's
                // TenDDH and copies its NgayGiao. For example, a node at row 5 gets row 6's TenDDH
                // and NgayGiao.
                for (int i = g.Rows.Fixed, iEnd = g.Rows.Count - 1; i <= iEnd; i++)
                {
                    if (g.Rows[i].IsNode)
                    {
                        g[i, "TenHang"] = g[i + 1, "TenDDH"];
                        g[i, "NgayGiao"] = g[i + 1, "NgayGiao"];
                    }
                }
			}
			catch( Exception ex )
			{
				// Formatting errors are only logged, so the bound data still shows unformatted.
				Msg.LogError( ex );
			}
		}
		
		private void PrintBC()
		{
			try
			{
				// Re-runs the query instead of reading the grid, so the print follows the current
				// filters even if F6 was never pressed.
				DataTable dt = GetList();

				DataTable dtInfo = new DataTable();
				DataSet ds = new DataSet();

				// The tables go into the DataSet as "dtInfo" (query result), "dtFind" (date range)
				// and "ThamSo" (format settings).
				dt.TableName = "dtInfo";
				DataUtil.AddColumn( dtInfo, "TuNgay", Type.GetType( "System.DateTime" ) );
				DataUtil.AddColumn( dtInfo, "DenNgay", Type.GetType( "System.DateTime" ) );

				DataRow drInfo = dtInfo.NewRow();
				drInfo["TuNgay"] = dtpTuNgay.Value;
				drInfo["DenNgay"] = dtpDenNgay.Value;
				dtInfo.Rows.Add( drInfo );
				dtInfo.TableName = "dtFind";

				DataTable dtThamSo = new DataTable();
				DataUtil.AddColumn( dtThamSo, "FormatDate" );
				DataUtil.AddColumn( dtThamSo, "FormatNumReport" );

				DataRow drThamSo = dtThamSo.NewRow();
				drThamSo["FormatDate"] = ThamSoHeThong.FormatDate;
				drThamSo["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
				dtThamSo.Rows.Add( drThamSo );
				dtThamSo.TableName = "ThamSo";

				ds.Tables.Add( dt );
				ds.Tables.Add( dtInfo );
				ds.Tables.Add( dtThamSo );

				new frmReport( ds, "S10F_BC_TinhHinhTH_DonHangMua", "", "" ).Show();
			}
			catch( Exception ex )
			{
				Msg.CommonError( ex );
			}
		}
		
		    protected override void Dispose(bool disposing)
		    {
			    if (disposing && (components != null))
			    {
				    components.Dispose();
			    }
			    base.Dispose(disposing);
		    }

		#region Windows Form Designer generated code
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_TinhHinhTH_DonHangMua));
            this.txtMaDDH = new PrineVo.AdaTextBox();
            this.cboHangHoa = new PrineVo.AdalineComboBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.pnlToolbar.SuspendLayout();
            this.g.BeginInit();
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
            this.btnF2.Visible = false;
            // 
            // btnF3
            // 
            this.btnF3.Visible = false;
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            // 
            // btnF5
            // 
            this.btnF5.Visible = false;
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
            this.pnlFilter.Controls.Add(this.txtMaDDH);
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Controls.Add(this.cboHangHoa);
            this.pnlFilter.Location = new System.Drawing.Point(0, 92);
            // 
            // txtTimKiem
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
            // txtMaDDH
            // 
            this.txtMaDDH.aaAcceptNextControl = true;
            this.txtMaDDH.aaAllowNull = true;
            this.txtMaDDH.aaBorderLine = false;
            this.txtMaDDH.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaDDH.aaCharNotNull = "*";
            this.txtMaDDH.aaErrorMessage = "Required input";
            this.txtMaDDH.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaDDH.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaDDH.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaDDH.aaLabel = "Mã hợp đồng";
            this.txtMaDDH.aaLabelSize = 10;
            this.txtMaDDH.aaLabelWidth = 100;
            this.txtMaDDH.aaMaxLength = 32767;
            this.txtMaDDH.aaMultiline = false;
            this.txtMaDDH.aaNegative = true;
            this.txtMaDDH.aaOnlyNumber = false;
            this.txtMaDDH.aaReadOnly = false;
            this.txtMaDDH.aaSelectAllFocus = true;
            this.txtMaDDH.Text = "";
            this.txtMaDDH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaDDH.aaVisibleText = true;
            this.txtMaDDH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaDDH.BackColor = System.Drawing.Color.White;
            this.txtMaDDH.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMaDDH.Location = new System.Drawing.Point(335, 84);
            this.txtMaDDH.Name = "txtMaDDH";
            this.txtMaDDH.NumValue = 0;
            this.txtMaDDH.Size = new System.Drawing.Size(451, 25);
            this.txtMaDDH.TabIndex = 109;
            // 
            // cboHangHoa
            // 
            this.cboHangHoa.aaCodeWidth = 100;
            this.cboHangHoa.aaLabel = "Hàng hóa";
            this.cboHangHoa.aaLabelWidth = 100;
            this.cboHangHoa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboHangHoa.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboHangHoa.Location = new System.Drawing.Point(335, 25);
            this.cboHangHoa.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboHangHoa.Name = "cboHangHoa";
            this.cboHangHoa.Size = new System.Drawing.Size(451, 25);
            this.cboHangHoa.TabIndex = 108;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Mã K.Hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Location = new System.Drawing.Point(335, 55);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 108;
            // 
            // S10F_BC_TinhHinhTH_DonHangMua
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_TinhHinhTH_DonHangMua";
            this.Text = "S10F_BC_TinhHinhTH_DonHangMua";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_TinhHinhTH_DonHangMua_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_TinhHinhTH_DonHangMua_Load);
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
            this.g.EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
