/*
 * Holds export settings for an accounting data file: login strings, format strings, tax codes and
 * three account numbers, all with fixed defaults. Dispose frees nothing.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class MYOBOptions : IDisposable
{
	public bool export_orders;
	public String category;

	public String datafile;

	public String username;
	public String password;

	public bool pre2007;

	public String card_format;
	public String comment_format;
	public String gst_code;
	public String non_gst_code;

	public String account_cos;
	public String account_income;
	public String account_asset;

	public MYOBOptions()
	{
		export_orders = true;
		category = "Sales";

		datafile = "";

		username = "";
		password = "";

		pre2007 = false;

		card_format = "AMCID[#]";
		comment_format = "";
		gst_code = "S";
		non_gst_code = "N-T";
		// Account numbers are kept as strings, not ints, so non-digit characters or leading zeros
		// would fit.
		account_cos = "51010";
		account_income = "41000";
		account_asset = "11300";
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing)
	{
	}
}
