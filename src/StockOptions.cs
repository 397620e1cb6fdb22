/*
 * Holds one stock filter bit field. Its default, 65523 or 0xFFF3, has the low 16 bits set except
 * the bits worth 4 and 8.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class StockOptions : IDisposable
{
	public int filter_bits;

	public StockOptions()
	{
		filter_bits = 65523;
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
