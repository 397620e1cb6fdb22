/*
 * Holds four sound events, each a bool switch paired with a file path string, all off by default.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class Sounds : IDisposable
{
	public bool new_sale_enabled;
	public String new_sale_file;
	public bool new_feedback_enabled;
	public String new_feedback_file;
	public bool reminder_due_enabled;
	public String reminder_due_file;
	public bool question_received_enabled;
	public String question_received_file;

	public Sounds()
	{
		new_sale_enabled = false;
		// Paths start as empty strings, not null.
		new_sale_file = "";
		new_feedback_enabled = false;
		new_feedback_file = "";
		reminder_due_enabled = false;
		reminder_due_file = "";
		question_received_enabled = false;
		question_received_file = "";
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
