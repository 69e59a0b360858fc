/*
 * A window for managing the database server: it finds servers, tests a login, lists databases,
 * runs attach, detach, backup, restore and drop, and saves the connection. Every button click goes
 * through Run, which shows a wait cursor and writes any exception to the log box rather than
 * letting it escape. Each action reads the fields at the moment of the click through
 * CurrentConfig. Manager() then builds a new DbManager from that snapshot and passes Log as its
 * callback. The list box supplies one database for the config and the selected set for backup and
 * drop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ToolDatabase
{
    /// <summary>
    /// The database manager tab: server and login, connection test, the server's databases and the
    /// DbManager actions on them, each reporting into the log box.
    /// </summary>
    public class FrmDbManager : Form
    {
        /// <summary>
        /// Its text is the server name passed to discovery, to database listing and to the config;
        /// LoadServers fills its items.
        /// </summary>
        private readonly ComboBox cboServer = new ComboBox();
        private readonly TextBox txtUser = new TextBox();
        private readonly TextBox txtPwd = new TextBox();
        private readonly TextBox txtFile = new TextBox();
        private readonly CheckBox chkIntegrated = new CheckBox();
        /// <summary>
        /// In multi-select mode, SelectedItem (the first selected) becomes the config's Database,
        /// while SelectedItems feed Backup and drop.
        /// </summary>
        private readonly ListBox lstDatabases = new ListBox();
        private readonly TextBox txtLog = new TextBox();

        public FrmDbManager()
        {
            Text = "Quản lý CSDL";
            Size = new Size(1000, 640);
            // Four columns hold two label/field pairs per row, with the Windows Authentication box
            // alone on the third row.
            var top = new TableLayoutPanel { Dock = DockStyle.Top, Height = 120, ColumnCount = 4 };
            cboServer.Width = 260;
            txtPwd.UseSystemPasswordChar = true;
            txtFile.Width = 260;
            chkIntegrated.Text = "Windows Authentication";
            chkIntegrated.AutoSize = true;
            top.Controls.Add(new Label { Text = "Server", AutoSize = true }, 0, 0);
            top.Controls.Add(cboServer, 1, 0);
            top.Controls.Add(new Label { Text = "Tài khoản", AutoSize = true }, 2, 0);
            top.Controls.Add(txtUser, 3, 0);
            top.Controls.Add(new Label { Text = "File .mdf", AutoSize = true }, 0, 1);
            top.Controls.Add(txtFile, 1, 1);
            top.Controls.Add(new Label { Text = "Mật khẩu", AutoSize = true }, 2, 1);
            top.Controls.Add(txtPwd, 3, 1);
            top.Controls.Add(chkIntegrated, 1, 2);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            AddButton(buttons, "Tìm server", (s, e) => LoadServers());
            AddButton(buttons, "Kiểm tra kết nối", (s, e) => TestConnection());
            AddButton(buttons, "Danh sách CSDL", (s, e) => LoadDatabases());
            AddButton(buttons, "Attach", (s, e) => Manager().Attach(Config.AttachFolder));
            AddButton(buttons, "Detach", (s, e) => Manager().Detach(Config.DetachFolder));
            AddButton(buttons, "Backup", (s, e) => Manager().Backup(Config.BackupFolder, SelectedDatabases()));
            AddButton(buttons, "Restore", (s, e) => Manager().Restore(Config.AttachFolder, Config.RestoreFolder));
            AddButton(buttons, "Xóa CSDL", (s, e) => DropSelected());
            AddButton(buttons, "Lưu kết nối", (s, e) => SaveSetting());

            lstDatabases.Dock = DockStyle.Left;
            lstDatabases.Width = 260;
            lstDatabases.SelectionMode = SelectionMode.MultiExtended;
            txtLog.Dock = DockStyle.Fill;
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Both;

            // Docking is laid out from the last-added control backwards: top first, then buttons
            // under it, then the list on the left, and the log fills what is left.
            Controls.Add(txtLog);
            Controls.Add(lstDatabases);
            Controls.Add(buttons);
            Controls.Add(top);

            // The fields start from the stored connection string, so saving without edits writes
            // back the same server, login and file.
            var con = TalriRoData.DbConfig.ConnectionBuilder();
            cboServer.Text = con.DataSource;
            txtUser.Text = con.UserID;
            txtPwd.Text = con.Password;
            txtFile.Text = con.AttachDBFilename;
            chkIntegrated.Checked = con.IntegratedSecurity;
        }

        private void AddButton(Control parent, string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            // The button caption doubles as the action name, so a failure is logged as, for
            // example, "Backup: <message>".
            button.Click += (s, e) => Run(text, () => click(s, e));
            parent.Controls.Add(button);
        }

        /// <summary>
        /// Every action reports its failure in the log instead of closing the window.
        /// </summary>
        private void Run(string action, Action work)
        {
            // The finally block restores the cursor even when work throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                work();
            }
            catch (Exception ex)
            {
                // Only the message is logged and the exception ends here, so the window stays
                // open.
                Log(action + ": " + ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void Log(string message)
        {
            // Each entry looks like "14:05:09  message" and is appended at the end of the box.
            txtLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + "  " + message + Environment.NewLine);
        }

        private ConnectConfig CurrentConfig()
        {
            // Database is null when nothing is selected in the list, including before the list has
            // been loaded.
            return new ConnectConfig
            {
                Server = cboServer.Text,
                User = txtUser.Text,
                Pwd = txtPwd.Text,
                FileName = txtFile.Text,
                Integrated = chkIntegrated.Checked,
                Database = lstDatabases.SelectedItem as string
            };
        }

        private DbManager Manager()
        {
            // A new manager is built for each action, so field edits apply from the next click
            // with no refresh step.
            return new DbManager(CurrentConfig(), Log);
        }

        private void LoadServers()
        {
            var result = DbManager.RetrieveServers(cboServer.Text);
            cboServer.Items.Clear();
            foreach (var server in result.Servers) cboServer.Items.Add(server);
            Log("Tìm thấy " + result.Servers.Count + " server.");
            // The message that discovery could not start is logged only when it is non-empty,
            // after the server count.
            if (!string.IsNullOrEmpty(result.MessageCannotStart)) Log(result.MessageCannotStart);
        }

        private void TestConnection()
        {
            // The success line is reached only if this call returns; when it throws, Run logs the
            // failure instead.
            DbManager.IsConnectionOk(CurrentConfig());
            Log("Kết nối thành công tới " + cboServer.Text + ".");
        }

        private void LoadDatabases()
        {
            lstDatabases.Items.Clear();
            // The listing uses only the server name, not the login fields or the checkbox.
            foreach (var db in DbManager.RetrieveDatabases(cboServer.Text)) lstDatabases.Items.Add(db);
            Log("Có " + lstDatabases.Items.Count + " CSDL trên " + cboServer.Text + ".");
        }

        private List<string> SelectedDatabases()
        {
            var result = new List<string>();
            // The cast requires every item to be a string, as the items added by LoadDatabases
            // are.
            foreach (var item in lstDatabases.SelectedItems) result.Add((string)item);
            return result;
        }

        private void DropSelected()
        {
            // Each selected database gets its own Yes/No prompt, and No skips only that one; if
            // Drop throws, the loop ends there and Run logs it.
            foreach (var db in SelectedDatabases())
            {
                if (MessageBox.Show("Xóa CSDL " + db + "?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes) Manager().Drop(db);
            }
        }

        private void SaveSetting()
        {
            var config = CurrentConfig();
            // No database picked in the list: the saved connection keeps its current one.
            if (string.IsNullOrEmpty(config.Database)) config.Database = TalriRoData.DbConfig.ConnectionBuilder().InitialCatalog;
            // The connection string is written first, then the database name for the file, then
            // the pipe setting for the server.
            DbManager.WriteSetting(config.ServerConnectString());
            // This is skipped only when neither the list nor the stored connection names a
            // database.
            if (!string.IsNullOrEmpty(config.Database)) DbManager.UpdateDbName(config.FileName, config.Database);
            DbManager.UpdateLocalPipe(config.Server);
            // The connection is rebuilt after the writes rather than taken from config.
            Log("Đã lưu kết nối: " + TalriRoData.DbConfig.ConnectionBuilder().ConnectionString);
        }
    }
}
