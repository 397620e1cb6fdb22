/*
 * Holds label and print settings: a position and label count, reverse printing, printer, font, and
 * line and margin numbers, all set in the constructor. Dispose frees nothing.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class LabelOptions : IDisposable
{
	public int position;
	public bool track_position_locally;
	public int num_labels;

	public int type;

	public bool reverse_printing;
	public String printer_name;

	public String font_name;
	public float font_size;
	public int font_style;
	public int alignment;

	public int num_lines;
	public int margin_top;
	public int margin_bottom;
	public int margin_left;
	public int margin_right;

	public LabelOptions()
	{
		position = 0;
		track_position_locally = true;
		num_labels = 30;

		type = 0;

		reverse_printing = false;
		printer_name = "";

		font_name = "Trebuchet MS";
		// font_size is a float, so 11.5f keeps the half point; font_style and alignment are stored
		// as plain ints.
		font_size = 11.5f;
		font_style = 0;
		alignment = 0;

		num_lines = 5;
		margin_top = 22;
		margin_bottom = 22;
		margin_left = 5;
		margin_right = 5;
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
