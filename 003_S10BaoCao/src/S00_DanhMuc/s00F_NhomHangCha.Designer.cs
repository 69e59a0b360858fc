#pragma warning disable CS0618
namespace S00_DanhMuc
{
    public partial class S00F_NhomHangCha
    {
        private System.ComponentModel.IContainer components;
        private PrineVo.AdaGrid g;
        private MetroFramework.Controls.MetroLink btnF5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_NhomHangCha));
            this.g = new PrineVo.AdaGrid();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();

            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            this.g.aaColNotNull = "MaNhomCha";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(4, 53);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(571, 416);
            this.g.TabIndex = 43;
            this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);

            this.btnF5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(363, 8);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(64, 35);
            this.btnF5.TabIndex = 115;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(580, 476);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.g);
            this.MaximizeBox = false;
            this.Name = "S00F_NhomHangCha";
            this.Text = "NHÓM HÀNG HÓA CHA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S00F_NhomHangCha_FormClosing);
            this.Load += new System.EventHandler(this.S00F_NhomHangCha_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore CS0618
