using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Util;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib
{
	/// <summary>
	/// A route network of stations and links, read from a tab-separated file, in which shortest
	/// routes are found by Dijkstra's algorithm.
	/// </summary>
	public class Routes : IRoutes
	{
		/// <summary>
		/// The stations read so far, by name.
		/// </summary>
		private Dictionary<string, WayPoint> cities;

		/// <summary>
		/// The links read so far, each as it stands in the file.
		/// </summary>
		private List<Link> links;

		#region constructors

		public Routes()
		{
			this.cities = new Dictionary<string, WayPoint>();
			this.links = new List<Link>();
		}

		#endregion

		/// <summary>
		/// Reads the stations (name, latitude, longitude), then after one empty line the links
		/// (from station, to station, transport mode), one a line, tab-separated.
		/// </summary>
		/// <param name="filename">the filename</param>
		/// <returns>the number of links read</returns>
		public int ReadRoutes(string filename)
		{
			int count = 0;
			bool readingLinks = false;
			using (TextReader reader = new StreamReader(filename))
			{
				foreach (string[] fields in reader.GetSplittedLines('\t'))
				{
					if (!readingLinks && fields.Length == 1 && fields[0] == "")
					{
						readingLinks = true;
					}
					else if (!readingLinks)
					{
						double latitude = double.Parse(fields[1], CultureInfo.InvariantCulture);
						double longitude = double.Parse(fields[2], CultureInfo.InvariantCulture);
						this.cities.Add(fields[0], new WayPoint(fields[0], latitude, longitude));
					}
					else
					{
						TransportModes mode = (TransportModes)Enum.Parse(typeof(TransportModes), fields[2]);
						this.links.Add(new Link(this.cities[fields[0]], this.cities[fields[1]], mode));
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Finds the shortest route in km between two stations over the links of one transport mode,
		/// each link travelled either way.
		/// </summary>
		/// <param name="fromCity">Name of the from-city</param>
		/// <param name="toCity">Name of the to-city</param>
		/// <param name="mode">the transport mode</param>
		/// <returns>the links in travel order, each pointing the way it is travelled; empty where there is no route</returns>
		public List<Link> FindShortestRouteBetween(string fromCity, string toCity, TransportModes mode)
		{
			List<Link> route = new List<Link>();
			if (!this.cities.ContainsKey(fromCity) || !this.cities.ContainsKey(toCity))
			{
				return route;
			}

			Dictionary<string, double> distances = new Dictionary<string, double>();
			// The link by which each station is reached on its shortest route so far
			Dictionary<string, Link> arrivals = new Dictionary<string, Link>();
			List<string> open = new List<string>(this.cities.Keys);
			foreach (string name in open)
			{
				distances[name] = double.PositiveInfinity;
			}
			distances[fromCity] = 0;
			List<Link> modeLinks = this.links.Where(l => l.TransportMode == mode).ToList();

			while (open.Count > 0)
			{
				string current = open.OrderBy(name => distances[name]).First();
				if (current == toCity || double.IsPositiveInfinity(distances[current]))
				{
					break;
				}
				open.Remove(current);

				foreach (Link link in modeLinks)
				{
					Link step = null;
					if (link.FromCity.Name == current)
					{
						step = link;
					}
					else if (link.ToCity.Name == current)
					{
						step = new Link(link.ToCity, link.FromCity, mode);
					}

					if (step != null && distances[current] + step.Distance < distances[step.ToCity.Name])
					{
						distances[step.ToCity.Name] = distances[current] + step.Distance;
						arrivals[step.ToCity.Name] = step;
					}
				}
			}

			// Walk back from the destination; the start is reached by no link
			for (string name = toCity; arrivals.ContainsKey(name); name = arrivals[name].FromCity.Name)
			{
				route.Insert(0, arrivals[name]);
			}
			return route;
		}
	}
}
