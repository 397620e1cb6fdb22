/*
 * Starts the program and checks that the main window is visible with its data loaded, its File and
 * Help menus, and its tab control.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace AuctionManager.Tests {
  public class StartTests {
    [Fact]
    public void MainWindowOpensWithMenuAndTabs() {
      Form1 form = TestProgram.Start();
      Assert.True(form.Visible);
      Assert.NotNull(form.data);
      Assert.Equal("&File", form.MainMenuStrip.Items[0].Text);
      Assert.Equal("&Help", form.MainMenuStrip.Items[form.MainMenuStrip.Items.Count - 1].Text);
      Assert.True(form.SplitContainer_Main.Panel2.Controls.Contains(form.TabControl_Main));
      // This class has no Dispose, so the test closes its own window.
      form.Close();
      form.Dispose();
    }
  }
}
