/*
 * Holds report filters: a date range and two sale source ints, both 0 by default.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class Reports : IDisposable
{
	public DateTime filter_date_from;
	public DateTime filter_date_to;

	public int sale_source;

	public int sold_parts_sale_source;

	public Reports()
	{
		filter_date_to = DateTime.Now;
		// Day 1 of the month six months before filter_date_to, at midnight; month 2 gives month 8
		// of the previous year.
		filter_date_from = new DateTime(filter_date_to.AddMonths(-6).Year, filter_date_to.AddMonths(-6).Month, 1);
		sale_source = 0;
		sold_parts_sale_source = 0;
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
