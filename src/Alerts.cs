/*
 * Holds one alert setting, balloon tips, on by default. Disposing it frees nothing, since
 * Dispose(bool) is empty.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class Alerts : IDisposable
{
	public bool balloontip_enabled;

	public Alerts()
	{
		balloontip_enabled = true;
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
