using System;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

// The tests drive one program's windows, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AuctionManager.Tests {
  /// <summary>
  /// Starts the program as a user does, but with settings and a database of the test run's own (the
  /// home folder is the tests', test.runsettings): the settings name a profile whose database is made
  /// for the run; a later run drops it once this one has ended.
  /// </summary>
  public static class TestProgram {
    public static readonly string home = Path.Combine(Path.GetTempPath(), "am_test_" + Guid.NewGuid().ToString("N"));
    public static readonly string database_name = "AuctionManagerRun_" + System.Diagnostics.Process.GetCurrentProcess().Id + "_" + Guid.NewGuid().ToString("N");

    static TestProgram() {
      Directory.CreateDirectory(home);
      Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
      // Databases of earlier runs whose process has ended.
      using (var connection = new MySqlConnection("Server=127.0.0.1;Port=49172;User Id=")) {
        connection.Open();
        var reader = new MySqlCommand("SHOW DATABASES LIKE 'AuctionManagerRun\\_%'", connection).ExecuteReader();
        var names = new System.Collections.Generic.List<string>();
        while (reader.Read()) names.Add(reader.GetString(0));
        reader.Close();
        foreach (string name in names) {
          try {
            System.Diagnostics.Process.GetProcessById(int.Parse(name.Split('_')[1]));
          } catch (Exception) {
            DropDatabase(name);
          }
        }
      }
    }

    /// <summary>Writes the program's settings so that its next start opens a profile with these lines.</summary>
    public static string WriteProfile(string profile_lines) {
      Options paths = new Options();
      string profile = Path.Combine(home, "test.amp");
      File.WriteAllText(profile, "[general]\nsql_database_name=" + database_name + "\n" + profile_lines + "\n");
      Directory.CreateDirectory(paths.files.application_path);
      File.WriteAllText(paths.files.application_path + "\\settings.ini", "[Profile]\nlast_file=" + profile + "\n");
      return profile;
    }

    /// <summary>Starts the main window on the test profile and lets it load.</summary>
    public static Form1 Start(string profile_lines = "") {
      WriteProfile(profile_lines);
      Form1 form = new Form1(new string[0]);
      form.Show();
      Application.DoEvents();
      return form;
    }

    public static void DropDatabase(string name) {
      try {
        using (var connection = new MySqlConnection("Server=127.0.0.1;Port=49172;User Id=")) {
          connection.Open();
          new MySqlCommand("DROP DATABASE IF EXISTS `" + name + "`", connection).ExecuteNonQuery();
        }
      } catch (Exception) {
      }
    }
  }
}
