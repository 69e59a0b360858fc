/*
 * Exercises the database tool screens and helpers against a live database and the shared settings
 * file. The runner test drives private controls and handlers through ScreenDriver, the connection
 * test saves through the manager form's private SaveSetting and restores the file afterwards, and
 * the last test checks DbManager and ConnectConfig directly.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Data;
using System.Linq;
using PrineVo;
using TalriRo.Setting;
using ToolDatabase;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, which matters because the settings file
    /// is rewritten here.
    /// </summary>
    [Collection("Setting.xml")]
    public class ToolDatabaseTests
    {
        [Fact]
        public void Runner_lists_tables_runs_a_two_batch_script_and_a_select()
        {
            // Dropping first lets the create batch succeed even if an earlier run left the table
            // behind.
            Db.QueryNonQuery("drop table if exists T_RunScript");
            try
            {
                using (new MsgAnswer())
                using (var frm = new FrmRunScript())
                {
                    frm.Show();
                    var tables = (DataTable)ScreenDriver.Field<AdalineComboBox>(frm, "cboTable").DataSource;
                    Assert.Contains(tables.Rows.Cast<DataRow>(), r => string.Equals((string)r["Code"], "S00T_HangHoa", System.StringComparison.OrdinalIgnoreCase));

                    var editor = ScreenDriver.Field<System.Windows.Forms.RichTextBox>(frm, "rtbEditor");
                    // The GO lines split this into two batches, and the create must run before the
                    // insert can target the table.
                    editor.Text = "create table T_RunScript (Ma nvarchar(10))\nGO\ninsert into T_RunScript (Ma) values (N'A1')\nGO\n";
                    ScreenDriver.Click(frm, "btnRun_Click");
                    editor.Text = "select top 1 Ma from T_RunScript";
                    ScreenDriver.Click(frm, "BtnRunSelect_Click");
                    var g = ScreenDriver.Field<AdaGrid>(frm, "g");
                    Assert.Equal("A1", g[1, "Ma"]);
                }
            }
            finally
            {
                Db.QueryNonQuery("drop table if exists T_RunScript");
            }
        }

        [Fact]
        public void Saved_connection_keeps_its_database_when_none_is_picked()
        {
            var file = XmlHelper.SettingFile;
            // Null records that no file existed, so the finally block deletes it instead of
            // restoring text.
            var saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                DbManager.WriteSetting("Data Source=127.0.0.1,3310;Initial Catalog=EvnoNor;User ID=sa;Password=sa");
                using (new MsgAnswer())
                using (var frm = new FrmDbManager())
                {
                    frm.Show();
                    // SaveSetting is non-public, so it is reached by reflection. No database is
                    // picked on the form, and the catalog written above must survive.
                    frm.GetType().GetMethod("SaveSetting", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
                }
                Assert.Equal("EvnoNor", TalriRoData.DbConfig.ConnectionBuilder().InitialCatalog);
            }
            finally
            {
                if (saved == null) File.Delete(file);
                else File.WriteAllText(file, saved);
            }
        }

        [Fact]
        public void Remote_server_and_connection_strings_follow_the_login()
        {
            var local = new List<string> { @".\SQLEXPRESS" };
            // A local-style name that is absent from the list still counts as not remote.
            Assert.False(DbManager.IsRemote(local, @".\OTHER"));
            Assert.False(DbManager.IsRemote(local, @".\SQLEXPRESS"));
            Assert.True(DbManager.IsRemote(local, "remote-host"));

            var login = new ConnectConfig { Server = "srv", User = "sa", Pwd = "pw", Database = "Shop" };
            Assert.Equal("Data Source=srv;Initial Catalog=Shop;Persist Security Info=True;User Id=sa;Password=pw;", login.DatabaseConnectString());
            var windows = new ConnectConfig { Server = "srv", FileName = "missing.mdf" };
            // Without a user, the server string uses Windows authentication, and the missing
            // FileName adds nothing to it.
            Assert.Equal("Data Source=srv;Integrated Security=True;", windows.ServerConnectString());
        }
    }
}
