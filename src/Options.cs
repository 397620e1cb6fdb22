/*
 * Groups every settings section of the program into one object. The constructor creates each
 * section object, so none of the twenty-two fields starts null. Dispose follows the standard
 * pattern: it calls the virtual Dispose(bool) with true and suppresses finalization. Dispose(bool)
 * does nothing here and is the hook for a subclass to release resources.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class Options : IDisposable
{
	public GeneralOptions general;
	public AppFiles files;
	public EmailOptions email;
	public TrademeOptions trademe;
	public Webshop webshop;
	public Reports reports;
	public AuctionOptions auction;
	public LabelOptions labels;
	public AutomationOptions automation;
	public ImportExportOptions import_export;
	public EnabledColumns enabled_columns;
	public Sounds sounds;
	public Alerts alerts;
	public Cards cards;
	public Sales sales;
	public StockOptions stock;
	public MYOBOptions myob;
	public UserHelp help;
	public Licence licence;
	public Suppliers suppliers;
	public PurchaseOrders purchase_orders;
	public Server server;

	public Options()
	{
		general = new GeneralOptions();
		files = new AppFiles();
		email = new EmailOptions();
		trademe = new TrademeOptions();
		webshop = new Webshop();
		reports = new Reports();
		auction = new AuctionOptions();
		labels = new LabelOptions();
		automation = new AutomationOptions();
		import_export = new ImportExportOptions();
		enabled_columns = new EnabledColumns();
		sounds = new Sounds();
		alerts = new Alerts();
		cards = new Cards();
		sales = new Sales();
		stock = new StockOptions();
		myob = new MYOBOptions();
		help = new UserHelp();
		licence = new Licence();
		suppliers = new Suppliers();
		purchase_orders = new PurchaseOrders();
		server = new Server();
	}

	public void Dispose()
	{
		Dispose(true);
		// Suppressing finalization is harmless here, since no finalizer is declared in this class.
		GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing)
	{
	}
}
