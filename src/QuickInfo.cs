/*
 * Renders a small HTML side panel into a WinForms HtmlDocument and keeps its figures up to date.
 * build() writes the whole page once: the CSS, the drop-down menu script, the menu items, and one
 * empty span per figure (balance, listings, schedules, sales, traffic, time). After that, each
 * set_/update_ method finds its span by id, rewrites its InnerHtml, and usually calls update_lines
 * to re-pad the blank space. So document must be assigned, and build called, before the setters
 * show anything; until then each setter returns when its element is missing. Menu items must be
 * added before build, because build is the only place that renders them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Utilities;


/// <summary>
/// One entry in the drop-down menu. label_on is shown when state is true and label_off when it is
/// false.
/// </summary>
public class QuickInfoMenuItem
{
    public String label_on;
    public String label_off;
    public Boolean state;
}

/// <summary>
/// The text and numbers shown are whatever callers pass in. The only values this class derives
/// itself are the date-filtered counts and sums, the countdown and the traffic total.
/// </summary>
public class QuickInfo : IDisposable
{
    /// <summary>
    /// Read only by build, for the page background and the drop-down backgrounds, so a change shows
    /// after the next build.
    /// </summary>
    public Color back_colour;
    /// <summary>
    /// Must be set by the owner before build; every method dereferences it without a null check.
    /// </summary>
    public HtmlDocument document;
    /// <summary>
    /// Positions in this array are the indexes passed to window.external.menutoggle and used in the
    /// menuitemN span ids.
    /// </summary>
    public QuickInfoMenuItem[] menuitems;
    /// <summary>
    /// Last values accepted by set_account_balance. They are stored only when the balance span
    /// exists.
    /// </summary>
    public Decimal account_balance;
    public Boolean balance_highlight;
    /// <summary>
    /// Running total that update_traffic adds to. The display treats it as bytes.
    /// </summary>
    private long traffic;

    public QuickInfo()
    {
        // initialize members
        back_colour = Color.White;
        traffic = 0;
        // Array.Resize on a null reference creates an empty array, so menuitems starts with length
        // 0 rather than null, and add_menuitem can read Length safely.
        Array.Resize(ref menuitems, 0);
    }

    private void DestroyControl()
    {
    }

    #region IDisposable Members  

    /// <summary>
    /// Standard dispose pattern: managed cleanup runs only when called from Dispose(), not from a
    /// finalizer path.
    /// </summary>
    protected virtual void Dispose(bool iDisposing)
    {
        if (iDisposing)
        {
            DestroyControl();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Tells the runtime that no finalization is needed once cleanup has run.
        GC.SuppressFinalize(this);
    }

    #endregion     

    /// <summary>
    /// Replaces the document's contents with a freshly built page, so every figure span starts
    /// empty and must be refilled by the setters.
    /// </summary>
    public void build()
    {
        // put some html together
        String html = null;
        // The script makes hovering over the Menu link (and, through the later hover links, the
        // two popups) show a hidden layer and hide any previously open one. Leaving it starts a
        // 200 ms timer that hides it, and entering the layer cancels the timer, so the pointer can
        // move from link to layer without a flicker.
        html = "<html><head>\n" +
               "<STYLE type=\"text/css\"> \n" +
               ".text { \n" +
               "	font: 11px arial; \n" +
               "	line-height: " + 18 + "px; \n" +
               "	color: #000000; \n" +
               "} \n" +
               ".warning {  \n" +
               "	font-family: Arial; \n" +
               "	font-size: 11px; \n" +
               "	line-height: " + 18 + "px; \n" +
               "	color: #CC0000; \n" +
               "} \n" +
               "a { \n" +
               "	color: #0033FF; \n" +
               "	outline: none;	\n" +
               "	text-decoration:none; \n" +
               "} \n" +

               // menu

                "	\n" +
               "#sddm {	\n" +
               "	margin: 0;	\n" +
               "	padding: 0;	\n" +
               "	z-index: 30}	\n" +
               "	\n" +
               "#sddm li {	\n" +
               "	margin: 0;	\n" +
               "	padding: 0;	\n" +
               "	list-style: none;	\n" +
               "	float: left;	\n" +
               "	font: bold 10px arial}	\n" +
               "	\n" +
               "#sddm li a {	\n" +
               "	display: block;	\n" +
               "	margin: 0 0 0 0;	\n" +
               "	padding: 1px 2px;	\n" +
               "	width: 32px;	\n" +
               "	background: #" + Strings.ColorToHexString(AuctionManagerResources.Colour.Blue) + ";	\n" +
               "	color: #FFFFFF;	\n" +
               "	text-align: center;	\n" +
               "	text-decoration: none}	\n" +
               "	\n" +
               "#sddm li a:hover {	\n" +
               "	background: #" + Strings.ColorToHexString(AuctionManagerResources.Colour.Green) + "}	\n" +
               "	\n" +
               "#sddm div {	\n" +
               "	position: absolute;	\n" +
               "	visibility: hidden;	\n" +
               "	margin: 0;	\n" +
               "	padding: 0;	\n" +
               "	background: #" + Strings.ColorToHexString(back_colour) + ";	\n" +
               "	border: 1px solid #5970B2;	\n" +
               "}	\n" +
               "#sddm div a {	\n" +
               "	position: relative;	\n" +
               "	display: block;	\n" +
               "	margin: 0;	\n" +
               "	padding: 1px 4px;	\n" +
               "	width: 155;	\n" +
               "	white-space: nowrap;	\n" +
               "	text-align: left;	\n" +
               "	text-decoration: none;	\n" +
               "	background: #" + Strings.ColorToHexString(back_colour) + ";	\n" +
               "	color: #000000;	\n" +
               "	font: 11px arial}	\n" +
               "\n" +
               "#sddm div a:hover {	\n" +
               "	background: #" + Strings.ColorToHexString(AuctionManagerResources.Colour.Green) + ";	\n" +
               "}	\n" +
                "#scheduledAuctionPopup {	\n" +
               "  position: absolute;	\n" +
               "  top: 60px;	\n" +
               "	left: 3px;	\n" +
               "  visibility: hidden;	\n" +
               "  z-index: 30;	\n" +
               "  margin: 0;	\n" +
               "  padding: 2px 3px;	\n" +
               "  background: #F0F0F0;	\n" +
               "  width: 96%;	\n" +
               "  height: 80px;	\n" +
               "  border: 1px solid #5970B2; \n" +
               "	line-height: 14px; }	\n" +
               "	\n" +
               "#salesSummaryPopup {	\n" +
               "  position: absolute;	\n" +
               "  top: 60px;	\n" +
               "	left: 3px;	\n" +
               "  visibility: hidden;	\n" +
               "  z-index: 30;	\n" +
               "  margin: 0;	\n" +
               "  padding: 2px 3px;	\n" +
               "  background: #F0F0F0;	\n" +
               "  width: 96%;	\n" +
               "  height: 85px;	\n" +
               "  border: 1px solid #5970B2; \n" +
               "	line-height: 14px; }	\n" +
               "	\n" +
               "</STYLE> \n" +
               "<script type=\"text/javascript\"> \n" +
               "document.onselectstart = function() {return false;} \n" +
                "		\n" +
               "var timeout	= 200;	\n" +
               "var closetimer	= 0;	\n" +
               "var dd_item	= 0;	\n" +
               "	\n" +
               "	// open hidden layer	\n" +
               "function ddopen (id) {	\n" +
               "	// cancel close timer	\n" +
               "	ddcancelclosetime();	\n" +
               "	\n" +
               "	// close old layer	\n" +
               "	if(dd_item) dd_item.style.visibility = 'hidden';	\n" +
               "	\n" +
               "	// get new layer and show it	\n" +
               "	dd_item = document.getElementById(id);	\n" +
               "	dd_item.style.visibility = 'visible';	\n" +
               "	\n" +
               "}	\n" +
               "	// close showed layer	\n" +
               "function ddclose () {	\n" +
               "	if(dd_item) dd_item.style.visibility = 'hidden';	\n" +
               "}	\n" +
               "	\n" +
               "	// go close timer	\n" +
               "function ddclosetime () {	\n" +
               "	closetimer = window.setTimeout(ddclose, timeout);	\n" +
               "}	\n" +
               "	\n" +
               "	// cancel close timer	\n" +
               "function ddcancelclosetime () {	\n" +
               "	if(closetimer) {	\n" +
               "		window.clearTimeout(closetimer);	\n" +
               "		closetimer = null;	\n" +
               "	}	\n" +
               "}	\n" +
               "	\n" +
               "</script> \n" +
               "</head> \n" +

               "<body oncontextmenu=\"return false\" leftmargin=0 topmargin=0 marginwidth=0 marginheight=0 class=\"text\"" +
                            "\t\t\t\t\t\tbgcolor=#" + Strings.ColorToHexString(back_colour) + " style=\"cursor: default;\"> \n";

        // menu
        html = html + "	\n" +
                        "<ul id=sddm>	\n" +
                        "	<li><a href=# onMouseOver=\"ddopen('menu')\" onMouseOut=\"ddclosetime()\">Menu</a>	\n" +
                        "		<div id=menu onmouseover=\"ddcancelclosetime()\" onmouseout=\"ddclosetime()\">	\n";
        // Each item renders as a link that calls window.external.menutoggle with its index. Its
        // label sits inside a span with id menuitem plus the index, so set_menu_item can swap the
        // text later.
        for (int i = 0; i < menuitems.Length; i++)
        {
            // Returning false from onclick stops the empty href from navigating.
            html = html + "<a href=\"\" onclick=\"window.external.menutoggle('" + i + "'); return false;\"><span id=menuitem" + i + ">";
            if (menuitems[i].state)
            {
                html = html + menuitems[i].label_on + "</span></a>	\n";
            }
            else
            {
                html = html + menuitems[i].label_off + "</span></a>	\n";
            }
        }
        // The clearing div drops below the floated menu so the figure lines start on a new row.
        html = html + "</div>	\n" +
                        "	</li>	\n" +
                        "</ul>	\n" +
                        "<div style=\"clear:both\"></div>";


        
        // The order of these spans fixes the display order. Each is followed by a br outside the
        // span, and update_lines counts those br tags.
        html = html + "<span id=balance></span><br> \n";
        html = html + "<span id=paynow></span><br> \n";
        html = html + "<span id=maxfreelistings></span><br> \n";
        html = html + "<span id=currentlistings></span><br> \n";
        html = html + "<span id=closing></span><br> \n";

        html = html + "<span id=scheduled></span><br> \n";
        
        // Each popup div sits right after the span whose hover link opens it. Its own mouse
        // handlers keep it open while the pointer is inside.
        html = html + "<span id=auctioncountdown></span><br> \n" +
                        "						<div id=scheduledAuctionPopup onmouseover=\"ddcancelclosetime()\" onmouseout=\"ddclosetime()\"></div> \n";
        
        html = html + "<span id=weeklysummary></span><br> \n" +
                        "						<div id=salesSummaryPopup onmouseover=\"ddcancelclosetime()\" onmouseout=\"ddclosetime()\"></div> \n";

        // Starts holding two br tags, that is 8 characters, which update_lines reads back as a
        // count of 2.
        html = html + "<span id=lines><br><br></span> \n";
        html = html + "<span id=traffic></span><br> \n";
        html = html + "<span id=time></span><br>\n";

        html = html + "</body></html>";
        // OpenNew(false) discards the current page before the new markup is written.
        this.document.OpenNew(false);
        this.document.Write(html);

        // Sets the initial padding once the whole page exists.
        this.update_lines();
    }

    public void clear_menuitems()
    {
        Array.Resize(ref menuitems, 0);
    }

    /// <summary>
    /// Grows the array by one and fills the new last slot. Items added after build do not appear
    /// until build runs again.
    /// </summary>
    public void add_menuitem(string label_on, string label_off, Boolean state)
    {
        // resize the array
        Array.Resize(ref menuitems, menuitems.Length + 1);
        // add the element
        menuitems[menuitems.Length-1] = new QuickInfoMenuItem();
        menuitems[menuitems.Length-1].label_on = label_on;
        menuitems[menuitems.Length-1].label_off = label_off;
        menuitems[menuitems.Length-1].state = state;
    }

    /// <summary>
    /// Updates both the stored state and the visible label. If the page has not been built, or has
    /// no span for this index, it returns before changing state, so the state is never changed
    /// while the visible label stays stale.
    /// </summary>
    public void set_menu_item(int index, Boolean state)
    {
        HtmlElement HTMLelement = null;

        HTMLelement = this.document.GetElementById("menuitem" + index);
        if (HTMLelement == null) return;
        
        this.menuitems[index].state = state;
        if (state)
        {
            HTMLelement.InnerHtml = this.menuitems[index].label_on;
        }
        else
        {
            HTMLelement.InnerHtml = this.menuitems[index].label_off;
        }
    }

    /// <summary>
    /// Rewrites the lines span so that the br tags outside it total about 10. For example, with 9
    /// br tags in the page of which 2 are inside lines, 10 minus (9 minus 2) gives 3, and lines
    /// becomes three br tags. Once the br tags outside lines reach 10 or more (the popup contents
    /// add more), the loop runs zero times and lines is emptied.
    /// </summary>
    public void update_lines()
    {
        HtmlElementCollection elems = null;
        HtmlElement elem = null;
        String spacing = null;
        int startcount;
        int i;

        elems = this.document.GetElementsByTagName("br");
        if (elems == null)
            return;

        elem = this.document.GetElementById("lines");
        if (elem == null)
            return;

        if (elem.InnerHtml != null)
        {
            // Each "<br>" is 4 characters, so dividing the length by 4 counts the tags already
            // inside lines. They are subtracted so that the padding does not count itself.
            startcount = elem.InnerHtml.Length / 4;
        }
        else
        {
            startcount = 0;
        }

        spacing = "";
        for (i = 0; i < (10 - (elems.Count - startcount)); i++)
        {
            spacing = spacing + "<br>";
        }

        elem.InnerHtml = spacing;
    }

    /// <summary>
    /// The topup link's href is the bare token linkBalance rather than a URL. With highlight set,
    /// the warning class colours the amount red.
    /// </summary>
    public void set_account_balance(Decimal bal, Boolean highlight)
    {
        String ln = null;
        HtmlElement HTMLelement = null;

        HTMLelement = this.document.GetElementById("balance");
        if (HTMLelement == null)
            return;

        this.account_balance = bal;
        this.balance_highlight = highlight;

        ln = "linkBalance";
        ln = "<span style=\"float: right\"><a href=\"" + ln + "\">topup</a></span>";

        if (highlight)
        {
            ln = ln + "<span class=warning>Trademe Balance: " + Strings.Decimal2DollarString(this.account_balance) + "</span>";
        }
        else
        {
            ln = ln + "<span class=\"text\">Trademe Balance: " + Strings.Decimal2DollarString(this.account_balance) + "</span>";
        }
        HTMLelement.InnerHtml = ln;
    }

    /// <summary>
    /// When disabled, the span is emptied, but its trailing br still takes up a line.
    /// </summary>
    public void set_paynow_balance(Decimal bal, Boolean enabled)
    {
        HtmlElement HTMLelement = null;

        HTMLelement = this.document.GetElementById("paynow");
        if (HTMLelement == null)
            return;

        if (enabled)
        {
            HTMLelement.InnerHtml = "Pay Now Balance: " + Strings.Decimal2DollarString(bal);
        }
        else
        {
            HTMLelement.InnerHtml = "";
        }

        this.update_lines();
    }

    public void set_max_free_listings(int num)
    {
        HtmlElement HTMLelement = null;

        HTMLelement = this.document.GetElementById("maxfreelistings");
        if (HTMLelement == null)
            return;

        HTMLelement.InnerHtml = "Max Free Listings: " + num;

        this.update_lines();
    }

    /// <summary>
    /// Shows the count in warning red once it reaches the limit. For example, num 5 with max 5 is a
    /// warning, and so is clear_data's 0 with 0.
    /// </summary>
    public void set_current_listings(int num, int max)
    {
        HtmlElement HTMLelement = null;

        HTMLelement = this.document.GetElementById("currentlistings");
        if (HTMLelement == null)
            return;

        if (num >= max)
        {
            HTMLelement.InnerHtml = "<span class=warning>Current Listings: " + num + "</span>";
        }
        else
        {
            HTMLelement.InnerHtml = "<span class=\"text\">Current Listings: " + num + "</span>";
        }

        this.update_lines();
    }

    /// <summary>
    /// Counts enabled schedule rows whose Time is at or before midnight at the start of tomorrow.
    /// There is no lower bound, so earlier enabled rows count too. Only the count is used; Select
    /// is called without a sort order.
    /// </summary>
    public void set_auctions_scheduled(DataTable auction_scheduled_times, Boolean link, Boolean scheduling_enabled)
    {
        String ln = null;
        DataRow[] rows = null;
        HtmlElement HTMLelement = null;
        String expression = null;

        try
        {
            HTMLelement = this.document.GetElementById("scheduled");
            if (HTMLelement == null)
                return;

            // find all events in the next 24 hours & sort them by time in ascending order
            DateTime tomorrow;
            tomorrow = System.DateTime.Now.AddDays(1);
            // Builds a DataTable date literal in month/day/year order at 0:0:0. For example, at
            // 15:00 on day D, the cutoff is 00:00 on day D+1.
            expression = "(Time <= #" + tomorrow.Month + "/" + tomorrow.Day + "/" + tomorrow.Year + " 0:0:0#) AND (Enabled = true)";

            // Holds the table's monitor for the select and the string building, so other code that
            // locks the same table cannot change it meanwhile.
            System.Threading.Monitor.Enter(auction_scheduled_times);
            rows = auction_scheduled_times.Select(expression);

            ln = "";
            // The view link, with href linkScheduled, appears only when something matched and the
            // caller asked for links.
            if ((rows.Length > 0) && link)
            {
                ln = ln + "<span style=\"float: right\"><a href=\"" + "linkScheduled" + "\">view</a></span>";
            }

            // When scheduling is off, the text reads None even if rows matched.
            if (scheduling_enabled)
            {
                ln = ln + "Scheduled Today: " + rows.Length;
            }
            else
            {
                ln = ln + "Scheduled Today: None";
            }
            
            System.Threading.Monitor.Exit(auction_scheduled_times);

            // Any exception is caught and ignored. A failure before this line leaves the span
            // showing its previous text.
            HTMLelement.InnerHtml = ln;
            this.update_lines();
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Counts the listings whose Date is at or before midnight at the start of tomorrow, in the
    /// same way as set_auctions_scheduled but with no Enabled filter.
    /// </summary>
    public void set_auctions_closing(DataTable current_listings, Boolean link)
    {
        String ln = null;
        DataRow[] rows = null;
        HtmlElement HTMLelement = null;
        String expression = null;

        try
        {
            HTMLelement = this.document.GetElementById("closing");
            if (HTMLelement == null)
                return;

            // find all events in the next 24 hours
            DateTime tomorrow;
            tomorrow = System.DateTime.Now.AddDays(1);
            // Truncating to the date makes the hour, minute and second appended below always 0.
            tomorrow = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day);
            // Date is in brackets in the filter expression.
            expression = "([Date] <= #";
            expression = expression + tomorrow.Month + "/" + tomorrow.Day + "/" + tomorrow.Year + " " + tomorrow.Hour + ":" + tomorrow.Minute + ":" + tomorrow.Second + "#)";

            System.Threading.Monitor.Enter(current_listings);
            rows = current_listings.Select(expression);

            ln = "";
            if ((rows.Length > 0) && link)
            {
                ln = ln + "<span style=\"float: right\"><a href=\"" + "linkClosingtoday" + "\">view</a></span>";
            }
            // Unlike the scheduled line, the count is shown even when it is 0.
            ln = ln + "Closing Today: " + rows.Length;

            System.Threading.Monitor.Exit(current_listings);

            HTMLelement.InnerHtml = ln;
            this.update_lines();
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Finds the earliest enabled schedule since midnight today and shows the time left until it.
    /// When that schedule's auction is found, the text becomes a hover link whose popup shows the
    /// title, the prices and the scheduled time. If enabled is false, neither table is read, which
    /// is why clear_data can pass null tables.
    /// </summary>
    public void update_auction_countdown(DataTable auction_scheduled_times, DataTable auctions, Boolean enabled, Boolean scheduling_enabled)
    {
        String ln = null;
        String expression = null;
        DataRow[] rows = null;
        DataRow[] auction_rows = null;
        HtmlElement HTMLelement = null;
        HtmlElement popup_element = null;
        String html = null;

        try
        {
            HTMLelement = this.document.GetElementById("auctioncountdown");
            if (HTMLelement == null)
                return;

            if (enabled)
            {
                ln = "";

                if (scheduling_enabled)
                {
                    // Since the lower bound is midnight today rather than now, a run earlier today
                    // can be the first row and show as Past due.
                    expression = "(Time > " + Expression.DateTime(new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day));
                    expression = expression + ") AND (Enabled = 'true')";

                    // Sorting by Time ascending makes rows[0] the earliest match.
                    rows = auction_scheduled_times.Select(expression, "Time ASC");
                    if (rows.Length > 0)
                    {
                        DateTime auc_time = Ddb.GetDateTimeValue(rows[0], "Time");
                        TimeSpan ts = auc_time.Subtract(System.DateTime.Now);
                        // Examples: 3 days 5 h ahead gives "3 Days"; 2 h 30 min gives "2 Hrs 30
                        // Mins"; 45 min gives "45 Mins"; more than 365 days gives "Never!". A
                        // negative span has negative components, so it falls to Past due.
                        if (ts.Days > 365)
                        {
                            ln = ln + "Never!";
                        }
                        else if (ts.Days > 0)
                        {
                            ln = ln + ts.Days + " Days";
                        }
                        else if ((ts.Hours < 0) || (ts.Minutes < 0) || (ts.Seconds < 0))
                        {
                            ln = ln + "Past due";
                        }
                        else if (ts.Hours > 0)
                        {
                            ln = ln + ts.Hours + " Hrs ";
                            ln = ln + ts.Minutes + " Mins";
                        }
                        else
                        {
                            ln = ln + ts.Minutes + " Mins ";
                        }

                        // The filter joins the schedule row to its auction through AuctionID. With
                        // no matching auction, the countdown stays plain text and the popup keeps
                        // its old contents.
                        auction_rows = auctions.Select("ID = " + rows[0]["AuctionID"]);
                        if (auction_rows.Length > 0)
                        {
                            ln = "<a href=# onMouseOver=\"ddopen('scheduledAuctionPopup')\" onMouseOut=\"ddclosetime()\">" + ln + "</a>";
                            popup_element = this.document.GetElementById("scheduledAuctionPopup");
                            if (popup_element != null)
                            {
                                // The title is placed into the markup as it is, between quote
                                // marks and in bold.
                                html = "'<b>" + auction_rows[0]["Title"] + "</b>'<br>";
                                Decimal start = Ddb.GetDecimalValue(auction_rows[0], "StartPrice");
                                html = html + "<b>Start</b>: " + Strings.Decimal2DollarString(start) + "<br>";
                                Decimal reserve = Ddb.GetDecimalValue(auction_rows[0], "ReservePrice");
                                html = html + "<b>Reserve</b>: " + Strings.Decimal2DollarString(reserve) + "<br>";
                                Decimal buynow = Ddb.GetDecimalValue(auction_rows[0], "BuyNowPrice");
                                html = html + "<b>Buy Now</b>: " + Strings.Decimal2DollarString(buynow) + "<br>";
                                html = html + "<b>Schedule</b>: " + Time.ShortDateString(auc_time) + " " + Time.ShortTimeString(auc_time) + "<br>";
                                popup_element.InnerHtml = html;
                            }
                        }
                    }
                }
                else
                {
                    ln = ln + "Not Enabled";
                }

                // Leaves the span blank when the countdown is disabled, and shows Not Enabled when
                // only scheduling is off.
                HTMLelement.InnerHtml = "Next Schedule: " + ln;
            }
            else
            {
                HTMLelement.InnerHtml = "";
            }

            this.update_lines();
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Sums Total and counts IDs for sales from the start of this week up to now, leaving out
    /// Cancelled and Quote statuses. It then fills the hover popup with the same kind of sum for
    /// today, this month and the financial year. When enable is false, the sales table is never
    /// read and the span is cleared.
    /// </summary>
    public void set_weely_summary(DataTable sales, Boolean enable, Boolean link)
    {
        String ln = null;
        DateTime period_start;

        try
        {
            HtmlElement HTMLelement = null;
            HTMLelement = this.document.GetElementById("weeklysummary");
            if (HTMLelement == null)
                return;

            ln = "";
            if (enable)
            {
                period_start = Time.StartOfWeek(System.DateTime.Now);
                String expression = null;
                expression = "(Date >= " + Expression.DateTime(period_start) + ") AND (Date < " + Expression.DateTime(System.DateTime.Now) + ")";
                // The status values are written into the filter as their string form, and every
                // period uses the same two exclusions.
                expression = expression + " AND (Status <> " + Sale.Status.Cancelled + ")";
                expression = expression + " AND (Status <> " + Sale.Status.Quote + ")";
                Decimal gross = Ddb.ComputeDecimal(sales, "Sum(Total)", expression);
                int count = Ddb.ComputeInt(sales, "Count(ID)", expression);

                if (link)
                {
                    ln = ln + "<span style=\"float: right\"><a href=\"" + "linkWeekSales" + "\">view</a></span>";
                }
                // The headline is a hover link that opens salesSummaryPopup and shows the week's
                // total with the sale count in parentheses.
                ln = ln + "<a href=# onMouseOver=\"ddopen('salesSummaryPopup')\" onMouseOut=\"ddclosetime()\">Weeks Sales: " + Strings.Decimal2DollarString(gross) + " (" + count + ")</a>";

                // HTMLelement is reused for the popup here. That is why the summary span is looked
                // up again before ln is written.
                HTMLelement = this.document.GetElementById("salesSummaryPopup");
                if (HTMLelement != null)
                {
                    // today
                    period_start = Time.StartOfToday();
                    expression = "(Date >= " + Expression.DateTime(period_start) + ") AND (Date < " + Expression.DateTime(System.DateTime.Now) + ")";
                    expression = expression + " AND (Status <> " + Sale.Status.Cancelled + ")";
                    expression = expression + " AND (Status <> " + Sale.Status.Quote + ")";
                    Decimal gross_today = Ddb.ComputeDecimal(sales, "SUM(Total)", expression);

                    // this month
                    period_start = Time.StartOfMonth(System.DateTime.Now);
                    expression = "(Date >= " + Expression.DateTime(period_start) + ") AND (Date < " + Expression.DateTime(System.DateTime.Now) + ")";
                    expression = expression + " AND (Status <> " + Sale.Status.Cancelled + ")";
                    expression = expression + " AND (Status <> " + Sale.Status.Quote + ")";
                    Decimal gross_monthly = Ddb.ComputeDecimal(sales, "SUM(Total)", expression);

                    // this year
                    period_start = Time.StartOfFinancialYear();
                    // The financial-year start comes from Time.StartOfFinancialYear, not from the
                    // calendar year, although the row is labelled This Year.
                    expression = "(Date >= " + Expression.DateTime(period_start) + ") AND (Date < " + Expression.DateTime(System.DateTime.Now) + ")";
                    expression = expression + " AND (Status <> " + Sale.Status.Cancelled + ")";
                    expression = expression + " AND (Status <> " + Sale.Status.Quote + ")";
                    Decimal gross_fy = Ddb.ComputeDecimal(sales, "SUM(Total)", expression);

                    // The This Week row reuses gross from the headline instead of querying again.
                    // Each row gets its own view link token when links are enabled.
                    String html = "<b>Sales Summary:</b><br>";
                    html = html + "<table width=\"100%\" class=\"text\" cellpadding=\"0\" cellspacing=\"0\"><tr><td class=\"text\" width=\"80\">";
                    html = html + "<b>Today</b>: </td><td class=\"text\">";
                    if (link)
                    {
                        html = html + "<span style=\"float: right\"><a href=\"" + "linkTodaySales" + "\">view</a></span>";
                    }
                    html = html + Strings.Decimal2DollarString(gross_today);
                    html = html + "</td></tr><tr><td class=\"text\" width=\"80\">";
                    html = html + "<b>This Week</b>: </td><td class=\"text\">";
                    if (link)
                    {
                        html = html + "<span style=\"float: right\"><a href=\"" + "linkWeekSales" + "\">view</a></span>";
                    }
                    html = html + Strings.Decimal2DollarString(gross);
                    html = html + "</td></tr><tr><td class=\"text\" width=\"80\">";
                    html = html + "<b>This Month</b>: </td><td class=\"text\">";
                    if (link)
                    {
                        html = html + "<span style=\"float: right\"><a href=\"" + "linkMonthSales" + "\">view</a></span>";
                    }
                    html = html + Strings.Decimal2DollarString(gross_monthly);
                    html = html + "</td></tr><tr><td class=\"text\" width=\"80\">";
                    html = html + "<b>This Year</b>: </td><td class=\"text\">";
                    if (link)
                    {
                        html = html + "<span style=\"float: right\"><a href=\"" + "linkYearSales" + "\">view</a></span>";
                    }
                    html = html + Strings.Decimal2DollarString(gross_fy);
                    html = html + "</td></tr></table>";

                    HTMLelement.InnerHtml = html;
                }
            }

            // Looked up again because the variable may now point at the popup.
            HTMLelement = this.document.GetElementById("weeklysummary");
            if (HTMLelement == null)
                return;

            HTMLelement.InnerHtml = ln;

            this.update_lines();
        }
        catch (Exception e)
        {

        }
    }

    /// <summary>
    /// The change is added before any check, so traffic keeps counting even when the display is
    /// disabled or the span is missing.
    /// </summary>
    public void update_traffic(long change, Boolean enable)
    {
        HtmlElement HTMLelement = null;

        this.traffic = this.traffic + change;

        HTMLelement = this.document.GetElementById("traffic");
        if (HTMLelement == null)
            return;

        if (enable)
        {
            // Bytes are divided down to whole kilobytes, then shown as megabytes with two
            // decimals. For example, 3,670,016 bytes gives 3584 KB, which shows as 3.50 MB.
            Int32 traffic_kb = (Int32)(this.traffic / 1024);
            HTMLelement.InnerHtml = "Traffic: " + String.Format("{0,1:N2}", traffic_kb / 1024.0) + " MB";
        }
        else
        {
            HTMLelement.InnerHtml = "";
        }

        this.update_lines();
    }

    /// <summary>
    /// Shows the long date and short time of the current moment, so it changes only when called
    /// again.
    /// </summary>
    public void update_time(Boolean enabled)
    {
        HtmlElement HTMLelement = null;

        HTMLelement = this.document.GetElementById("time");
        if (HTMLelement == null)
            return;

        if (enabled)
        {
            DateTime now = System.DateTime.Now;
            DateTime today = System.DateTime.Now;
            HTMLelement.InnerHtml = Time.LongDateString(today) + " " + Time.ShortTimeString(now) + "";
        }
        else
        {
            HTMLelement.InnerHtml = "";
        }
        
        this.update_lines();
    }

    /// <summary>
    /// Resets the figures through the normal setters, with the optional lines turned off.
    /// </summary>
    public void clear_data()
    {
        HtmlElement HTMLelement = null;

        set_account_balance(0, false);
        set_paynow_balance(0, false);
        set_max_free_listings(0);
        // Passing 0 for both values shows the listings line in warning style, because 0 >= 0.
        set_current_listings(0, 0);

        // If either the scheduled span or the closing span is missing, the method returns early,
        // and the later resets do not run, including the traffic reset.
        HTMLelement = this.document.GetElementById("scheduled");
        if (HTMLelement == null)
            return;

        HTMLelement.InnerHtml = "Scheduled Today: None";
        this.update_lines();

        HTMLelement = this.document.GetElementById("closing");
        if (HTMLelement == null)
            return;

        HTMLelement.InnerHtml = "Closing Today: 0";
        this.update_lines();

        // Passing false means the null tables and sales are never read.
        this.update_auction_countdown(null, null, false, false);
        this.set_weely_summary(null, false, false);

        // The running total is zeroed first, so the next update_traffic starts counting from
        // nothing.
        this.traffic = 0;
        this.update_traffic(0, false);
    }
}
