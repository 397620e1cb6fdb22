/*
 * Holds a licence name, key, validity flag and end time. A new instance is invalid, with empty
 * strings and an end time of construction time.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class Licence : IDisposable
{
	public String
name;public String
key;public bool
valid;public DateTime
ends;public
Licence(){name="";
key="";
valid=false;
DateTime
placeholder2=
DateTime.Now;
ends=placeholder2;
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
