/*
 * Tests Routes on one network that the constructor writes to a temporary file and reads before
 * each test. AssertRoute checks that a returned route chains the given stations link by link in
 * one mode.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Tests
{
	/// <summary>
	/// Reading a network and finding shortest routes, on a small network of four stations:
	/// by Rail A-B-C is shorter than A-D-C, and Flight has only A-D-C.
	/// </summary>
	public class RoutesTests
	{
		private Routes routes;
		private int linksRead;

		public RoutesTests()
		{
			string filename = Path.GetTempFileName();
			// Four stations, then the empty line that switches ReadRoutes to links, then six
			// links, four of them Rail.
			File.WriteAllText(filename, "A\t0\t0\nB\t0\t1\nC\t0\t2\nD\t1\t1\n\n"
				+ "A\tB\tRail\nC\tB\tRail\nA\tD\tRail\nD\tC\tRail\nA\tD\tFlight\nD\tC\tFlight\n");
			this.routes = new Routes();
			this.linksRead = this.routes.ReadRoutes(filename);
			// The file can go at once, since ReadRoutes has closed it and Routes keeps the
			// stations and links in memory.
			File.Delete(filename);
		}

		private static void AssertRoute(List<Link> route, TransportModes mode, params string[] stations)
		{
			// A route through n stations has n - 1 links; each link must run from one listed
			// station to the next.
			Assert.Equal(stations.Length - 1, route.Count);
			for (int i = 0; i < route.Count; i++)
			{
				Assert.Equal(stations[i], route[i].FromCity.Name);
				Assert.Equal(stations[i + 1], route[i].ToCity.Name);
				Assert.Equal(mode, route[i].TransportMode);
			}
		}

		[Fact]
		public void ReadRoutesReturnsTheNumberOfLinks()
		{
			Assert.Equal(6, this.linksRead);
		}

		[Fact]
		public void ShortestRouteIsInTravelOrderFromEitherEnd()
		{
			AssertRoute(this.routes.FindShortestRouteBetween("A", "C", TransportModes.Rail), TransportModes.Rail, "A", "B", "C");
			// From C the stored link C-B is used as it stands, then A-B comes back reversed as
			// B-A.
			AssertRoute(this.routes.FindShortestRouteBetween("C", "A", TransportModes.Rail), TransportModes.Rail, "C", "B", "A");
		}

		[Fact]
		public void RouteUsesOnlyLinksOfItsMode()
		{
			AssertRoute(this.routes.FindShortestRouteBetween("A", "C", TransportModes.Flight), TransportModes.Flight, "A", "D", "C");
		}

		[Fact]
		public void NoRouteGivesAnEmptyList()
		{
			Assert.Empty(this.routes.FindShortestRouteBetween("A", "Nowhere", TransportModes.Rail));
			Assert.Empty(this.routes.FindShortestRouteBetween("Nowhere", "A", TransportModes.Rail));
			// No Bus links exist, so C is never reached and no arrival link leads back to A.
			Assert.Empty(this.routes.FindShortestRouteBetween("A", "C", TransportModes.Bus));
		}
	}
}
