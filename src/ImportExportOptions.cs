/*
 * Holds sale and part import/export choices: field selections, a sale source, status and type
 * index, and a sale date range.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class ImportExportOptions : IDisposable
{
	public int sale_selected_fields;
	public int sale_selected_source;
	public int sale_selected_status;
	public int sale_selected_type;
	public DateTime sale_date_from;
	public DateTime sale_date_to;

	public int part_selected_fields;

	public ImportExportOptions()
	{
		// -1 as an int has all 32 bits set; part_selected_fields gets the same value.
		sale_selected_fields = -1;
		sale_selected_source = 0;
		sale_selected_status = 0;
		sale_selected_type = 0;
		sale_date_from = DateTime.Now;
		sale_date_to = DateTime.Now;

		part_selected_fields = -1;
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
