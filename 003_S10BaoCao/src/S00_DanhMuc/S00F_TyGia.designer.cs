namespace S00_DanhMuc {
    partial class S00F_TyGia {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private PrineVo.AdaGrid g;
        private PrineVo.AdalineSearch txtTImKiem;
        private System.Windows.Forms.Label label2;
        private MetroFramework.Controls.MetroLink btnF5;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_TyGia));
            this.g = new PrineVo.AdaGrid();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            this.txtTImKiem = new PrineVo.AdalineSearch();
            this.label2 = new System.Windows.Forms.Label();
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // g
            // 
            this.g.aaColNotNull = "MaTyGia";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(5, 82);
            this.g.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(577, 273);
            this.g.TabIndex = 69;
            this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);
            // 
            // btnF5
            // 
            this.btnF5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(349, 8);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(64, 35);
            this.btnF5.TabIndex = 104;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // txtTImKiem
            // 
            // 
            // txtTImKiem.CustomButton
            // 
            this.txtTImKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTImKiem.CustomButton.Location = new System.Drawing.Point(324, 1);
            this.txtTImKiem.CustomButton.Name = "";
            this.txtTImKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTImKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTImKiem.CustomButton.TabIndex = 1;
            this.txtTImKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTImKiem.CustomButton.UseSelectable = true;
            this.txtTImKiem.g = this.g;
            this.txtTImKiem.Label = "Tìm kiếm";
            this.txtTImKiem.Lines = new string[0];
            this.txtTImKiem.Location = new System.Drawing.Point(65, 52);
            this.txtTImKiem.MaxLength = 32767;
            this.txtTImKiem.Name = "txtTImKiem";
            this.txtTImKiem.PasswordChar = '\0';
            this.txtTImKiem.PromptText = "Tìm kiếm";
            this.txtTImKiem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTImKiem.SelectedText = "";
            this.txtTImKiem.SelectionLength = 0;
            this.txtTImKiem.SelectionStart = 0;
            this.txtTImKiem.ShortcutsEnabled = true;
            this.txtTImKiem.ShowButton = true;
            this.txtTImKiem.Size = new System.Drawing.Size(346, 23);
            this.txtTImKiem.TabIndex = 103;
            this.txtTImKiem.Tag = "N";
            this.txtTImKiem.UseSelectable = true;
            this.txtTImKiem.WaterMark = "Tìm kiếm";
            this.txtTImKiem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTImKiem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 102;
            this.label2.Text = "Tìm kiếm";
            // 
            // S00F_TyGia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 359);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.txtTImKiem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.g);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "S00F_TyGia";
            this.Padding = new System.Windows.Forms.Padding(9, 50, 9, 8);
            this.Text = "TỶ GIÁ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S00F_TyGia_FormClosing);
            this.Load += new System.EventHandler(this.S00F_TyGia_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtTImKiem, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
