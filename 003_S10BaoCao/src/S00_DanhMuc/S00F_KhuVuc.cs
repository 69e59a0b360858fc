/*
 * Edits the area list held in S00T_KhuVuc. Loading reads the rows ordered by STTu into dtInfo,
 * binds them to grid g and fills the hidden printer combo, which StartEdit installs as the editor
 * for the MayIn column. New grid rows get a running STTu and SuDung 1. F5 removes the selected row
 * after confirmation, and F4 checks every live MaKV before writing all of dtInfo back in one
 * transaction. Closing asks for confirmation whenever dtInfo holds any change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using System.Drawing.Printing;

namespace S00_DanhMuc
{
    public partial class S00F_KhuVuc : AdalineForm
    {
        /// <summary>
        /// Shared by load, validation, save and the close check; as the grid's data source it
        /// receives the grid's edits.
        /// </summary>
        DataTable dtInfo;
        public S00F_KhuVuc()
        {
            InitializeComponent();
            // Set after InitializeComponent, which assigns Name, giving "S00F_KhuVuc.g".
            g.Options.GridName = this.Name+".g";
        }

        private void S00F_KhuVuc_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // The key acts only while the delete button is enabled and visible, so it follows the
            // same rules as the button.
            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible)
            {
                btnF5.PerformClick();
            }
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                g.aaDeleteRowNull();
                string str = "";
                foreach (DataRow rowOra in dtInfo.Rows)
                {
                    // Deleted and detached rows are skipped because reading a deleted row's
                    // current value throws. The first failing code stops the save, and str
                    // supplies the rule's message.
                    if (!(rowOra.RowState == DataRowState.Deleted || rowOra.RowState == DataRowState.Detached))
                    {
                        if (!DataUtil.KiemTraQuyTacNhapMaChuongTrinh(rowOra["MaKV"].ToString(),ref str))
                        {
                            Msg.Warning("Mã khu vực " + str);
                            return;
                        }
                    }
                }
                SaveData();
                Msg.SaveOk();
            }
            catch (Exception ex) { Msg.SaveError(ex); }
        }
        private void btnF5_Click(object sender, EventArgs e)
        {
            // Row 0 is the header and -1 means no selection. The removal reaches the database only
            // when F4 saves.
            if (g.Row > 0)
            {
                try
                {
                    if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaKV"] + " ?") == DialogResult.Yes)
                    {
                        g.Rows.Remove(g.Row);
                    }
                }
                catch
                {
                }
            }
        }
        #region Get-Save-Load Data
        private void GetData()
        {
            dtInfo = Db.QueryReturnTable("select * from dbo.S00T_KhuVuc order by STTu");
        }
        private void SaveData()
        {
            Db.ExecTran(db =>
            {
                db.UpdateTable("SELECT * FROM S00T_KhuVuc",dtInfo);
            });
        }
        void LayThongTinMayIn()
        {
            // The printer list is read at load time (installed printers, or the preview printer when
            // none is installed), so printers installed later appear only after reopening the form.
            System.Collections.ArrayList strInstallPrinter = AdalineSetting.LayDSMayIn();
            int dem = 0;
            while (dem <= strInstallPrinter.Count - 1)
            {
                cboPrinter.Items.Add(strInstallPrinter[dem]);
                dem++;
            }
        }
        void LoadData()
        {
            this.GetData();

            g.Redraw = false;
            g.DataSource = dtInfo;
            g.SetFormatGrid("S00F_KhuVuc.g");
            g.Redraw = true;

            LayThongTinMayIn();
        }
        #endregion

        private void S00F_KhuVuc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing has changed when every row is still Unchanged, and added or deleted rows
            // break the count match. An empty table makes GetChanges return null, so the prompt
            // still shows.
            if (dtInfo.GetChanges(DataRowState.Unchanged) != null && dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == dtInfo.Rows.Count)
                return;
            if (Msg.QuestionClose() == DialogResult.No)
                e.Cancel = true;
        }

        private void g_AfterAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {

            try
            {
                // Row 1 is the first data row and starts at 1, and later rows add 1 to the row
                // above, so 3 above gives 4. Any exception is swallowed, leaving the new row
                // without these defaults.
                if (e.Row > 1) g[e.Row, "STTu"] = Microsoft.VisualBasic.CompilerServices.Operators.AddObject(g[e.Row - 1, "STTu"], 1);
                else g[e.Row, "STTu"] = 1;
                g[e.Row, "SuDung"] = 1;
            }
            catch (Exception)
            {
            }
        }

        private void g_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (g.Row < 1) return;
            // The match ignores case, and other columns keep the grid's default editor.
            if (g.Cols[g.Col].Name.ToLower() == "MayIn".ToLower())
            {
                g.Editor = cboPrinter;
            }

        }
    }
}
