/*
 * Plain data holders for marketplace sales. NewTradeMeSaleData bundles a sold-listing row, its
 * auction row and its parts, with flags for complete and ignored. ManuallyLoadedAuctionData pairs
 * an auction ID with a listing number. Every ID field in both starts at -1.
 */
using System;
using System.Windows.Forms;

using SqlDatabase;
using Utilities;

public class NewTradeMeSalePartsData
{
    public int partID;
    public int quantity;
    public decimal price;
    public int groupIndex;
    public string description;

    public NewTradeMeSalePartsData(int pID, int q, decimal p, int g, string d)
    {
        partID = pID;
        quantity = q;
        price = p;
        groupIndex = g;
        description = d;
    }
}

public class NewTradeMeSaleData
{
    public databaseDataSet.TMSoldListingsRow soldListing;
    public databaseDataSet.AuctionsRow auction;
    public NewTradeMeSalePartsData[] parts;
    public bool complete;
    public bool ignored;
    public int queDataID;

    public NewTradeMeSaleData()
    {
        // parts starts as an empty array rather than null, so callers can read its Length before
        // any part is added.
        Array.Resize<NewTradeMeSalePartsData>(ref parts, 0);
        complete = false;
        ignored = false;
        queDataID = -1;
    }
}

public class ManuallyLoadedAuctionData
{
    public int auctionID;
    public string listingNumber;
    public int queDataID;

    public ManuallyLoadedAuctionData()
    {
        auctionID = -1;
        listingNumber = "";
        queDataID = -1;
    }
}
