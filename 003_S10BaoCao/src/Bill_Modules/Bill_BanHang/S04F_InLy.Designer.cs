using PrineVo;

namespace Bill_Modules.Bill_BanHang
{
    partial class S04F_InLy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S04F_InLy));
            this.g = new AdaGrid();
            this.btnEdit = new MetroFramework.Controls.MetroLink();
            this.btnClose = new MetroFramework.Controls.MetroLink();
            this.prvReport = new FastReport.Preview.PreviewControl();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // g
            // 
            this.g.aaColNotNull = "";
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Flat;
            this.g.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Manual;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(3, 54);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 24;
            this.g.ScrollOptions = (C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ShowScrollButtons | C1.Win.C1FlexGrid.ScrollFlags.ShowPartialColumns));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(347, 409);
            this.g.TabIndex = 21;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.DisplayFocus = true;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.ImageSize = 32;
            this.btnEdit.Location = new System.Drawing.Point(663, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(84, 29);
            this.btnEdit.Style = MetroFramework.MetroColorStyle.Blue;
            this.btnEdit.TabIndex = 97;
            this.btnEdit.Text = "Sửa mẫu in";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseSelectable = true;
            this.btnEdit.UseStyleColors = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DisplayFocus = true;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImageSize = 32;
            this.btnClose.Location = new System.Drawing.Point(803, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 29);
            this.btnClose.Style = MetroFramework.MetroColorStyle.Blue;
            this.btnClose.TabIndex = 99;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseSelectable = true;
            this.btnClose.UseStyleColors = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // prvReport
            // 
            this.prvReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prvReport.BackColor = System.Drawing.Color.White;
            this.prvReport.Buttons = ((FastReport.PreviewButtons)(((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.Close)));
            this.prvReport.FastScrolling = true;
            this.prvReport.Font = new System.Drawing.Font("Tahoma", 8F);
            this.prvReport.Location = new System.Drawing.Point(356, 54);
            this.prvReport.Name = "prvReport";
            this.prvReport.Size = new System.Drawing.Size(553, 409);
            this.prvReport.TabIndex = 20;
            this.prvReport.ToolbarVisible = false;
            this.prvReport.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
            // S04F_InLy
            // 
            this.ClientSize = new System.Drawing.Size(912, 466);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.g);
            this.Controls.Add(this.prvReport);
            this.Name = "S04F_InLy";
            this.Load += new System.EventHandler(this.S04F_InLy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private AdaGrid g;
        private MetroFramework.Controls.MetroLink btnEdit;
        private MetroFramework.Controls.MetroLink btnClose;
        private FastReport.Preview.PreviewControl prvReport;
    }
}
