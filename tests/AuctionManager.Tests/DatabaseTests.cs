/*
 * Runs the data layer against a real server database that one fixture creates under a unique name
 * for the whole test class and drops afterwards. Some tests write through AddRow and UpdateTable
 * and then read through a second Database built on the same options, so they check what the server
 * stored. Others test helpers on rows that are only in the local data set. The tests share one
 * database, so each one identifies its own rows.
 */
using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using SqlDatabase;
using Xunit;

namespace AuctionManager.Tests {
  /// <summary>A database of its own on the SQL Server stand-in (stubs/sqlserver/start), dropped after the tests.</summary>
  public class DatabaseFixture : IDisposable {
    public readonly Options options = new Options();
    public readonly Database data;

    public DatabaseFixture() {
      // The name ends in the GUID's 32 hex digits, so separate runs don't share tables; the
      // Database built next takes the name from options.
      options.general.sql_database_name = "AuctionManagerTest_" + Guid.NewGuid().ToString("N");
      data = new Database(options, null);
    }

    /// <summary>
    /// xUnit calls this once, after the last test of the class, and the drop uses the port and name
    /// the fixture's Database used.
    /// </summary>
    public void Dispose() {
      using (var connection = new MySqlConnection("Server=127.0.0.1;Port=" + options.general.sql_server_port + ";User Id=")) {
        connection.Open();
        new MySqlCommand("DROP DATABASE `" + options.general.sql_database_name + "`", connection).ExecuteNonQuery();
      }
    }
  }

  /// <summary>
  /// IClassFixture makes xUnit build one DatabaseFixture and hand it to every test instance of this
  /// class.
  /// </summary>
  public class DatabaseTests : IClassFixture<DatabaseFixture> {
    private readonly DatabaseFixture fixture;
    private readonly Database data;

    public DatabaseTests(DatabaseFixture fixture) {
      this.fixture = fixture;
      data = fixture.data;
    }

    [Fact]
    public void AddedThenUpdatedRowComesBackWithItsServerID() {
      var card = data.databaseDataSet.Cards.NewCardsRow();
      card.FirstName = "Homer";
      card.LastName = "Simpson";
      card.Business = false;
      Assert.True(data.AddRow(data.databaseDataSet.Cards, card, 1, true));
      // AddRow has to have replaced the local ID with the server's, which the FindByID below
      // relies on.
      Assert.True(card.ID > 0);
      card.City = "Springfield";
      Assert.True(data.UpdateTable(data.databaseDataSet.Cards, 1, true));

      // A second Database loads the tables anew, so finding the new city proves UpdateTable wrote
      // it.
      var stored = new Database(fixture.options, null).databaseDataSet.Cards.FindByID(card.ID);
      Assert.Equal("Simpson", stored.LastName);
      Assert.Equal("Springfield", stored.City);
      Assert.False(stored.Business);
    }

    [Fact]
    public void NewDatabaseListsTheTradeMeAndWebshopSources() {
      // An empty filter takes all rows; a new database is expected to hold just the sources with
      // IDs 0 and 1.
      var sources = new Database(fixture.options, null).databaseDataSet.SaleSource.Select("", "ID ASC");
      Assert.Equal(new[] { "0 Trade Me", "1 Webshop" }, sources.Select(r => r["ID"] + " " + r["Label"]));
    }

    [Fact]
    public void NewCustomersQueryRunsAsWritten() {
      var ids = "";
      // Card 500 has two sales and card 501 has one, so the first-sale join keeps 500's sale of 10
      // January and 501's sale of 1 March: two rows.
      foreach (var (card, date) in new[] { (500, "2024-01-10"), (500, "2024-02-10"), (501, "2024-03-01") }) {
        var sale = data.databaseDataSet.Sales.NewSalesRow();
        sale.CardID = card;
        sale.Date = DateTime.Parse(date);
        sale["Source"] = 0;
        sale["Status"] = 1;
        Assert.True(data.AddRow(data.databaseDataSet.Sales, sale, 1, true));
        ids += (ids.Length > 0 ? ", " : "") + sale.ID;
      }
      // ReportsPage.get_sales_rows' query, with an expression as it builds one.
      string expression = "(Sales.ID IN (" + ids + ")) AND ((Sales.Date >= #2024-01-01 00:00:00#) AND (Sales.Date < #2025-01-01 00:00:00#))"
        + " AND (Sales.Source IN (-1,0)) AND (Sales.Status <> 4) AND ((Sales.IsServiceOrder IS NULL) OR (Sales.IsServiceOrder = 0))";
      string query = "SELECT * FROM [Sales] Sales INNER JOIN (SELECT CardID, MIN(Date) AS Date FROM [Sales] GROUP BY CardID) s2 " +
        "ON Sales.CardID = s2.CardID AND Sales.Date = s2.Date WHERE " + expression;

      // The expression puts # around dates, as a DataTable filter does, and the server query needs
      // quotes there.
      DataRow[] rows = data.ExecuteSelectQuery(query.Replace('#', '\''));
      Assert.Equal(2, rows.Length);
      Assert.Contains(rows, r => (int)r["CardID"] == 500 && (DateTime)r["Date"] == new DateTime(2024, 1, 10));
    }

    [Fact]
    public void InvoiceNumberFromFormatAndSale() {
      var sale = data.databaseDataSet.Sales.NewSalesRow();
      sale["ID"] = 7;
      sale.Date = new DateTime(2024, 3, 5);
      // With ID 7 and a 2024 date, [YY] gives 24 and [####] gives the ID padded to four digits,
      // 0007.
      Assert.Equal("INV/24-0007", data.getInvoiceNumber(configstr: "INV/[YY]-[####]", c: sale, user_id: 3));
    }

    [Fact]
    public void SalePartSubtotalTakesOffTheDiscount() {
      DataRow line = data.databaseDataSet.SaleParts.NewRow();
      line["Price"] = 10m;
      line["Quantity"] = 3;
      line["Discount"] = 10m;
      // 10 × 3 = 30, and taking off the 10 percent discount leaves 27.
      Assert.Equal(27m, data.Functions.GetSalePartSubtotal(row: line));
    }

    [Fact]
    public void PartOnOrderQuantityFromAnOpenPurchaseOrder() {
      var part = data.databaseDataSet.Stock.NewStockRow();
      part.PartNumber = "ON-ORDER-1";
      // These rows only go into the local tables, and the order line points at the IDs that those
      // tables gave.
      data.databaseDataSet.Stock.Rows.Add(part);
      DataRow order = data.databaseDataSet.PurchaseOrders.NewRow();
      data.databaseDataSet.PurchaseOrders.Rows.Add(order);
      DataRow line = data.databaseDataSet.PurchaseOrderParts.NewRow();
      line["PurchaseOrderID"] = order["ID"];
      line["PartID"] = part.ID;
      line["Quantity"] = 10;
      line["ReceivedQuantity"] = 4;
      data.databaseDataSet.PurchaseOrderParts.Rows.Add(line);
      // 10 ordered less 4 received leaves 6 on order.
      Assert.Equal(6, data.Functions.GetPartOnOrderQuantity(part));
    }

    [Fact]
    public void StockTextToExpressionFindsTheMatchingParts() {
      foreach (var (number, description) in new[] { ("EXP-RED-1", "Red widget"), ("EXP-BLUE-2", "Blue gadget") }) {
        var part = data.databaseDataSet.Stock.NewStockRow();
        part.PartNumber = number;
        part.Description = description;
        data.databaseDataSet.Stock.Rows.Add(part);
      }
      // Both parts match "exp-", but only the blue one also matches "gadget", so a single result
      // means every word has to match.
      DataRow[] rows = data.databaseDataSet.Stock.Select(data.Expressions.StockTextToExpression("gadget exp-"));
      Assert.Single(rows);
      Assert.Equal("EXP-BLUE-2", rows[0]["PartNumber"]);
    }
  }
}
