/*
 * Animates one side of a SplitContainer open or shut by moving the splitter in steps on a 30 ms
 * WinForms Timer. close() and open() set direction, adjust panel minimum size and splitter width,
 * suspend layout and start the timer. timer_function moves the splitter each tick until it reaches
 * the target. It then stops the timer, resumes layout, clears working, raises on_opened or
 * on_closed and sets is_open. While working is true, further open or close calls are ignored. side
 * selects Panel1 (Left) or Panel2 (Right); Right positions are derived from the container width.
 */
using System;
using System.Windows.Forms;

public class CollapsiblePanel
{
    public enum Side
    {
        Right = 1, Left = 0
    }

    /// <summary>
    /// Read by timer_function to choose between the opening and closing branches.
    /// </summary>
    private int direction = 0; // 0 - close; 1 - open
    private Timer timer;
    /// <summary>
    /// Saved by close before thinning the splitter to 1 pixel, and restored by open.
    /// </summary>
    private int splitter_width;
    private bool working;

    public SplitContainer split_container;
    /// <summary>
    /// Target open size. close overwrites it with the current size, so open returns to the size the
    /// panel had before.
    /// </summary>
    public int width;
    public int collapsed_width;
    /// <summary>
    /// The collapsing panel's original minimum size, restored when opening finishes.
    /// </summary>
    public int min_size; 
    public bool is_open;

    /// <summary>
    /// Per-tick step is speed/1.5 truncated when speed is at least 8, otherwise 5. The default of
    /// 200 gives 133 pixels per tick.
    /// </summary>
    public int speed;
    public Side side;

    public EventHandler on_opened;
    public EventHandler on_closed;

    /// <summary>
    /// side defaults to Left. on_opened and on_closed are called without a null check, so assign
    /// them before any animation finishes.
    /// </summary>
    public CollapsiblePanel(SplitContainer container, int width_open, int width_closed, int move_speed)
    {
        this.split_container = container;
        this.splitter_width = this.split_container.SplitterWidth;
        this.width = width_open;
        this.collapsed_width = width_closed;
        this.speed = move_speed;
        this.side = Side.Left;

        this.timer = new Timer();
        this.timer.Tick += new EventHandler(timer_function);
        this.timer.Interval = 30;
        this.working = false;
    }

    public CollapsiblePanel(SplitContainer container, int width_open, int width_closed)
    {
        this.split_container = container;
        this.splitter_width = this.split_container.SplitterWidth;
        this.width = width_open;
        this.collapsed_width = width_closed;
        this.speed = 200;
        this.side = Side.Left;

        this.timer = new Timer();
        this.timer.Tick += new EventHandler(timer_function);
        this.timer.Interval = 30;
        this.working = false;
    }

    /// <summary>
    /// Defaults are an open width of 200, a collapsed width of 10 and a speed of 200.
    /// </summary>
    public CollapsiblePanel(SplitContainer container)
    {
        this.split_container = container;
        this.splitter_width = this.split_container.SplitterWidth;
        this.width = 200;
        this.collapsed_width = 10;
        this.speed = 200;
        this.side = Side.Left;
        this.timer = new Timer();
        this.timer.Tick += new EventHandler(timer_function);
        this.timer.Interval = 30;
        this.working = false;
    }

    public void close()
    {
        if (this.working) return;
        this.direction = 0;
        if (this.side == Side.Left)
        {
            // Records the current size so that open can return to it.
            this.width = this.split_container.SplitterDistance;
            this.min_size = this.split_container.Panel1MinSize;
            // Lowers the minimum size so the splitter can move down to collapsed_width. The saved
            // value is put back only when an open finishes.
            if (this.split_container.Panel1MinSize > this.collapsed_width)
                this.split_container.Panel1MinSize = this.collapsed_width;
        }
        else
        {
            this.width = this.split_container.Panel2.Width;
            this.min_size = this.split_container.Panel2MinSize;
            if (this.split_container.Panel2MinSize > this.collapsed_width)
                this.split_container.Panel2MinSize = this.collapsed_width;
        }
        // Fixes the splitter and thins it for the collapsed state; open reverses both.
        this.split_container.IsSplitterFixed = true;
        this.splitter_width = this.split_container.SplitterWidth;
        this.split_container.SplitterWidth = 1;
        // Layout stays suspended for the whole animation and is resumed when timer_function
        // reaches the target.
        this.split_container.SuspendLayout();
        for (int i = 0; i < this.split_container.Controls.Count; i++)
            this.split_container.Controls[i].SuspendLayout();
        this.timer.Start();
        this.working = true;
    }

    public void open()
    {
        if (this.working) return;
        this.direction = 1;
        this.split_container.IsSplitterFixed = false;
        this.split_container.SplitterWidth = this.splitter_width;
        // Un-collapses the panel in case a previous close hid it completely.
        if (this.side == Side.Left)
            this.split_container.Panel1Collapsed = false;
        else
            this.split_container.Panel2Collapsed = false;
        this.split_container.SuspendLayout();
        for (int i = 0; i < this.split_container.Controls.Count; i++)
            this.split_container.Controls[i].SuspendLayout();
        this.timer.Start();
        this.working = true;
    }

    private void timer_function(object sender, EventArgs e)
    {
        int step, step2;

        if (this.direction != 0)
        {
            step = 5;
            if (this.speed >= 8)
                step = (int)(this.speed / 1.5);
            if (this.side == Side.Left)
            {
                // Opening on the left advances until within one step of width, then snaps to it.
                // With width 200, step 133 and distance 10, the first tick moves to 143; at the
                // next tick 143 is not below 67, so it snaps to 200.
                if (this.split_container.SplitterDistance < this.width - step)
                    this.split_container.SplitterDistance += step;
                else
                {
                    this.split_container.SplitterDistance = this.width;
                    this.split_container.Panel1MinSize = this.min_size;
                    this.timer.Stop();
                    this.split_container.ResumeLayout(true);
                    for (int i = 0; i < this.split_container.Controls.Count; i++)
                        this.split_container.Controls[i].ResumeLayout();
                    this.working = false;
                    // Raised before is_open is set, so the handler still sees is_open as false.
                    this.on_opened(this, null);
                    this.is_open = true;
                }
            }
            else
            {
                // Panel2 grows as SplitterDistance shrinks.
                if (this.split_container.Panel2.Width < this.width - step)
                    this.split_container.SplitterDistance -= step;
                else
                {
                    // Places the splitter so that Panel2 is width pixels wide: container width
                    // minus width minus splitter width.
                    this.split_container.SplitterDistance = this.split_container.Width - this.width - this.split_container.SplitterWidth;
                    this.split_container.Panel2MinSize = this.min_size;
                    this.timer.Stop();
                    this.split_container.ResumeLayout(true);
                    for (int i = 0; i < this.split_container.Controls.Count; i++)
                        this.split_container.Controls[i].ResumeLayout();
                    this.working = false;
                    this.on_opened(this, null);
                    this.is_open = true;
                }
            }
        }
        else
        {
            step2 = 5;
            if (this.speed >= 8)
                step2 = (int)(this.speed / 1.5);
            if (this.side == Side.Left)
            {
                // Closing on the left shrinks the distance until within one step of
                // collapsed_width.
                if (this.split_container.SplitterDistance > this.collapsed_width + step2)
                    this.split_container.SplitterDistance -= step2;
                else
                {
                    // A collapsed width below 1 hides the panel entirely instead of leaving a
                    // strip.
                    if (this.collapsed_width < 1)
                        this.split_container.Panel1Collapsed = true;
                    else
                        this.split_container.SplitterDistance = this.collapsed_width;
                    this.timer.Stop();
                    this.split_container.ResumeLayout(true);
                    for (int i = 0; i < this.split_container.Controls.Count; i++)
                        this.split_container.Controls[i].ResumeLayout();
                    this.working = false;
                    // Raised before is_open is cleared, so the handler still sees is_open as true.
                    this.on_closed(this, null);
                    this.is_open = false;
                }
            }
            else
            {
                // Panel2 shrinks as SplitterDistance grows.
                if (this.split_container.Panel2.Width > this.collapsed_width + step2)
                    this.split_container.SplitterDistance += step2;
                else
                {
                    if (this.collapsed_width < 1)
                    {
                        this.split_container.Panel2Collapsed = true;
                    }
                    else
                        this.split_container.SplitterDistance = this.split_container.Width - this.collapsed_width - this.split_container.SplitterWidth;
                    this.timer.Stop();
                    this.split_container.ResumeLayout(true);
                    for (int i = 0; i < this.split_container.Controls.Count; i++)
                        this.split_container.Controls[i].ResumeLayout();
                    this.working = false;
                    this.on_closed(this, null);
                    this.is_open = false;
                }
            }
        }
    }
};
