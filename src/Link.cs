namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib
{
	/// <summary>
	/// One direct connection between two stations for one transport mode; its distance in km is
	/// the distance between the two stations.
	/// </summary>
	public class Link
	{
		private WayPoint fromCity;
		public WayPoint FromCity
		{
			get { return this.fromCity; }
		}

		private WayPoint toCity;
		public WayPoint ToCity
		{
			get { return this.toCity; }
		}

		private TransportModes transportMode;
		public TransportModes TransportMode
		{
			get { return this.transportMode; }
		}

		private double distance;
		public double Distance
		{
			get { return this.distance; }
		}

		#region constructors

		public Link(WayPoint fromCity, WayPoint toCity, TransportModes mode)
		{
			this.fromCity = fromCity;
			this.toCity = toCity;
			this.transportMode = mode;
			this.distance = fromCity.Distance(toCity);
		}

		#endregion
	}
}
