/*
 * Lays out the warehouse list form: a grid whose MaKho column must not be empty, a search box
 * linked to that grid, and a Xóa button. It also connects the grid, button and form events to the
 * handlers in the form's code.
 */
using PrineVo;
using C1.Win.C1FlexGrid;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace S00_DanhMuc
{
    partial class S00F_DMKho
    {
        private IContainer components = null;
        private AdaGrid g;
        private MetroLink btnF5;
        private AdalineSearch txtTImKiem;
        private Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S00F_DMKho));
            this.g = new AdaGrid();
            this.btnF5 = new MetroLink();
            this.txtTImKiem = new AdalineSearch();
            this.label2 = new Label();
            ((ISupportInitialize)(this.g)).BeginInit();
            base.SuspendLayout();
            this.btnF4.Click += new EventHandler(this.btnF4_Click);
            this.btnESC.Size = new Size(64, 34);
            this.g.aaColNotNull = "MaKho";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.g.AutoClipboard = true;
            this.g.BackColor = Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = DragModeEnum.OLEDropManual;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new Font("Arial", 10f);
            this.g.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = KeyActionEnum.MoveAcross;
            this.g.Location = new Point(3, 80);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ScrollFlags.ShowOwnerDraw | ScrollFlags.ShowScrollTips;
            this.g.SelectionMode = SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new Size(576, 391);
            this.g.TabIndex = 0x2b;
            this.g.AfterAddRow += new RowColEventHandler(this.g_AfterAddRow);
            this.g.Click += new EventHandler(this.g_Click);
            this.btnF5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 0x20;
            this.btnF5.Location = new Point(0x16b, 8);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new Size(0x40, 0x23);
            this.btnF5.TabIndex = 0x70;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new EventHandler(this.btnF5_Click);
            this.txtTImKiem.CustomButton.Image = (Image)resources.GetObject("resource.Image");
            this.txtTImKiem.CustomButton.Location = new Point(0x144, 1);
            this.txtTImKiem.CustomButton.Name = "";
            this.txtTImKiem.CustomButton.Size = new Size(0x15, 0x15);
            this.txtTImKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTImKiem.CustomButton.TabIndex = 1;
            this.txtTImKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTImKiem.CustomButton.UseSelectable = true;
            this.txtTImKiem.g = this.g;
            this.txtTImKiem.Label = "Tìm kiếm";
            this.txtTImKiem.Lines = new string[0];
            this.txtTImKiem.Location = new Point(0x43, 0x34);
            this.txtTImKiem.MaxLength = 0x7fff;
            this.txtTImKiem.Name = "txtTImKiem";
            this.txtTImKiem.PasswordChar = '\0';
            this.txtTImKiem.PromptText = "Tìm kiếm";
            this.txtTImKiem.ScrollBars = ScrollBars.None;
            this.txtTImKiem.SelectedText = "";
            this.txtTImKiem.SelectionLength = 0;
            this.txtTImKiem.SelectionStart = 0;
            this.txtTImKiem.ShortcutsEnabled = true;
            this.txtTImKiem.ShowButton = true;
            this.txtTImKiem.Size = new Size(0x15a, 0x17);
            this.txtTImKiem.TabIndex = 0x6f;
            this.txtTImKiem.Tag = "N";
            this.txtTImKiem.UseSelectable = true;
            this.txtTImKiem.WaterMark = "Tìm kiếm";
            this.txtTImKiem.WaterMarkColor = Color.FromArgb(0x6d, 0x6d, 0x6d);
            this.txtTImKiem.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 0x3a);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x31, 13);
            this.label2.TabIndex = 110;
            this.label2.Text = "Tìm kiếm";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(580, 0x1dc);
            base.Controls.Add(this.btnF5);
            base.Controls.Add(this.txtTImKiem);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.g);
            base.MaximizeBox = false;
            base.Name = "S00F_DMKho";
            this.Text = "DANH MỤC KHO HÀNG";
            base.FormClosing += new FormClosingEventHandler(this.S00F_DMKho_FormClosing);
            base.Load += new EventHandler(this.S00F_DMKho_Load);
            base.KeyDown += new KeyEventHandler(this.MyFrom_KeyDown);
            base.Controls.SetChildIndex(this.g, 0);
            base.Controls.SetChildIndex(this.btnF4, 0);
            base.Controls.SetChildIndex(this.btnESC, 0);
            base.Controls.SetChildIndex(this.lblLine, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.txtTImKiem, 0);
            base.Controls.SetChildIndex(this.btnF5, 0);
            ((ISupportInitialize)(this.g)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
