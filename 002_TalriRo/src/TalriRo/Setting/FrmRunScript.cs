/*
 * Form for browsing the connected SQL Server database and running ad hoc SQL. On load it fills a
 * table list and a procedure/function list from sys.objects. The buttons then write into the
 * editor either a SELECT over a table's columns or a drop-and-recreate script for a routine. Run
 * either executes the editor text as one query whose result table fills the grid, or splits it
 * into batches and executes them one after another with no result shown. Each database call opens
 * its own DbExecutor and disposes it inside the handler.
 */
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using DbUp.Support;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TalriRo.Setting
{
    public partial class FrmRunScript : AdalineForm
    {
        public FrmRunScript()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table list holds user tables (type 'U') and the routine list holds procedures and
        /// function types, both without system-shipped objects and sorted by name. On any error a
        /// warning is shown and the lists keep their earlier contents.
        /// </summary>
        private void FrmTableEdit_Load(object sender, EventArgs e)
        {

            try
            {
                using (DbExecutor dbExecutor = new DbExecutor())
                {
                    cboTable.DataSource = dbExecutor.ExecQuery_ReturnTable("SELECT Code=name,Name FROM sys.objects WHERE type ='U' \n                        AND is_ms_shipped = 0 ORDER BY name");
                    cboProc.DataSource = dbExecutor.ExecQuery_ReturnTable("SELECT Code=name,Name FROM sys.objects WHERE type IN ('P', N'FN', N'IF', N'TF', N'FS', N'FT' ) \n                        and is_ms_shipped = 0 order by name ");
                }
            }
            catch (Exception ex)
            {
                Msg.Warning("Có lỗi load table " + ex.Message);
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            Run(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// F4 runs the editor text as batches, Escape closes the form, and Ctrl+O replaces the
        /// editor text with the contents of a chosen existing file.
        /// </summary>
        private void FrmRunScript_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                this.btnRun_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnClose_Click(sender, e);
            }
            else if (e.KeyCode == Keys.O && e.Control)
            {
                var f = new OpenFileDialog();
                if (f.ShowDialog() == DialogResult.OK && File.Exists(f.FileName))
                {
                    rtbEditor.Text = File.ReadAllText(f.FileName);
                }
            }
        }

        private void btnEditProc_Click(object sender, EventArgs e)
        {
            // With no routine selected nothing happens, so the editor keeps its current text.
            if(string.IsNullOrEmpty(cboProc.SelectedValue)) return;
            
            rtbEditor.Clear();
            string proc = cboProc.SelectedValue;
            // The generated script starts with a conditional drop followed by a GO separator, so
            // when it is passed to Run the drop becomes its own batch ahead of the definition.
            rtbEditor.AppendText("\n" +
                "IF EXISTS (SELECT * FROM sys.objects WHERE name = '" + proc + "')\n" +
                "BEGIN\n    DROP PROC " + proc + ";\nEND;\n" +
                "GO\n--------------------------\n");
            rtbEditor.AppendText("");
            // Procedures and functions are matched; an object with no stored definition yields
            // only the drop header.
            string s = (string)Db.QueryScalar("select c.definition\n                    from sys.objects p JOIN sys.sql_modules c ON p.object_id = c.object_id\n                        where p.[type] IN ('P', N'FN', N'IF', N'TF')  and p.name ='" + proc.Replace("'", "''") + "'");
            rtbEditor.AppendText(s ?? "");
        }

        private void btn_GetFieldName_Click(object sender, EventArgs e)
        {

            try
            {

                g.Redraw = false;
                using (DbExecutor dbExecutor = new DbExecutor())
                {
                    // An unselected table becomes an empty name, which matches no rows in
                    // INFORMATION_SCHEMA.COLUMNS.
                    string table = cboTable.SelectedValue ?? "";
                    g.DataSource = dbExecutor.ExecQuery_ReturnTable("select COLUMN_NAME,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH,IS_NULLABLE from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + table.Replace("'", "''") + "'");
                }
                g.Redraw = true;
                string strFieldName = "";
                // Starts at 1 to skip the grid's fixed header row. Each name gets a trailing
                // comma, so columns Id and Name build 'Id,Name,' before the last character is
                // removed.
                for (int i = 1; i < g.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(g.Rows[i]["COLUMN_NAME"].ToString()) || !string.IsNullOrWhiteSpace(g.Rows[i]["COLUMN_NAME"].ToString()))
                        strFieldName = strFieldName + g.Rows[i]["COLUMN_NAME"].ToString() + ",";
                }
                // If no column names were collected, strFieldName is empty, Remove throws, and the
                // catch below only logs it.
                strFieldName = strFieldName.Remove(strFieldName.Length - 1, 1);
                rtbEditor.Text = "Select " + strFieldName + "\n from " + cboTable.SelectedValue;
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void BtnRunSelect_Click(object sender, EventArgs e)
        {
            Run(true);
        }
        
        void Run(bool runSelect)
        {
            // Empty editor text returns without touching the grid or the database.
            if (string.IsNullOrEmpty(rtbEditor.Text)) return;
            try
            {
                if (runSelect)
                {
                    // Redraw is switched back on in finally, so a failing query does not leave the
                    // grid frozen.
                    g.Redraw = false;
                    try
                    {
                        using (DbExecutor dbExecutor = new DbExecutor())
                        {
                            g.DataSource = dbExecutor.ExecQuery_ReturnTable(rtbEditor.Text);
                        }
                    }
                    finally
                    {
                        g.Redraw = true;
                    }
                }
                else
                {
                    // DbUp's splitter breaks the script at GO separator lines. The pieces run in
                    // order on one connection. The first failing piece ends the loop, so the rest
                    // are skipped while earlier pieces have already been executed.
                    var upg = new global::DbUp.Support.SqlCommandSplitter();
                    var lines = upg.SplitScriptIntoCommands(rtbEditor.Text);
                    using (DbExecutor db = new DbExecutor())
                    {
                        foreach (var scriptLine in lines)
                        {
                            db.ExecNonQuery(scriptLine);
                        }
                    }
                    // Reached only after every piece has run without an exception.
                    Msg.Info("Thực hiện SQL thành công.", "");
                }
            }
            catch (Exception ex)
            {
                Msg.Warning("Có lỗi khi thực hiện SQL " + ex.Message);
            }
        }
    }
}
