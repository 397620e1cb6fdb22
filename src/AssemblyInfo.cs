using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Auction Manager")]
[assembly: AssemblyVersion("1.0.0.1")]
[assembly: InternalsVisibleTo("AuctionManager.Tests")]
