using System.Collections.Generic;
using System.Linq;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib
{
	/// <summary>
	/// Used as the mode filter when searching for shortest routes.
	/// </summary>
	public enum TransportModes
	{ Ship, Rail, Flight, Car, Bus, Tram }

	/// <summary>
	/// Contract for loading a route network and finding shortest routes; ReadRoutes is expected to
	/// run first so a search has links to work on.
	/// </summary>
	public interface IRoutes
	{
		/// <summary>
		/// Read a file with the network-data (links and stations)
		/// </summary>
		/// <param name="filename">the filename</param>
		/// <returns>the number of routes</returns>
		int ReadRoutes(string filename);

		/// <summary>
		/// Compute the shortest route between two cities for the given transport mode
		/// </summary>
		/// <param name="fromCity">Name of the from-city</param>
		/// <param name="toCity">Name of the to-city</param>
		/// <param name="mode">the transport mode</param>
		/// <returns>List of Links along the route</returns>
		List<Link> FindShortestRouteBetween(string fromCity, string toCity, TransportModes mode);
	}
}
