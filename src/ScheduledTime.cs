/*
 * Holds one scheduled moment: a date and time, an optional repeat interval, an enabled flag and a
 * database ID, which is -1 when made by the value constructors. text caches a readable description
 * built at construction. update moves a recurring time forward until it is later than now.
 */
using System;

public partial class ScheduledTime : IDisposable
{
	public string text;
	public DateTime dt;
	public bool recurring;
	public TimeSpan frequency;
	public bool enabled;
	public int ddb_id;

	/// <summary>
	/// A 7-day repeat reads like "Every Monday at 9:00". Other repeats show only whole days of
	/// frequency, so a 36-hour interval reads as "1 Days". One-off times use the long date.
	/// </summary>
	public string totext()
	{
		string s;

		s = "";

		if (this.recurring) {
			if (this.frequency.Days == 7)
				s += "Every " + this.dt.DayOfWeek.ToString() + " at " + this.dt.ToShortTimeString();
			else {
				s += this.dt.ToShortDateString() + " " + this.dt.ToShortTimeString();
				s += " (Repeat every " + this.frequency.Days + " Days)";
			}
		}
		else
			s += this.dt.ToLongDateString() + " at " + this.dt.ToShortTimeString();

		return s;
	}

	/// <summary>
	/// Returns false, without changes, for one-off or non-positive intervals; the interval check
	/// also prevents an endless loop. Otherwise it adds the interval until dt is after now.
	/// Example: dt Monday 9:00, a 1-day interval and now Wednesday 10:00 give Thursday 9:00. text
	/// is not rebuilt here.
	/// </summary>
	public bool update()
	{
		if (this.frequency.TotalMinutes <= 0 || !this.recurring)
			return false;

		while (DateTime.Compare(DateTime.Now, this.dt) >= 0)
			this.dt = this.dt.AddMinutes(this.frequency.TotalMinutes);

		return true;
	}

	public ScheduledTime(DateTime new_dt, TimeSpan new_frequency, bool new_recurring, bool new_enabled)
	{
		this.dt = new_dt;
		this.frequency = new_frequency;
		this.recurring = new_recurring;
		this.enabled = new_enabled;
		this.text = totext();
		this.ddb_id = -1;
	}

	public ScheduledTime(DateTime new_dt)
	{
		this.dt = new_dt;
		this.frequency = new TimeSpan(0, 0, 0);
		this.recurring = false;
		this.enabled = true;
		this.ddb_id = -1;
		this.text = totext();
	}

	/// <summary>
	/// Copies every field but text, which is rebuilt from the copied values.
	/// </summary>
	public ScheduledTime(ScheduledTime sched)
	{
		this.dt = sched.dt;
		this.frequency = sched.frequency;
		this.recurring = sched.recurring;
		this.enabled = sched.enabled;
		this.ddb_id = sched.ddb_id;
		this.text = totext();
	}

	/// <summary>
	/// Leaves dt at DateTime's default and ddb_id at 0.
	/// </summary>
	public ScheduledTime()
	{
		this.text = "";
		this.recurring = false;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
