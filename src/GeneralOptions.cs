/*
 * Holds two settings objects. GeneralOptions is a bag of public fields for the profile, database
 * connection, window layouts and behaviour, and its constructor gives each one a starting value.
 * AppFiles keeps the folders and export file names and works out defaults when they are read. Its
 * directory getters fall back to user_path when unset and store that fallback. Its path getters
 * build on the user's special folders and stay empty if that throws, so the next read tries again.
 * Both classes implement IDisposable with a Dispose(bool) that releases nothing here and can be
 * overridden.
 */
using System;
using System.IO;

public class GeneralOptions : IDisposable
{
    public bool test_mode;
    public string profile_file;
    public string profile_name;
    public string profile_folder;
    public string profile_password;
    public bool database_loaded;
    public bool temp_database_new;
    public string sql_computer_name;
    public string sql_server_name;
    public string sql_server_port;
    public string sql_database_name;
    public string sql_username;
    public string sql_password;
    public string import_path;
    public bool safe_shutdown;
    public string browser_homepage;
    public bool hide_when_minimized;
    public bool has_internet;
    public bool offline;
    public bool retry_process_items;
    public int retry_process_items_period;

    public int window_left;
    public int window_top;
    public int window_width;
    public int window_height;

    public bool window_minimized;
    public bool window_maximized;
    public int window_splitter_main;
    public int window_splitter_sale;
    public bool left_panel_collapsed;
    public bool sale_panel_collapsed;
    public int process_feedback_checks;

    public int select_part_window_left;
    public int select_part_window_top;
    public int select_part_window_width;
    public int select_part_window_height;
    public int select_part_sort_index;
    public int select_part_sort_order;

    public int select_card_window_left;
    public int select_card_window_top;
    public int select_card_window_width;
    public int select_card_window_height;
    public int select_card_sort_index;
    public int select_card_sort_order;

    public int view_log_window_left;
    public int view_log_window_top;
    public int view_log_window_width;
    public int view_log_window_height;
    public int view_log_time_width;
    public int view_log_code_width;
    public int view_log_message_width;

    public bool rural_delivery_notifications_enable;

    public int suppliers_splitter;
    public int reminder_window_width;
    public int reminder_window_height;
    public int reminder_window_top;
    public int reminder_window_left;
    public int internal_message_window_width;
    public int internal_message_window_height;
    public int internal_message_window_top;
    public int internal_message_window_left;

    public int stock_alert_splitter;

    public float tax_rate;
    public bool crash_auto_submit;
    public bool crash_attach_logs;

    public DateTime last_statistics_sent_time;
    public string last_username;
    public int current_user_id;
    public int inactivity_timeout;

    public GeneralOptions()
    {
        test_mode = false;
        profile_name = "";
        profile_file = "";
        profile_folder = "";
        profile_password = "";
        database_loaded = false;
        temp_database_new = false;
        sql_computer_name = "";
        // Starting values for the SQL Server instance, port and database name; the computer name
        // and credentials start empty.
        sql_server_name = "SQLEXPRESS";
        sql_server_port = "49172";
        sql_database_name = "AuctionManager";
        sql_username = "";
        sql_password = "";
        safe_shutdown = false;
        browser_homepage = "www.sales-desk.example";
        hide_when_minimized = false;
        has_internet = false;
        offline = false;
        retry_process_items = false;
        retry_process_items_period = 5;

        // The main window's geometry starts at int.MinValue, while the other windows' positions,
        // sizes and splitters start at -1. Code that reads these must test each group against its
        // own starting value.
        window_height = int.MinValue;
        window_width = int.MinValue;
        window_top = int.MinValue;
        window_left = int.MinValue;
        select_part_sort_order = 0;
        select_part_sort_index = 0;

        window_maximized = false;
        window_minimized = false;
        window_splitter_sale = -1;
        window_splitter_main = -1;
        sale_panel_collapsed = false;
        left_panel_collapsed = false;
        process_feedback_checks = 0;

        select_part_window_height = -1;
        select_part_window_width = -1;
        select_part_window_top = -1;
        select_part_window_left = -1;

        select_card_window_height = -1;
        select_card_window_width = -1;
        select_card_window_top = -1;
        select_card_window_left = -1;

        view_log_window_height = -1;
        view_log_window_width = -1;
        view_log_window_top = -1;
        view_log_window_left = -1;
        view_log_message_width = -1;
        view_log_code_width = -1;
        view_log_time_width = -1;

        rural_delivery_notifications_enable = false;

        suppliers_splitter = -1;
        reminder_window_left = -1;
        reminder_window_top = -1;
        reminder_window_height = -1;
        reminder_window_width = -1;
        internal_message_window_left = -1;
        internal_message_window_top = -1;
        internal_message_window_height = -1;
        internal_message_window_width = -1;

        stock_alert_splitter = -1;

        tax_rate = 15F;
        crash_auto_submit = true;
        crash_attach_logs = true;

        // This starts at the moment the object is constructed, so any interval measured from it
        // counts from construction until another value is assigned.
        last_statistics_sent_time = DateTime.Now;
        last_username = "Admin";
        current_user_id = -1;
        inactivity_timeout = 5;
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        // Dispose(true) runs any override's cleanup, and SuppressFinalize then keeps the finalizer
        // queue from visiting this object.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public class AppFiles : IDisposable
{
    /// <summary>
    /// In these path fields, an empty string means unset; the getters fill in the directory and
    /// path fields on first read.
    /// </summary>
    private string _export_directory;
    private string _import_directory;
    private string _backup_directory;
    private string _export_cards_filename;
    private string _export_sales_filename;
    private string _export_stock_filename;
    private string _export_suppliers_filename;
    private string _export_purchase_orders_filename;
    private string _app_path;
    private string _user_path;

    public AppFiles()
    {
        _export_directory = "";
        _import_directory = "";
        _backup_directory = "";
        _export_cards_filename = "cards.txt";
        _export_sales_filename = "sales.txt";
        _export_stock_filename = "stock_items.txt";
        _export_suppliers_filename = "suppliers.txt";
        _export_purchase_orders_filename = "purchase_orders.txt";
        _app_path = "";
        _user_path = "";
    }

    public string export_directory
    {
        get
        {
            // An unset folder becomes user_path and is kept. If user_path is empty too, this stays
            // empty and the fallback is tried again on the next read.
            if (_export_directory.Length == 0)
                _export_directory = user_path;

            return _export_directory;
        }
        set
        {
            _export_directory = value;
        }
    }

    public string import_directory
    {
        get
        {
            if (_import_directory.Length == 0)
                _import_directory = user_path;

            return _import_directory;
        }
        set
        {
            _import_directory = value;
        }
    }

    public string export_cards_filename
    {
        get
        {
            // Only the file-name part is returned, so a value set as exports\cards.txt reads back
            // as cards.txt, and callers supply the directory themselves.
            return Path.GetFileName(_export_cards_filename);
        }
        set
        {
            _export_cards_filename = value;
        }
    }

    public string export_sales_filename
    {
        get
        {
            return Path.GetFileName(_export_sales_filename);
        }
        set
        {
            _export_sales_filename = value;
        }
    }

    public string export_stock_filename
    {
        get
        {
            return Path.GetFileName(_export_stock_filename);
        }
        set
        {
            _export_stock_filename = value;
        }
    }

    public string export_suppliers_filename
    {
        get
        {
            return Path.GetFileName(_export_suppliers_filename);
        }
        set
        {
            _export_suppliers_filename = value;
        }
    }

    public string export_purchase_orders_filename
    {
        get
        {
            return Path.GetFileName(_export_purchase_orders_filename);
        }
        set
        {
            _export_purchase_orders_filename = value;
        }
    }

    public string application_path
    {
        get
        {
            // Built once, from ApplicationData plus the Auction Manager subfolder. If
            // GetFolderPath throws, the field stays empty, this returns "", and the next read
            // tries again.
            if (_app_path.Length == 0)
                try
                {
                    _app_path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Auction Manager";
                }
                catch (Exception) { }

            return _app_path;
        }
    }

    public string user_path
    {
        get
        {
            // Cached like application_path, and retried on the next read if building it throws.
            if (_user_path.Length == 0)
                try
                {
                    // The Documents folder. The PDF temp files go in its temp subfolder.
                    // Backslashes throughout, as in the program's other paths (Mono gives the folder with '/').
                    _user_path = (System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Auction Manager").Replace('/', '\\');
                }
                catch (Exception) { }

            return _user_path;
        }
    }

    /// <summary>
    /// There is nothing to release here. The virtual hook lets a derived class free its own
    /// resources through the same Dispose() call.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
