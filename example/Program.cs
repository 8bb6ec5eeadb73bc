using System;
using System.Collections.Generic;
using Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerExample
{
	/// <summary>
	/// Reads a route network and prints the shortest route between two stations for one mode:
	/// Program network-file from-station to-station transport-mode
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			IRoutes routes = new Routes();
			Console.WriteLine("{0} links read", routes.ReadRoutes(args[0]));

			TransportModes mode = (TransportModes)Enum.Parse(typeof(TransportModes), args[3]);
			List<Link> route = routes.FindShortestRouteBetween(args[1], args[2], mode);
			if (route.Count == 0)
			{
				Console.WriteLine("No route found");
			}
			foreach (Link link in route)
			{
				Console.WriteLine("{0} -> {1}: {2:F0} km", link.FromCity.Name, link.ToCity.Name, link.Distance);
			}
		}
	}
}
