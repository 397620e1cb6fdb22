/*
 * Runs the main window's start-up and shut-down around one shared Options object. On load it reads
 * settings.ini for the last profile and the recent list, copies that profile into options by
 * reflection, creates the user folders and log, and connects the database. It then restores the
 * layout, and either opens the database settings or logs a user in and fills the pages. On closing
 * it writes the layout back into options.general, saves the profile, then saves settings.ini.
 * Switching profiles saves the current one first, then loads, reconnects and logs in again.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SqlDatabase;
using Utilities;

namespace AuctionManager {
    /// <summary>
    /// The main window. Module1.Main runs it with the command line arguments. It loads the program's
    /// settings and the profile, connects the database, sets the user and hosts the pages.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Created once in the constructor; load_profile sets members inside its existing group
        /// objects, and the dialogs are handed this same instance.
        /// </summary>
        public Options options;
        /// <summary>
        /// Each connect_database call replaces this with a new Database, even when the connection
        /// fails.
        /// </summary>
        public Database data;
        /// <summary>
        /// Stays null until Form1_Load creates it, which happens after the settings and profile
        /// have been read.
        /// </summary>
        public Logging log;
        private string[] args;
        private RecentFiles recent_files;
        private CollapsiblePanel left_panel;
        private QuickInfo quick_info;

        public Form1(string[] args) {
            this.args = args;
            options = new Options();
            InitializeComponent();
            // The recent list is shown under this menu item, and clicking an entry runs
            // open_profile.
            recent_files = new RecentFiles(recentProfilesToolStripMenuItem);
            recent_files.File_Clicked = new RecentFiles.ClickedEventHandler(recent_files_File_Clicked);
            left_panel = new CollapsiblePanel(SplitContainer_Main, 200, 10);
            left_panel.on_opened = new EventHandler(left_panel_on_opened);
            left_panel.on_closed = new EventHandler(left_panel_on_closed);
            // Registered in the constructor, so exceptions thrown during Form1_Load also reach
            // log_crash.
            Application.ThreadException += (sender, e) => log_crash(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => log_crash(e.ExceptionObject);
        }

        /// <summary>
        /// The program's own settings file: the last profile and the recent profiles.
        /// </summary>
        private string settings_file {
            // Kept under application_path, apart from any profile, so it can be read before a
            // profile is known.
            get { return options.files.application_path + "\\settings.ini"; }
        }

        private void Form1_Load(object sender, EventArgs e) {
            SplashStruct splash = new SplashStruct();
            splash.start();
            try {
                splash.status("Loading settings...", 10);
                // Settings come first because they give profile_file, and the profile comes next
                // because its files group can change user_path before the folders and log are
                // made.
                load_settings();
                // An empty profile_file means there is no last profile, so the defaults from new
                // Options stay.
                if (options.general.profile_file.Length != 0) {
                    load_profile(options.general.profile_file);
                }
                Directory.CreateDirectory(options.files.user_path);
                Directory.CreateDirectory(options.files.user_path + "\\temp");
                log = new Logging(options.files.user_path);
                log.Activity("Program started");

                splash.status("Connecting to the database...", 30);
                connect_database();

                // Load runs before the window is first shown, so setting a manual start position
                // and bounds here still takes effect.
                restore_layout();
                splash.status("Ready", 100);
            } finally {
                // The splash thread ends before any dialog shows: Mono's drawing code (libgdiplus) isn't
                // safe across threads, and a password prompt mustn't sit under the splash.
                splash.quit();
                splash.sp_thread.Join();
            }
            // If login fails, the window opens but the pages are never filled.
            if (!options.general.database_loaded) {
                database_settings();
            } else if (login_user()) {
                database_opened();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            // save_layout must run before save_profile, because it is what copies the window state
            // into options.general. If profile_file is empty, save_profile writes nothing and the
            // layout is lost.
            closing_attention();
            save_layout();
            save_profile(options.general.profile_file);
            save_settings();
        }

        // Each part of the main window fills itself from the database once it is open and the user is set.
        partial void load_pages();
        partial void load_sales_views();
        partial void load_attention();
        partial void closing_attention();

        private void database_opened() {
            // Quick info is built first, then each page fills itself.
            load_quick_info();
            load_pages();
            load_sales_views();
            load_attention();
        }

        #region Settings and profile

        private void load_settings() {
            ConfigFile cfg = new ConfigFile();
            string str = "";
            // A missing or unreadable settings file leaves the defaults in place.
            if (!cfg.read_file(settings_file)) return;
            if (cfg.get_data("Profile", "last_file", ref str)) options.general.profile_file = str;
            // Entries are added from the highest index down. With MaxFiles of 4, file3 is added
            // first and file0 last; entries that are missing or empty are skipped.
            for (int i = recent_files.MaxFiles - 1; i >= 0; i--) {
                str = "";
                if (cfg.get_data("RecentProfiles", "file" + i, ref str) && str.Length != 0) recent_files.Add(str);
            }
        }

        private void save_settings() {
            ConfigFile cfg = new ConfigFile();
            // The folder is created first so the write has somewhere to go.
            Directory.CreateDirectory(options.files.application_path);
            cfg.add_data("Profile", "last_file", options.general.profile_file);
            // Written from file0 upward in Filenames order, which is the reverse of the order
            // load_settings adds them in.
            for (int i = 0; i < recent_files.Filenames.Length; i++) {
                cfg.add_data("RecentProfiles", "file" + i, recent_files.Filenames[i]);
            }
            cfg.write_file(settings_file);
        }

        /// <summary>
        /// One section per option group, one item per field. The licence group is not stored: a
        /// profile file can't set it.
        /// </summary>
        public bool save_profile(string file_name) {
            // This is how closing with no profile file skips the profile write.
            if (file_name == null || file_name.Length == 0) return false;
            ConfigFile cfg = new ConfigFile();
            // Each public field of Options is a section, and each member of it is a key. For
            // example, options.general.window_left is stored as section "general", key
            // "window_left".
            foreach (FieldInfo group in typeof(Options).GetFields()) {
                object g = group.GetValue(options);
                if (g == null || g is Licence) continue;
                foreach (MemberInfo m in profile_members(g)) {
                    // Only the types listed below are written; other types are left out. So is a
                    // null string, because null fails the "is string" test.
                    object v = m is FieldInfo ? ((FieldInfo)m).GetValue(g) : ((PropertyInfo)m).GetValue(g, null);
                    if (v is Color) cfg.add_data(group.Name, m.Name, (Color)v);
                    else if (v is DateTime) cfg.add_data(group.Name, m.Name, (DateTime)v);
                    else if (v is bool) cfg.add_data(group.Name, m.Name, (bool)v);
                    else if (v is int) cfg.add_data(group.Name, m.Name, (int)v);
                    else if (v is decimal) cfg.add_data(group.Name, m.Name, (decimal)v);
                    else if (v is double) cfg.add_data(group.Name, m.Name, (double)v);
                    else if (v is float) cfg.add_data(group.Name, m.Name, (float)v);
                    else if (v is string) cfg.add_data(group.Name, m.Name, (string)v);
                }
            }
            string folder = Path.GetDirectoryName(file_name);
            // A bare file name has no folder part, so nothing is created and the file is written
            // relative to the current directory.
            if (folder != null && folder.Length != 0) Directory.CreateDirectory(folder);
            return cfg.write_file(file_name);
        }

        public bool load_profile(string file_name) {
            ConfigFile cfg = new ConfigFile();
            // An unreadable file returns false with options untouched and profile_file unchanged.
            if (!cfg.read_file(file_name)) return false;
            foreach (FieldInfo group in typeof(Options).GetFields()) {
                object g = group.GetValue(options);
                if (g == null || g is Licence) continue;
                foreach (MemberInfo m in profile_members(g)) {
                    string str = "";
                    // A key missing from the file keeps the member's current value, so loading
                    // over another profile keeps whatever the new file lacks.
                    if (!cfg.get_data(group.Name, m.Name, ref str)) continue;
                    Type t = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
                    object v;
                    try {
                        // The stored text is read as an HTML colour after a '#' is put in front of
                        // it.
                        if (t == typeof(Color)) v = ColorTranslator.FromHtml("#" + str);
                        else if (t == typeof(string)) v = str;
                        else v = Convert.ChangeType(str, t);
                    } catch (Exception) {
                        continue;
                    }
                    if (m is FieldInfo) ((FieldInfo)m).SetValue(g, v); else ((PropertyInfo)m).SetValue(g, v, null);
                }
            }
            // The file is recorded as the current profile only once it has been read.
            options.general.profile_file = file_name;
            return true;
        }

        /// <summary>
        /// Returns public fields plus public properties that can be both read and written, so every
        /// member it returns can be read when saving and set when loading.
        /// </summary>
        private static MemberInfo[] profile_members(object group) {
            System.Collections.Generic.List<MemberInfo> list = new System.Collections.Generic.List<MemberInfo>(group.GetType().GetFields());
            foreach (PropertyInfo p in group.GetType().GetProperties()) {
                if (p.CanRead && p.CanWrite) list.Add(p);
            }
            return list.ToArray();
        }

        #endregion

        #region Database and user

        /// <summary>
        /// Connects with the profile's server settings. On failure data is an empty Database (it logs
        /// why) and options.general.database_loaded is false.
        /// </summary>
        public bool connect_database() {
            data = new Database(options, log);
            // database_loaded is set by the Database constructor from the profile's server
            // settings.
            if (!options.general.database_loaded) return false;
            // The check and the insert happen under the dataset lock, so other code that locks the
            // same dataset can't come between them.
            lock (data.databaseDataSet) {
                // Ensures an Admin row exists. It is created with an empty password, so login_user
                // asks no password for it.
                if (data.databaseDataSet.Users.Select("Username = 'Admin'").Length == 0) {
                    DataRow user = data.databaseDataSet.Users.NewRow();
                    user["Username"] = "Admin";
                    user["Password"] = "";
                    user["FirstName"] = "";
                    user["LastName"] = "";
                    user["Title"] = "";
                    user["Phone"] = "";
                    user["LastLogin"] = DateTime.Now;
                    user["Administrator"] = true;
                    data.AddRow(data.databaseDataSet.Users, user, -1, true);
                }
            }
            return true;
        }

        /// <summary>
        /// Says the database can't be reached and opens the database settings until it connects or
        /// the user gives up.
        /// </summary>
        private void database_settings() {
            MessageBox.Show("The database could not be opened. Check the database settings.", "Database Error");
            OptionsDialog dlg = new OptionsDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            dlg.enableDdbSettings = true;
            dlg.visible_node = OptionsDialog.Node.GeneralNode;
            dlg.ShowDialog(this);
            // Repeats the message and dialog for as long as changed settings still fail to
            // connect. It stops when the user closes without changes, or once a connection
            // succeeds and login is tried.
            if (dlg.databaseSettingsChanged && !connect_database()) {
                database_settings();
            } else if (dlg.databaseSettingsChanged && login_user()) {
                database_opened();
            }
            // Each nested call disposes its own dialog after its recursion returns.
            dlg.Dispose();
        }

        /// <summary>
        /// The profile's last user becomes the current user; a user with a password is asked for it.
        /// </summary>
        public bool login_user() {
            // Reset first so a failed login leaves no current user.
            options.general.current_user_id = -1;
            // EscapeChars keeps quotes in the name from breaking the filter. If the last username
            // isn't found, for example "Bob" after that user was deleted, the Admin row is used
            // instead.
            DataRow[] users = data.databaseDataSet.Users.Select("Username = '" + Expression.EscapeChars(options.general.last_username) + "'");
            if (users.Length == 0) users = data.databaseDataSet.Users.Select("Username = 'Admin'");
            if (users.Length == 0) return false;
            string password = Ddb.GetStrValue(users[0], "Password");
            // An empty password lets the user in without a prompt.
            if (password.Length != 0) {
                TextInputDialog dlg = new TextInputDialog();
                dlg.Text = "Password for " + users[0]["Username"];
                dlg.Label.Text = "Password:";
                dlg.TextBox.UseSystemPasswordChar = true;
                // Cancelling counts as a failure just like a wrong entry; the comparison is exact
                // and case-sensitive.
                bool ok = dlg.ShowDialog(this) == DialogResult.OK && dlg.TextBox.Text == password;
                dlg.Dispose();
                if (!ok) {
                    MessageBox.Show("The password is incorrect!", "Password Error");
                    return false;
                }
            }
            options.general.current_user_id = Ddb.GetIntValue(users[0], "ID");
            // Stored in options so the next start, via the saved profile, picks the same user.
            options.general.last_username = Ddb.GetStrValue(users[0], "Username");
            users[0]["LastLogin"] = DateTime.Now;
            // Writes the new LastLogin back to the database for this user's row.
            data.UpdateTable(data.databaseDataSet.Users, options.general.current_user_id, true);
            log.Activity("User " + options.general.last_username + " logged in");
            return true;
        }

        #endregion

        #region Layout

        private void restore_layout() {
            // int.MinValue marks a position that was never saved; a width of zero or less is
            // ignored too.
            if (options.general.window_left != int.MinValue && options.general.window_width > 0) {
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(options.general.window_left, options.general.window_top, options.general.window_width, options.general.window_height);
            }
            // Maximized wins if both flags are set.
            if (options.general.window_maximized) WindowState = FormWindowState.Maximized;
            else if (options.general.window_minimized) WindowState = FormWindowState.Minimized;
            if (options.general.window_splitter_main > 0) SplitContainer_Main.SplitterDistance = options.general.window_splitter_main;
            // Taken from the splitter even when collapsed, because save_layout stores the open
            // width in that case.
            left_panel.width = SplitContainer_Main.SplitterDistance;
            left_panel.is_open = !options.general.left_panel_collapsed;
            // The split container is collapsed directly here, not through left_panel.close.
            if (options.general.left_panel_collapsed) SplitContainer_Main.Panel1Collapsed = true;
        }

        private void save_layout() {
            options.general.window_maximized = WindowState == FormWindowState.Maximized;
            options.general.window_minimized = WindowState == FormWindowState.Minimized;
            // When maximized or minimized, RestoreBounds gives the normal-size window, so that is
            // saved instead of the screen-sized bounds.
            Rectangle r = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            options.general.window_left = r.Left;
            options.general.window_top = r.Top;
            options.general.window_width = r.Width;
            options.general.window_height = r.Height;
            // Closing leaves the panel collapsed_width wide; the width it had open is kept in left_panel.width.
            options.general.left_panel_collapsed = !left_panel.is_open;
            options.general.window_splitter_main = left_panel.is_open ? SplitContainer_Main.SplitterDistance : left_panel.width;
        }

        /// <summary>
        /// The quick-info panel, drawn into the left panel's browser (which shows no page under Mono).
        /// </summary>
        private void load_quick_info() {
            // Rebuilt on each database_opened. Without a document, the build and every update are
            // skipped.
            quick_info = new QuickInfo();
            quick_info.document = webBrowser_QuickInfo.Document;
            if (quick_info.document == null) return;
            quick_info.build();
            quick_info.set_auctions_closing(data.databaseDataSet.TMCurrentListings, false);
            quick_info.set_auctions_scheduled(data.databaseDataSet.AuctionScheduledTimes, false, options.automation.enable_auction_scheduling);
            quick_info.set_weely_summary(data.databaseDataSet.Sales, true, false);
        }

        private void Button_LeftPanel_Click(object sender, EventArgs e) {
            // A collapsed split container counts as closed even if left_panel still says it is
            // open.
            if (SplitContainer_Main.Panel1Collapsed || !left_panel.is_open) left_panel.open(); else left_panel.close();
        }

        private void left_panel_on_opened(object sender, EventArgs e) {
            // Keeps the option matching the panel so save_layout and the profile see the latest
            // state.
            options.general.left_panel_collapsed = false;
        }

        private void left_panel_on_closed(object sender, EventArgs e) {
            options.general.left_panel_collapsed = true;
        }

        #endregion

        #region Menus

        private void openProfileToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Profiles (*.amp)|*.amp|All files (*.*)|*.*";
            // The profile is opened only when the user confirms a file.
            if (dlg.ShowDialog(this) == DialogResult.OK) open_profile(dlg.FileName);
            dlg.Dispose();
        }

        private void recent_files_File_Clicked(object sender, RecentFiles.EventArgs e) {
            open_profile(e.Filename);
        }

        private void open_profile(string file_name) {
            // The current profile is saved before switching. If the new one can't be read, the old
            // options and profile file stay in use.
            save_profile(options.general.profile_file);
            if (!load_profile(file_name)) {
                MessageBox.Show("The profile \"" + file_name + "\" could not be read.", "Profile Error");
                return;
            }
            // Added to the recent list only after a successful read.
            recent_files.Update(file_name);
            // Reconnects with the new profile's server settings, then logs in and refills the
            // pages as at start-up.
            if (!connect_database()) database_settings();
            else if (login_user()) database_opened();
        }

        private void saveProfileToolStripMenuItem_Click(object sender, EventArgs e) {
            // The first save asks for a file name; cancelling returns without saving.
            if (options.general.profile_file.Length == 0) {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Profiles (*.amp)|*.amp";
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                options.general.profile_file = dlg.FileName;
                dlg.Dispose();
            }
            // The recent list is updated only when the write succeeds.
            if (save_profile(options.general.profile_file)) recent_files.Update(options.general.profile_file);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            // Close raises Form1_FormClosing, which saves the layout, profile and settings.
            Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            AboutDialog dlg = new AboutDialog();
            // Handed the shared options instance before it is shown.
            dlg.options = options;
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        #endregion
    }
}
