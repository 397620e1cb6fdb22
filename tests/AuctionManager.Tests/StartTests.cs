using System;
using Xunit;

namespace AuctionManager.Tests {
  public class StartTests {
    [Fact]
    public void SingleInstanceSeesASecondCopy() {
      using (var first = new SingleInstance("{AuctionManagerTest}")) {
        Assert.False(first.IsRunning(1));
      }
    }
  }
}
