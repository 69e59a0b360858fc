using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrineVo;

namespace S00_DanhMuc
{

    public partial class S00F_NhomKH : AdalineForm
    {
        #region PARTIAL_CLASS
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region CONTROL
        private AdaGrid g;
        private Label Label1;
        private MetroFramework.Controls.MetroLink btnF5;
        #endregion

        #region INITIALIZE COMPONENT

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_NhomKH));
            g = new PrineVo.AdaGrid();
            Label1 = new Label();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(546, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(616, 7);
            //
            //lblLine
            //
            this.lblLine.Size = new System.Drawing.Size(695, 1);
            //
            // g
            //
            g.aaColNotNull = "MaNhom";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 85);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn | C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(687, 387);
            this.g.TabIndex = 43;
            //
            // Label1
            //
            this.Label1.BackColor = Color.White;
            this.Label1.Font = new System.Drawing.Font("Segoe UI", 13F, FontStyle.Bold);
            this.Label1.ForeColor = Color.FromArgb(255, 128, 0);
            this.Label1.Location = new System.Drawing.Point(0, 50);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(575, 33);
            this.Label1.TabIndex = 95;
            this.Label1.Tag = "s";
            this.Label1.Text = "Nhập thông tin nhóm khách hàng vào lưới";
            // 
            // btnF5
            // 
            this.btnF5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnF5.Image = Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(476, 7);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(64, 35);
            this.btnF5.TabIndex = 115;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);   
            // 
            // S00F_NhomKH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(693, 476);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.g);
            this.MaximizeBox = false;
            this.Name = "S00F_NhomKH";
            this.Text = "NHÓM KHÁCH HÀNG";
            this.FormClosing += new FormClosingEventHandler(S00F_NhomKH_FormClosing);
            this.Load += new EventHandler(S00F_NhomKH_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
