using System;
using System.Windows.Forms;

using System.Xml.Serialization;

/// <summary>
/// Help settings; the walkthrough begins at step zero.
/// </summary>
public class UserHelp : IDisposable
{
	public bool hints_enabled;
	public bool walkthrough_enabled;
	public int walkthrough_index;

	public UserHelp()
	{
		hints_enabled = true;
		walkthrough_enabled = true;
		// Zero is the first walkthrough step.
		walkthrough_index = 0;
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
