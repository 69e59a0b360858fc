/*
 * Edits the price-list link table. Its rows come from stored procedure S00S_GetItemDataLienKet for
 * the current language and are written back to S00T_LienKetBG in a transaction on F4. Price lists
 * are picked by name through the hidden cboBangGia, which StartEdit installs as the TenBG editor
 * and AfterEdit turns into the matching MaBG code. Closing asks for confirmation whenever dtInfo
 * holds any change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;


namespace S00_DanhMuc
{
    public partial class S00F_LienKetBG : AdalineForm
    {
        DataTable dtInfo;
        public S00F_LienKetBG()
        {
            InitializeComponent();
            g.Options.GridName = this.Name + ".g";

        }

        private void S00F_LienKetBG_Load(object sender, EventArgs e)
        {
            LoadData(0);
            UISetting.SetControl(this);
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty rows are dropped before saving, and no further checks are made.
                g.aaDeleteRowNull();

                SaveData();
                Msg.SaveOk();
            }
            catch (Exception ex) { Msg.SaveError(ex); }
        }

        #region Get-Save-Load Data
        void GetData()
        {
            dtInfo = Db.ProcReturnTable("S00S_GetItemDataLienKet","@lang",SqlDbType.NVarChar, lg);
        }
        void SaveData()
        {
            Db.ExecTranError(db=>
                {
                    db.UpdateTable("SELECT * FROM S00T_LienKetBG", dtInfo);
                });
        }
        void FormatGrid()
        {
            g.Options.MergeAllCell = true;
            g.SetFormatGrid("S00F_LienKetBG.g");
            // This is set after SetFormatGrid, so TenBG stays editable whatever that format sets.
            g.Cols["TenBG"].AllowEditing = true;
        }
        void LoadData(int Type)
        {
            // Type 0 reloads and rebinds the grid, and any other value only refreshes the
            // price-list choices.
            if (Type == 0)
            {
                this.GetData();

                g.Redraw = false;
                g.DataSource = dtInfo;
                this.FormatGrid();
                g.Redraw = true;

            }
            // Codes become the combo values and names the shown text, matching MaBG and TenBG in
            // the grid.
            cboBangGia.DataSource = BillDanhMuc.GetCodeName_BangGia();
            cboBangGia.DisplayMember = "Name";
            cboBangGia.ValueMember = "Code";
            
        }
        #endregion

        private void S00F_LienKetBG_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dtInfo.GetChanges(DataRowState.Unchanged) != null && dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == dtInfo.Rows.Count)
                return;
            if (Msg.QuestionClose() == DialogResult.No)
                e.Cancel = true;
        }

        private void g_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            string a = g.Cols[e.Col].Name;
            if (a.Is("TenBG"))
            {
                // A DataRowView here means the combo holds no code-typed value, so MaBG keeps its
                // old value instead of receiving a row object.
                if (cboBangGia.SelectedValue != null && !(cboBangGia.SelectedValue is DataRowView))
                {
                    g[e.Row, "MaBG"] = cboBangGia.SelectedValue;
                }
            }

        }

        private void g_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            string a = g.Cols[e.Col].Name;
            if (a.Is("TenBG"))
            {
                // Preselecting the row's current code makes the dropdown open on the price list
                // already linked.
                cboBangGia.SelectedValue = CoreCols.GetString("MaBG", g);
                g.Editor = cboBangGia;
            }
        }

        private void g_Click(object sender, EventArgs e)
        {

        }
    }
}
