using System;
using System.Windows.Forms;
using Xunit;

namespace AuctionManager.Tests {
  public class StartTests {
    [Fact]
    public void MainWindowOpensWithMenuAndTabs() {
      Form1 form = new Form1(new string[0]);
      form.Show();
      Application.DoEvents();
      Assert.True(form.Visible);
      Assert.NotNull(form.MainMenuStrip);
      Assert.Equal("&File", form.MainMenuStrip.Items[0].Text);
      Assert.Equal("&Help", form.MainMenuStrip.Items[1].Text);
      Assert.True(form.Controls.Contains(form.TabControl_Main));
      form.Close();
      form.Dispose();
    }
  }
}
