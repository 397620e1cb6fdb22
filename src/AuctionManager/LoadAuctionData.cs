/*
 * Carries an auction ID, a scheduled time ID and a force flag together.
 */
namespace AuctionManager
{
	public class LoadAuctionData
	{
		public int auctionID;
		public int scheduledTimeID;
		public bool forceLoad;

		public LoadAuctionData(int id, int schID, bool force)
		{
			auctionID = id;
			scheduledTimeID = schID;
			forceLoad = force;
		}
	}
}
