/*
 * Bundles a TMCurrentListings typed row obtained through Ddb.CopyDatarow with a question ID, plus
 * question and answer strings that begin empty.
 */
using System.Data;

using SqlDatabase;

using Utilities;

namespace AuctionManager
{
	public class ListingAnswerData
	{
		public SqlDatabase.databaseDataSet.TMCurrentListingsRow listingCopy;
		public string questionID;
		public string question;
		public string answer;

		public ListingAnswerData(Database data, DataRow listing, string qID)
		{
			listingCopy = (SqlDatabase.databaseDataSet.TMCurrentListingsRow)Ddb.CopyDatarow(listing, data.databaseDataSet.TMCurrentListings);
			questionID = qID;
			question = "";
			answer = "";
		}
	}
}
