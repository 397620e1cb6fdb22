/*
 * Tests the Utilities helpers on small in-memory tables: date filter expressions, week and month
 * arithmetic, dollar strings and calculations, row value fallbacks, table joins and socket
 * packets. Sales() builds a new table on each call, so every Select starts from the same four
 * rows.
 */
using System;
using System.Data;
using Utilities;
using Xunit;

namespace AuctionManager.Tests {
  public class UtilitiesTests {
    static DataTable Sales() {
      var sales = new DataTable("Sales");
      sales.Columns.Add("ID", typeof(int));
      sales.Columns.Add("Date", typeof(DateTime));
      sales.Columns.Add("Name", typeof(string));
      sales.Columns.Add("Total", typeof(decimal));
      sales.Rows.Add(1, new DateTime(2024, 3, 3, 23, 59, 59), "Smith", 10m);
      sales.Rows.Add(2, new DateTime(2024, 3, 4, 0, 0, 0), "O'Brien", 20m);
      sales.Rows.Add(3, new DateTime(2024, 3, 10, 14, 30, 0), "Jones", DBNull.Value);
      sales.Rows.Add(4, new DateTime(2024, 3, 11, 0, 0, 0), "Brown", 40m);
      return sales;
    }

    [Fact]
    public void WeekFilterSelectsTheRowsOfThatWeek() {
      // 6 March 2024 is a Wednesday. The expected IDs 2 and 3 need the week to start at midnight
      // on 4 March, so row 1, one second earlier, and row 4, at the next week's start, fall
      // outside.
      DateTime week_start = Time.StartOfWeek(new DateTime(2024, 3, 6, 9, 0, 0));
      string filter = "(Date >= " + Expression.DateTime(week_start) + ") AND (Date < " + Expression.DateTime(week_start.AddDays(7)) + ")";
      DataRow[] rows = Sales().Select(filter, "ID");
      Assert.Equal(new[] { 2, 3 }, Array.ConvertAll(rows, r => (int)r["ID"]));
      // The upper bound is strict, so row 3 at exactly 14:30 is left out and only row 2 remains.
      Assert.Single(Sales().Select("Date < " + Expression.DateTime(new DateTime(2024, 3, 10, 14, 30, 0)) + " AND Date >= " + Expression.DateTime(week_start)));
      // EscapeChars has to make the quote in O'Brien safe inside the quoted filter string for this
      // lookup to find ID 2.
      Assert.Equal(2, (int)Sales().Select("Name = '" + Expression.EscapeChars("O'Brien") + "'")[0]["ID"]);
    }

    [Fact]
    public void WeekAndMonthBucketsAgree() {
      DateTime from = new DateTime(2024, 1, 17);
      // StartOfWeek must equal the date moved back by DayOfWeek days.
      Assert.Equal(from.Date.AddDays(-Time.DayOfWeek(from)), Time.StartOfWeek(from));
      // Wednesday 17 January and Monday 22 January fall in adjacent weeks, so the difference
      // counts week starts crossed rather than whole 7-day spans.
      Assert.Equal(1, Time.DiffWeeks(from, new DateTime(2024, 1, 22)));
      Assert.Equal(0, Time.DiffWeeks(Time.StartOfWeek(from), new DateTime(2024, 1, 21, 23, 0, 0)));
      // 15 January to 3 March is only 48 days but spans two calendar months.
      Assert.Equal(2, Time.DiffMonths(new DateTime(2024, 1, 15), new DateTime(2024, 3, 3)));
    }

    [Theory]
    [InlineData("0", 2)]
    [InlineData("15", 2)]
    [InlineData("-15.5", 2)]
    [InlineData("1234567.89", 2)]
    [InlineData("7.5", 4)]
    [InlineData("0.125", 3)]
    public void DollarStringsRoundTrip(string text, int decimals) {
      // Parsing with the invariant culture keeps the '.' in the inline data independent of the
      // machine's culture.
      decimal value = decimal.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
      string dollars = Strings.Decimal2DollarString(value, decimals);
      Assert.Equal(value, Strings.DollarString2Decimal(dollars));
      Assert.Equal(value, Strings.Calculation(dollars));
    }

    [Fact]
    public void DollarStringsAndCalculations() {
      // Two decimals is the default, and the minus sign goes before the '$'.
      Assert.Equal("$15.00", Strings.Decimal2DollarString(15m));
      Assert.Equal("-$2.50", Strings.Decimal2DollarString(-2.5m));
      Assert.Equal("$7.5000", Strings.Decimal2DollarString(2.5m * 3, 4));
      Assert.Equal(0m, Strings.DollarString2Decimal(""));
      Assert.Equal(0m, Strings.DollarString2Decimal("***"));
      // Multiplication binds first: 2*3 = 6, plus 0.5 gives 6.5.
      Assert.Equal(6.5m, Strings.Calculation("$2*3+0.5"));
      Assert.Equal(0m, Strings.Calculation("abc"));
    }

    [Fact]
    public void RowValuesFallBackOnNullOrMissingColumns() {
      // Rows[2] is ID 3, whose Total is DBNull.
      DataRow row = Sales().Rows[2];
      Assert.Equal(0m, Ddb.GetDecimalValue(row, "Total"));
      Assert.Equal(1m, Ddb.GetDecimalValue(row, "Total", 1));
      Assert.Equal(-1, Ddb.GetIntValue(row, "CardID", -1));
      Assert.Equal("", Ddb.GetStrValue(row, "Missing"));
      Assert.False(Ddb.GetBoolValue(row, "Missing"));
      Assert.Equal(DateTime.MinValue, Ddb.GetDateTimeValue(row, "Missing"));
      Assert.Equal(3, Ddb.GetIntValue(row, name: "ID"));
    }

    [Fact]
    public void JoinedColumnsAreNamedByTable() {
      var parts = new DataTable("SaleParts");
      parts.Columns.Add("SaleID", typeof(int));
      parts.Columns.Add("PartID", typeof(int));
      parts.Columns.Add("Quantity", typeof(int));
      parts.Rows.Add(1, 7, 2);
      parts.Rows.Add(2, 7, 3);
      parts.Rows.Add(2, 8, 5);
      parts.Rows.Add(9, 7, 1);

      // Of the four parts rows, (2,8) fails PartID = 7 and (9,7) has no sale, which leaves 2 rows.
      DataTable joined = Ddb.JoinTables(Sales(), parts, "ID", "SaleID", "PartID = 7");
      Assert.Equal(2, joined.Rows.Count);
      Assert.Equal(typeof(DateTime), joined.Columns["Sales.Date"].DataType);
      Assert.Equal(3, Ddb.ComputeInt(joined, "Sum([SaleParts.Quantity])", "[Sales.Name] = 'O''Brien'"));
      // A sum over no matching rows comes back as 0.
      Assert.Equal(0, Ddb.ComputeInt(joined, "Sum([SaleParts.Quantity])", "[Sales.ID] = 4"));
      Assert.Equal(0m, Ddb.ComputeDecimal(Sales(), "Sum(Total)", "ID > 4"));
    }

    [Fact]
    public void SocketPacketsKeepTheirFramingBytes() {
      // Port 0 gets a free port from the system. It is released straight away so the socket can
      // bind it.
      var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
      probe.Start();
      int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
      probe.Stop();
      var server = new ValteRen.Socket { Port = port };
      var client = new ValteRen.Socket { Port = port };
      byte[] payload = { (byte)'{', 65, (byte)'}', (byte)'~' }, received = null;
      server.DataReceived += (s, e) => received = e.data;
      server.StartListening();
      try {
        // Connect is retried for up to 5 seconds while the listener starts.
        for (int i = 0; i < 50 && !client.Connect("127.0.0.1"); i++) System.Threading.Thread.Sleep(100);
        Assert.True(client.SendPacket(client.Clients[0], payload));
        for (int i = 0; i < 50 && received == null; i++) System.Threading.Thread.Sleep(100);
      } finally {
        // Stopping both sockets in finally frees the port even if an assertion fails.
        server.StopListening();
        client.StopListening();
      }
      Assert.Equal(payload, received);
    }
  }
}
