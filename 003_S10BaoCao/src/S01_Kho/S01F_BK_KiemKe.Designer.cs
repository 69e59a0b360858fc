using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using PrineVo;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic.CompilerServices;

namespace S01_Kho
{
	[DesignerGenerated]
	public partial class S01F_BK_KiemKe : AdalineFormBangKe
	{
		private IContainer components = null;
		
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S01F_BK_KiemKe));
      this.cboMaKho = new PrineVo.AdalineComboBox();
      this.cboMaHang = new PrineVo.AdalineComboBox();
      this.btnPNK = new System.Windows.Forms.Button();
      this.btnPXK = new System.Windows.Forms.Button();
      this.btnF7 = new System.Windows.Forms.Button();
      this.pnlToolbar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
      this.pnlFilter.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlToolbar
      // 
      this.pnlToolbar.Size = new System.Drawing.Size(1147, 38);
      this.btnF6.Click += new System.EventHandler(this.btnF6_Click_1);
      this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
      this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
      this.btnF2.Visible = false;
      this.btnF3.Visible = false;
      this.g.Rows.DefaultSize = 20;
      this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
      this.btnF5.Visible = false;
      this.btnMoRong.Visible = false;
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
      this.pnlFilter.Controls.Add(this.cboMaKho);
      this.pnlFilter.Controls.Add(this.cboMaHang);
      this.pnlFilter.Location = new System.Drawing.Point(0, 95);
      // 
      // txtTimKiem
      // 
      this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
      this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(236, 2);
      this.txtTimKiem.CustomButton.Name = "";
      this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
      this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
      this.txtTimKiem.CustomButton.TabIndex = 1;
      this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.txtTimKiem.CustomButton.UseSelectable = true;
      this.txtTimKiem.Lines = new string[0];
      this.txtTimKiem.Location = new System.Drawing.Point(105, 5);
      // 
      // cboMaKho
      // 
      this.cboMaKho.aaCodeWidth = 100;
      this.cboMaKho.aaLabel = "Kho hàng";
      this.cboMaKho.aaLabelWidth = 100;
      this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.cboMaKho.Location = new System.Drawing.Point(275, 55);
      this.cboMaKho.Name = "cboMaKho";
      this.cboMaKho.Size = new System.Drawing.Size(447, 25);
      this.cboMaKho.TabIndex = 97;
      // 
      // cboMaHang
      // 
      this.cboMaHang.aaCodeWidth = 100;
      this.cboMaHang.aaLabel = "Hàng hoá";
      this.cboMaHang.aaLabelWidth = 100;
      this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.cboMaHang.Location = new System.Drawing.Point(275, 78);
      this.cboMaHang.Name = "cboMaHang";
      this.cboMaHang.Size = new System.Drawing.Size(447, 25);
      this.cboMaHang.TabIndex = 98;
      // 
      // btnPNK
      // 
      this.btnPNK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPNK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnPNK.Location = new System.Drawing.Point(330, 12);
      this.btnPNK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnPNK.Name = "btnPNK";
      this.btnPNK.Size = new System.Drawing.Size(101, 30);
      this.btnPNK.TabIndex = 98;
      this.btnPNK.Text = "Lập phiếu nhập";
      this.btnPNK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.toolTip1.SetToolTip(this.btnPNK, "F8");
      this.btnPNK.UseVisualStyleBackColor = true;
      this.btnPNK.Click += new System.EventHandler(this.btnPNK_Click);
      // 
      // btnPXK
      // 
      this.btnPXK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPXK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnPXK.Location = new System.Drawing.Point(433, 12);
      this.btnPXK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnPXK.Name = "btnPXK";
      this.btnPXK.Size = new System.Drawing.Size(101, 30);
      this.btnPXK.TabIndex = 99;
      this.btnPXK.Text = "Lập phiếu xuất";
      this.btnPXK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.toolTip1.SetToolTip(this.btnPXK, "F8");
      this.btnPXK.UseVisualStyleBackColor = true;
      this.btnPXK.Click += new System.EventHandler(this.btnPXK_Click);
      // 
      // btnF7
      // 
      this.btnF7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnF7.Image = ((System.Drawing.Image)(resources.GetObject("btnF7.Image")));
      this.btnF7.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.btnF7.Location = new System.Drawing.Point(537, 12);
      this.btnF7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnF7.Name = "btnF7";
      this.btnF7.Size = new System.Drawing.Size(65, 30);
      this.btnF7.TabIndex = 102;
      this.btnF7.Text = "Import";
      this.btnF7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.toolTip1.SetToolTip(this.btnF7, "F7");
      this.btnF7.UseVisualStyleBackColor = true;
      this.btnF7.Click += new System.EventHandler(this.btnImport_Click);
      // 
      // S01F_BK_KiemKe
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1216, 486);
      this.Controls.Add(this.btnF7);
      this.Controls.Add(this.btnPXK);
      this.Controls.Add(this.btnPNK);
      this.Location = new System.Drawing.Point(0, 0);
      this.Name = "S01F_BK_KiemKe";
      this.Text = "PHIẾU KIỂM KÊ";
      this.WindowState = System.Windows.Forms.FormWindowState.Normal;
      this.Load += new System.EventHandler(this.S01F_BK_KiemKe_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
      this.Controls.SetChildIndex(this.btnPNK, 0);
      this.Controls.SetChildIndex(this.btnPXK, 0);
      this.Controls.SetChildIndex(this.btnF7, 0);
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
	}
}
