/*
 * Holds one server setting, auto_start, off by default; Dispose frees nothing.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class Server : IDisposable
{
	public bool auto_start;

	public Server()
	{
		auto_start = false;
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
