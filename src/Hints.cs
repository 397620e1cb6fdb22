/*
 * Holds fixed hint sentences as public static string arrays, one array for each screen area
 * (sales, cards, stock, Trademe lists, webshop, reports). There is no logic here: callers index
 * the arrays directly. The auctions array and the three webshop arrays each hold a single empty
 * string, so their Length is 1, not 0.
 */
using System;
using System.Linq;

/// <summary>
/// Pure data holder. The arrays are public and not readonly, so any code can replace or edit an
/// entry at run time.
/// </summary>
public class Hints
{
    /// <summary>
    /// Four tips, indexed 0 to 3. Keyboard shortcuts and column layout are described here as text
    /// only; nothing in this class enforces them.
    /// </summary>
    static public string[] sales = new string[] { 
        "Edit common sale details on the right hand pane, or double click on the sale to view and edit all the sale information."
        , "Use keyboard shortcuts such as Ctrl+S to save the currently selected sale."
        , "You can re-order the columns in the table by selecting a column, then draging the header!"
        , "Customize the table by adding and removing columns in the options"
    };

    static public string[] cards = new string[] { 
        "Add or remove card by clicking the respective buttons at the top right of the window.",
        "Use the GoTo icons in the toolbar to find sales and trademe listings for the selected card."
    };

    /// <summary>
    /// The array still has one element, so a loop over it runs once on an empty string.
    /// </summary>
    static public string[] auctions = new string[] { 
        ""
    };

    static public string[] stock = new string[] { 
        "Set the minimum stock level to a value that will prevent you from running out of stock. You can be alerted when this level is reached so you can order more stock."
    };

    static public string[] trademe_current = new string[] { 
        "Promote trademe listings with a single click by right clicking on a listing in the table."
    };

    static public string[] trademe_sold = new string[] { 
        "Double click on a sold listing in the table to view the listing details"
    };

    static public string[] trademe_unsold = new string[] { 
        "Many of the functions for unsold listings can be automated in the options so you can sit back and relax!"
    };

    static public string[] webshop_orders = new string[] { 
        ""
    };

    static public string[] webshop_products = new string[] { 
        ""
    };

    static public string[] webshop_customers = new string[] { 
        ""
    };

    static public string[] reports = new string[] { 
        "Click on almost any bar or dot in the graphs to jump the coresponding data!",
        "Only show data from a particular time range to analyze data further."
    };
}
