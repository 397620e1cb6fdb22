/*
 * Holds the suppliers window placement. All four values start at int.MinValue, which no real size
 * or position takes. Dispose frees nothing.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class Suppliers : IDisposable
{
	public int window_top;
	public int window_left;
	public int window_height;
	public int window_width;

	public Suppliers()
	{
		window_width = int.MinValue;
		window_height = int.MinValue;
		window_left = int.MinValue;
		window_top = int.MinValue;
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
