namespace S04_BanHang
{
    partial class S04F_TachBan
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S04F_TachBan));
                this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
                this.txtMaBan = new PrineVo.AdaTextBox();
                this.cboMaKV01 = new PrineVo.AdalineComboBox();
                this.btnAllRight = new System.Windows.Forms.Button();
                this.btnRight = new System.Windows.Forms.Button();
                this.btnAllLeft = new System.Windows.Forms.Button();
                this.btnLeft = new System.Windows.Forms.Button();
                this.gLeft = new PrineVo.AdaGrid();
                this.cboMaBan02 = new PrineVo.AdalineComboBox();
                this.cboMaKV02 = new PrineVo.AdalineComboBox();
                this.gRight = new PrineVo.AdaGrid();
                ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
                this.SplitContainer1.Panel1.SuspendLayout();
                this.SplitContainer1.Panel2.SuspendLayout();
                this.SplitContainer1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.gLeft)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gRight)).BeginInit();
                this.SuspendLayout();
                // 
                // btnF4
                // 
                this.btnF4.Location = new System.Drawing.Point(820, 7);
                this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
                // 
                // btnESC
                // 
                this.btnESC.Location = new System.Drawing.Point(890, 7);
                // 
                // lblLine
                // 
                this.lblLine.Size = new System.Drawing.Size(969, 1);
                // 
                // SplitContainer1
                // 
                this.SplitContainer1.Location = new System.Drawing.Point(3, 50);
                this.SplitContainer1.Name = "SplitContainer1";
                // 
                // SplitContainer1.Panel1
                // 
                this.SplitContainer1.Panel1.Controls.Add(this.txtMaBan);
                this.SplitContainer1.Panel1.Controls.Add(this.cboMaKV01);
                this.SplitContainer1.Panel1.Controls.Add(this.btnAllRight);
                this.SplitContainer1.Panel1.Controls.Add(this.btnRight);
                this.SplitContainer1.Panel1.Controls.Add(this.btnAllLeft);
                this.SplitContainer1.Panel1.Controls.Add(this.btnLeft);
                this.SplitContainer1.Panel1.Controls.Add(this.gLeft);
                // 
                // SplitContainer1.Panel2
                // 
                this.SplitContainer1.Panel2.Controls.Add(this.cboMaBan02);
                this.SplitContainer1.Panel2.Controls.Add(this.cboMaKV02);
                this.SplitContainer1.Panel2.Controls.Add(this.gRight);
                this.SplitContainer1.Size = new System.Drawing.Size(958, 380);
                this.SplitContainer1.SplitterDistance = 504;
                this.SplitContainer1.TabIndex = 128;
                // 
                // txtMaBan
                // 
                this.txtMaBan.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
                this.txtMaBan.aaErrorMessage = "Required input";
                this.txtMaBan.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
                this.txtMaBan.aaForeColor = System.Drawing.SystemColors.WindowText;
                this.txtMaBan.aaForeColorLabel = System.Drawing.Color.Black;
                this.txtMaBan.aaLabel = "Bàn";
                this.txtMaBan.aaLabelWidth = 70;
                this.txtMaBan.aaMaxLength = 32767;
                this.txtMaBan.aaMultiline = false;
                this.txtMaBan.aaNegative = true;
                this.txtMaBan.aaOnlyNumber = false;
                this.txtMaBan.aaReadOnly = true;
                this.txtMaBan.aaSelectAllFocus = true;
                this.txtMaBan.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.txtMaBan.aaVisibleText = true;
                this.txtMaBan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.txtMaBan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.txtMaBan.BackColor = System.Drawing.Color.White;
                this.txtMaBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtMaBan.IntValue = 0;
                this.txtMaBan.Label = "Bàn";
                this.txtMaBan.Location = new System.Drawing.Point(7, 29);
                this.txtMaBan.Name = "txtMaBan";
                this.txtMaBan.NumValue = 0;
                this.txtMaBan.Size = new System.Drawing.Size(417, 24);
                this.txtMaBan.TabIndex = 128;
                // 
                // cboMaKV01
                // 
                this.cboMaKV01.aaCodeWidth = 100;
                this.cboMaKV01.aaLabel = "Khu vực";
                this.cboMaKV01.aaLabelWidth = 70;
                this.cboMaKV01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.cboMaKV01.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.cboMaKV01.Enabled = false;
                this.cboMaKV01.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                this.cboMaKV01.Label = "Khu vực";
                this.cboMaKV01.Location = new System.Drawing.Point(6, 6);
                this.cboMaKV01.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
                this.cboMaKV01.Name = "cboMaKV01";
                this.cboMaKV01.Size = new System.Drawing.Size(418, 25);
                this.cboMaKV01.TabIndex = 127;
                // 
                // btnAllRight
                // 
                this.btnAllRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnAllRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllRight.BackgroundImage")));
                this.btnAllRight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
                this.btnAllRight.Location = new System.Drawing.Point(443, 235);
                this.btnAllRight.Name = "btnAllRight";
                this.btnAllRight.Size = new System.Drawing.Size(51, 32);
                this.btnAllRight.TabIndex = 126;
                this.btnAllRight.Text = "<<";
                this.btnAllRight.UseVisualStyleBackColor = true;
                this.btnAllRight.Visible = false;
                // 
                // btnRight
                // 
                this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRight.BackgroundImage")));
                this.btnRight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
                this.btnRight.Location = new System.Drawing.Point(443, 186);
                this.btnRight.Name = "btnRight";
                this.btnRight.Size = new System.Drawing.Size(51, 32);
                this.btnRight.TabIndex = 125;
                this.btnRight.Text = "<";
                this.btnRight.UseVisualStyleBackColor = true;
                this.btnRight.Visible = false;
                // 
                // btnAllLeft
                // 
                this.btnAllLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnAllLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllLeft.BackgroundImage")));
                this.btnAllLeft.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
                this.btnAllLeft.Location = new System.Drawing.Point(443, 145);
                this.btnAllLeft.Name = "btnAllLeft";
                this.btnAllLeft.Size = new System.Drawing.Size(51, 32);
                this.btnAllLeft.TabIndex = 124;
                this.btnAllLeft.Text = ">>";
                this.btnAllLeft.UseVisualStyleBackColor = true;
                this.btnAllLeft.Click += new System.EventHandler(this.btnAllLeft_Click);
                // 
                // btnLeft
                // 
                this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLeft.BackgroundImage")));
                this.btnLeft.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
                this.btnLeft.Location = new System.Drawing.Point(443, 102);
                this.btnLeft.Name = "btnLeft";
                this.btnLeft.Size = new System.Drawing.Size(51, 32);
                this.btnLeft.TabIndex = 123;
                this.btnLeft.Text = ">";
                this.btnLeft.UseVisualStyleBackColor = true;
                this.btnLeft.Click += new System.EventHandler(this.btlLeft_Click);
                // 
                // gLeft
                // 
                this.gLeft.aaColNotNull = "";
                this.gLeft.AllowEditing = false;
                this.gLeft.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
                this.gLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.gLeft.AutoClipboard = true;
                this.gLeft.BackColor = System.Drawing.Color.White;
                this.gLeft.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
                this.gLeft.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
                this.gLeft.EditorText = "";
                this.gLeft.ExtendLastCol = true;
                this.gLeft.Font = new System.Drawing.Font("Arial", 10F);
                this.gLeft.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
                this.gLeft.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
                this.gLeft.Location = new System.Drawing.Point(7, 61);
                this.gLeft.Name = "gLeft";
                this.gLeft.Rows.DefaultSize = 20;
                this.gLeft.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
                this.gLeft.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
                this.gLeft.ShowCellLabels = true;
                this.gLeft.Size = new System.Drawing.Size(417, 313);
                this.gLeft.TabIndex = 122;
                // 
                // cboMaBan02
                // 
                this.cboMaBan02.aaCodeWidth = 100;
                this.cboMaBan02.aaLabel = "Bàn";
                this.cboMaBan02.aaLabelWidth = 70;
                this.cboMaBan02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.cboMaBan02.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.cboMaBan02.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                this.cboMaBan02.Label = "Bàn";
                this.cboMaBan02.Location = new System.Drawing.Point(3, 29);
                this.cboMaBan02.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
                this.cboMaBan02.Name = "cboMaBan02";
                this.cboMaBan02.Size = new System.Drawing.Size(440, 25);
                this.cboMaBan02.TabIndex = 130;
                this.cboMaBan02.aaItemChanged += new System.EventHandler(this.cboMaBan02_aaItemSelected);
                // 
                // cboMaKV02
                // 
                this.cboMaKV02.aaCodeWidth = 100;
                this.cboMaKV02.aaLabel = "Khu vực";
                this.cboMaKV02.aaLabelWidth = 70;
                this.cboMaKV02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.cboMaKV02.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.cboMaKV02.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                this.cboMaKV02.Label = "Khu vực";
                this.cboMaKV02.Location = new System.Drawing.Point(3, 6);
                this.cboMaKV02.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
                this.cboMaKV02.Name = "cboMaKV02";
                this.cboMaKV02.Size = new System.Drawing.Size(440, 25);
                this.cboMaKV02.TabIndex = 129;
                this.cboMaKV02.aaItemChanged += new System.EventHandler(this.cboMaKV02_aaItemSelected);
                // 
                // gRight
                // 
                this.gRight.aaColNotNull = "";
                this.gRight.AllowEditing = false;
                this.gRight.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
                this.gRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.gRight.AutoClipboard = true;
                this.gRight.BackColor = System.Drawing.Color.White;
                this.gRight.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
                this.gRight.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
                this.gRight.EditorText = "";
                this.gRight.ExtendLastCol = true;
                this.gRight.Font = new System.Drawing.Font("Arial", 10F);
                this.gRight.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
                this.gRight.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
                this.gRight.Location = new System.Drawing.Point(3, 61);
                this.gRight.Name = "gRight";
                this.gRight.Rows.DefaultSize = 20;
                this.gRight.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
                this.gRight.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
                this.gRight.ShowCellLabels = true;
                this.gRight.Size = new System.Drawing.Size(441, 313);
                this.gRight.TabIndex = 123;
                // 
                // S04F_TachBan
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.ClientSize = new System.Drawing.Size(967, 434);
                this.Controls.Add(this.SplitContainer1);
                this.Name = "S04F_TachBan";
                this.Text = "TÁCH BÀN";
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S04F_TachBan_FormClosing);
                this.Load += new System.EventHandler(this.S04F_TachBan_Load);
                this.Controls.SetChildIndex(this.SplitContainer1, 0);
                this.Controls.SetChildIndex(this.btnF4, 0);
                this.Controls.SetChildIndex(this.btnESC, 0);
                this.Controls.SetChildIndex(this.lblLine, 0);
                this.SplitContainer1.Panel1.ResumeLayout(false);
                this.SplitContainer1.Panel2.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
                this.SplitContainer1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.gLeft)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gRight)).EndInit();
                this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer SplitContainer1;
        private System.Windows.Forms.Button btnAllRight;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnAllLeft;
        private System.Windows.Forms.Button btnLeft;
        private PrineVo.AdaGrid gLeft;
        private PrineVo.AdaGrid gRight;
        private PrineVo.AdalineComboBox cboMaKV01;
        private PrineVo.AdalineComboBox cboMaBan02;
        private PrineVo.AdalineComboBox cboMaKV02;
        private PrineVo.AdaTextBox txtMaBan;
    }
}
