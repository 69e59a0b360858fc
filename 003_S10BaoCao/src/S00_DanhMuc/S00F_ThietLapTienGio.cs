/*
 * Loads three DataTables when the form loads and binds each to one grid: two come from stored
 * procedures called with the form's language, and one comes from a query of S00T_ThietLapNgayLe.
 * The grids edit these tables in place, btnF3 appends rows to dtNgayLe, and btnF4 writes pending
 * changes back with UpdateTable inside Db.ExecTranError. The selected tab decides what is saved
 * and which grid layouts are stored: tab 0 covers g, and any other tab covers g2 and g3 together.
 * LoadData must run before btnF3 or btnF4, since both read the fields it fills.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using MetroFramework.Controls;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace S00_DanhMuc
{
    public class S00F_ThietLapTienGio : AdalineForm
    {
        /// <summary>
        /// Bound to g and saved alone by TienGioNgayThuong_Save. A fetch replaces the whole table,
        /// so g sees the new rows only after LoadData reassigns DataSource.
        /// </summary>
        DataTable dtTienGioNgayThuong;
        DataTable dtTienGioNgayLe;
        /// <summary>
        /// Bound to g3. Rows come from btnF3 and are removed through g3, and the table is saved
        /// together with dtTienGioNgayLe.
        /// </summary>
        DataTable dtNgayLe;

        public S00F_ThietLapTienGio()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores only the layouts of the grids on the selected tab, so a layout change on the
        /// other tab is not stored.
        /// </summary>
        private void S00F_ThietLapTienGio_aaSaveFormatGrids(object sender, EventArgs e)
        {
            if (tabThietLapTienGio.SelectedIndex == 0)
            {
                g.SaveFormatGrid("S00F_ThietLapTienGio.g");

            }
            else
            {
                g2.SaveFormatGrid("S00F_ThietLapTienGio.g2");
                g3.SaveFormatGrid("S00F_ThietLapTienGio.g3");
            }
        }

        private void S00F_ThietLapTienGio_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.aaSet_Control((Control)this, null);
        }

        public void GetDataThietLapTienGioNgayThuong()
        {
            dtTienGioNgayThuong = Db.ProcReturnTable("S00S_GetDataTienGio_NgayThuong", new object[]{
                  "@lang", SqlDbType.NVarChar, this.lg});
        }

        public void TienGioNgayThuong_Save()
        {
            Db.ExecTranError(db =>
            {
                db.UpdateTable("Select * from S00T_ThietLapTienGioNgayThuong", dtTienGioNgayThuong);
            });
        }

        private void GetDataThietLapTienGioNgayLe()
        {
            dtTienGioNgayLe = Db.ProcReturnTable("S00S_GetDataTienGio_NgayLe", new object[]{
                  "@lang", SqlDbType.NVarChar, this.lg});
        }

        private void GetDataNgayLe()
        {
            // Style 112 turns NgayLe into yyyyMMdd text, so sorting that text gives chronological
            // order and ignores the time of day.
            dtNgayLe = Db.QueryReturnTable("Select * from S00T_ThietLapNgayLe order by convert(varchar(8),NgayLe,112) asc");
        }

        private void TienGioNgayLe_Save()
        {
            // Both tables are written through the db handle of one ExecTranError callback.
            Db.ExecTranError(db =>
            {
                db.UpdateTable("Select * from S00T_ThietLapTienGioNgayLe_CuoiTuan", dtTienGioNgayLe);
                db.UpdateTable("Select * from S00T_ThietLapNgayLe", dtNgayLe);
            });
        }

        void LoadData()
        {
            // Replaces the designer's 1900-01-01 value with the current date each time the data
            // loads.
            dtpNgayLe.Value = DateTime.Now;

            GetDataThietLapTienGioNgayThuong();
            // Redraw stays off while binding and formatting so the grid is not repainted after
            // every column change.
            g.Redraw = false;
            g.DataSource = dtTienGioNgayThuong;
            this.formatgridNgayThuong();
            g.Redraw = true;

            GetDataThietLapTienGioNgayLe();
            g2.Redraw = false;
            g2.DataSource = dtTienGioNgayLe;
            this.formatgridNgayLe();
            g2.Redraw = true;

            GetDataNgayLe();
            g3.Redraw = false;
            g3.DataSource = dtNgayLe;
            this.formatgridListNgayLe();
            g3.Redraw = true;
        }

        void formatgridNgayThuong()
        {
            try
            {
                // Editing is switched off while SetFormatGrid applies the stored layout, then
                // switched on again so the per-column flags below take effect.
                g.AllowEditing = false;
                this.g.Options.MergeAllCell = true;
                g.SetFormatGrid("S00F_ThietLapTienGio.g", 0);

                this.g.AllowEditing = true;
                int num = this.g.Cols.Fixed;
                int num2 = checked(this.g.Cols.Count - 1);
                // Starts at Cols.Fixed to skip header columns. Both names are lowercased, so
                // "makv" and "MaKV" both become read-only and every other column stays editable.
                for (int i = num; i <= num2; i = checked(i + 1))
                {
                    if (Operators.CompareString(this.g.Cols[i].Name.ToLower(), "MaKV".ToLower(), false) == 0 | Operators.CompareString(this.g.Cols[i].Name.ToLower(), "TenKV".ToLower(), false) == 0)
                    {
                        this.g.Cols[i].AllowEditing = false;
                    }
                    else
                    {
                        this.g.Cols[i].AllowEditing = true;
                    }
                }

            }
            catch (Exception e)
            {
                // The error is only logged, so the grid stays usable with whatever formatting was
                // applied before the failure.
                Msg.LogError(e);
            }
        }

        void formatgridNgayLe()
        {
            try
            {
                g2.AllowEditing = false;

                g2.SetFormatGrid("S00F_ThietLapTienGio.g2", 0);

                this.g2.AllowEditing = true;
                int num = this.g2.Cols.Fixed;
                int num2 = checked(this.g2.Cols.Count - 1);
                for (int i = num; i <= num2; i = checked(i + 1))
                {
                    if (Operators.CompareString(this.g2.Cols[i].Name.ToLower(), "MaKV".ToLower(), false) == 0 | Operators.CompareString(this.g2.Cols[i].Name.ToLower(), "TenKV".ToLower(), false) == 0)
                    {
                        this.g2.Cols[i].AllowEditing = false;
                    }
                    else
                    {
                        this.g2.Cols[i].AllowEditing = true;
                    }
                }

            }
            catch (Exception e)
            {
                Msg.LogError(e);
            }
        }

        void formatgridListNgayLe()
        {
            try
            {
                g3.AllowEditing = false;
                // Rows can be deleted, but the loop leaves only GhiChu editable, so dates enter g3
                // only through btnF3 and its duplicate check.
                g3.AllowDelete = true;
                g3.SetFormatGrid("S00F_ThietLapTienGio.g3", 0);

                this.g3.AllowEditing = true;
                int num = this.g3.Cols.Fixed;
                int num2 = checked(this.g3.Cols.Count - 1);
                for (int i = num; i <= num2; i = checked(i + 1))
                {
                    if (Operators.CompareString(this.g3.Cols[i].Name.ToLower(), "GhiChu".ToLower(), false) == 0)
                    {
                        this.g3.Cols[i].AllowEditing = true;
                    }
                    else
                    {
                        this.g3.Cols[i].AllowEditing = false;
                    }
                }

            }
            catch (Exception e)
            {
                Msg.LogError(e);
            }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty picker gives a warning and adds nothing.
                if (dtpNgayLe.IsEmpty)
                {
                    Msg.Warning("Bạn chưa chọn ngày lễ.");
                    return;
                }

                foreach (DataRow dr in dtNgayLe.Rows)
                {
                    // Deleted and detached rows are skipped so a removed date can be added again.
                    // Dates are compared as yyyyMMdd text, so two values on the same day match
                    // even if their times differ.
                    if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached && Operators.CompareString(dtpNgayLe.Value.ToString("yyyyMMdd"), Strings.Format(dr["NgayLe"], "yyyyMMdd"), false) == 0)
                    {
                        Msg.Warning("Ngày lễ chọn đã tồn tại.");
                        return;
                    }
                }

                DataRow dr1 = dtNgayLe.NewRow();
                dr1["NgayLe"] = dtpNgayLe.Value;
                // The row only joins the in-memory table and reaches the database when F4 is
                // pressed on the second tab.
                dtNgayLe.Rows.Add(dr1);

            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            // Only the tables of the selected tab are saved, and unsaved edits on the other tab
            // stay pending in their DataTables.
            if (tabThietLapTienGio.SelectedIndex == 0)
            {
                this.TienGioNgayThuong_Save();
            }
            else
            {
                this.TienGioNgayLe_Save();
            }

            // The confirmation is shown as soon as the save method returns, whichever tab was
            // saved.
            Msg.SaveOk();
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_ThietLapTienGio));
            this.tabThietLapTienGio = new System.Windows.Forms.TabControl();
            this.TabNgayThuong = new System.Windows.Forms.TabPage();
            this.Label2 = new System.Windows.Forms.Label();
            this.g = new PrineVo.AdaGrid();
            this.TabNgayLe = new System.Windows.Forms.TabPage();
            this.dtpNgayLe = new PrineVo.AdaDateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.g3 = new PrineVo.AdaGrid();
            this.g2 = new PrineVo.AdaGrid();
            this.btnF3 = new MetroFramework.Controls.MetroLink();
            this.tabThietLapTienGio.SuspendLayout();
            this.TabNgayThuong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.TabNgayLe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(811, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(881, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(960, 1);
            // 
            // tabThietLapTienGio
            // 
            this.tabThietLapTienGio.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tabThietLapTienGio.Controls.Add(this.TabNgayThuong);
            this.tabThietLapTienGio.Controls.Add(this.TabNgayLe);
            this.tabThietLapTienGio.Location = new System.Drawing.Point(6, 52);
            this.tabThietLapTienGio.Name = "tabThietLapTienGio";
            this.tabThietLapTienGio.SelectedIndex = 0;
            this.tabThietLapTienGio.Size = new System.Drawing.Size(949, 467);
            this.tabThietLapTienGio.TabIndex = 69;
            // 
            // TabNgayThuong
            // 
            this.TabNgayThuong.Controls.Add(this.Label2);
            this.TabNgayThuong.Controls.Add(this.g);
            this.TabNgayThuong.Location = new System.Drawing.Point(4, 22);
            this.TabNgayThuong.Name = "TabNgayThuong";
            this.TabNgayThuong.Size = new System.Drawing.Size(941, 441);
            this.TabNgayThuong.TabIndex = 0;
            this.TabNgayThuong.Text = "Thiết lập tiền giờ";
            this.TabNgayThuong.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label2.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.Label2.Location = new System.Drawing.Point(9, 7);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(311, 16);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "Danh sách các ngày trong tuần từ thứ 02 đến thứ 06";
            // 
            // g
            // 
            this.g.aaColNotNull = "";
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
            this.g.Location = new System.Drawing.Point(6, 27);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(928, 408);
            this.g.TabIndex = 4;
            // 
            // TabNgayLe
            // 
            this.TabNgayLe.Controls.Add(this.btnF3);
            this.TabNgayLe.Controls.Add(this.dtpNgayLe);
            this.TabNgayLe.Controls.Add(this.Label1);
            this.TabNgayLe.Controls.Add(this.g3);
            this.TabNgayLe.Controls.Add(this.g2);
            this.TabNgayLe.Location = new System.Drawing.Point(4, 22);
            this.TabNgayLe.Name = "TabNgayLe";
            this.TabNgayLe.Size = new System.Drawing.Size(941, 441);
            this.TabNgayLe.TabIndex = 1;
            this.TabNgayLe.Text = "Thiết lập tiền giờ ngày lễ-cuối tuần";
            this.TabNgayLe.UseVisualStyleBackColor = true;
            // 
            // dtpNgayLe
            // 
            this.dtpNgayLe.aaErrorMessage = "Required input";
            this.dtpNgayLe.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayLe.aaLabel = "Chọn ngày lễ";
            this.dtpNgayLe.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 5, 10, 0, 0, 0, 0), new System.DateTime(2012, 5, 10, 0, 0, 0, 0));
            this.dtpNgayLe.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLe.aaVisibleText = true;
            this.dtpNgayLe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dtpNgayLe.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayLe.BackColor = System.Drawing.Color.White;
            this.dtpNgayLe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayLe.Label = "Chọn ngày lễ";
            this.dtpNgayLe.Location = new System.Drawing.Point(608, 216);
            this.dtpNgayLe.Name = "dtpNgayLe";
            this.dtpNgayLe.Size = new System.Drawing.Size(214, 24);
            this.dtpNgayLe.TabIndex = 11;
            this.dtpNgayLe.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label1.Location = new System.Drawing.Point(9, 221);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(130, 17);
            this.Label1.TabIndex = 7;
            this.Label1.Text = "Danh sách ngày lễ";
            // 
            // g3
            // 
            this.g3.aaColNotNull = "";
            this.g3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.g3.AutoClipboard = true;
            this.g3.BackColor = System.Drawing.Color.White;
            this.g3.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g3.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.g3.EditorText = "";
            this.g3.ExtendLastCol = true;
            this.g3.Font = new System.Drawing.Font("Arial", 10F);
            this.g3.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g3.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g3.Location = new System.Drawing.Point(6, 243);
            this.g3.Name = "g3";
            this.g3.Rows.DefaultSize = 20;
            this.g3.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.g3.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.g3.ShowCellLabels = true;
            this.g3.Size = new System.Drawing.Size(924, 220);
            this.g3.TabIndex = 6;
            // 
            // g2
            // 
            this.g2.aaColNotNull = "";
            this.g2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.g2.AutoClipboard = true;
            this.g2.BackColor = System.Drawing.Color.White;
            this.g2.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g2.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.g2.EditorText = "";
            this.g2.ExtendLastCol = true;
            this.g2.Font = new System.Drawing.Font("Arial", 10F);
            this.g2.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g2.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g2.Location = new System.Drawing.Point(6, 6);
            this.g2.Name = "g2";
            this.g2.Rows.DefaultSize = 20;
            this.g2.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.g2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g2.ShowCellLabels = true;
            this.g2.Size = new System.Drawing.Size(928, 205);
            this.g2.TabIndex = 5;
            // 
            // btnF3
            // 
            this.btnF3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnF3.Image = global::Bill_Modules.Properties.Resources.btnF3;
            this.btnF3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF3.ImageSize = 24;
            this.btnF3.Location = new System.Drawing.Point(829, 213);
            this.btnF3.Name = "btnF3";
            this.btnF3.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF3_NoFocus;
            this.btnF3.Size = new System.Drawing.Size(76, 25);
            this.btnF3.TabIndex = 116;
            this.btnF3.Text = "Thêm";
            this.btnF3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF3.UseSelectable = true;
            this.btnF3.UseStyleColors = true;
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // S00F_ThietLapTienGio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(958, 524);
            this.Controls.Add(this.tabThietLapTienGio);
            this.Name = "S00F_ThietLapTienGio";
            this.Text = "THIẾT LẬP TIỀN GIỜ";
            this.aaSaveFormatGrids += new System.EventHandler(this.S00F_ThietLapTienGio_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S00F_ThietLapTienGio_Load);
            this.Controls.SetChildIndex(this.tabThietLapTienGio, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.tabThietLapTienGio.ResumeLayout(false);
            this.TabNgayThuong.ResumeLayout(false);
            this.TabNgayThuong.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.TabNgayLe.ResumeLayout(false);
            this.TabNgayLe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.ResumeLayout(false);

        }
        private TabControl tabThietLapTienGio;

        private TabPage TabNgayThuong;

        private TabPage TabNgayLe;

        private AdaGrid g;

        private AdaGrid g2;

        private AdaGrid g3;

        private Label Label1;

        private AdaDateTimePicker dtpNgayLe;

        private Label Label2;

        private IContainer components;
        private MetroLink btnF3;
    }
}
