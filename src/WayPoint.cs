using System;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib
{
	/// <summary>
	/// A named geographic point in degrees; Latitude and Longitude are not range-checked.
	/// </summary>
	public class WayPoint
	{
		private string name;
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		private double geoLongitude;
		public double Longitude
		{
			get { return this.geoLongitude; }
			set { this.geoLongitude = value; }
		}

		private double geoLatitude;
		public double Latitude
		{
			get { return this.geoLatitude; }
			set { this.geoLatitude = value; }
		}

		#region constructors

		public WayPoint(string name, double latitude, double longitude)
		{
			this.Name = name;
			this.Latitude = latitude;
			this.Longitude = longitude;
		}

		public WayPoint()
		{
		}

		#endregion		


		/// <summary>
		/// Overriden version of the toString method
		/// </summary>
		public override string ToString()
		{
			// Coordinates are shown with two decimals in the current culture, e.g. "47.38/8.54".
			string string_rep = String.Format("{0:N2}/{1:N2}", this.Latitude, this.Longitude);
			if(this.Name != null) { string_rep = String.Format("{0} {1}", Name, string_rep); }
			return String.Format("WayPoint: {0}", string_rep);
		}


		/// <summary>
		/// Distance between this current WayPoint and a target WayPoint
		/// </summary>
		/// <param name="target">WayPoint of the target for which the distance is measured</param>
		/// <returns>the distance (as double) in km</returns>
		public double Distance(WayPoint target)
		{

			double latRd1 = this.Latitude * Math.PI / 180;
			double latRd2 = target.Latitude * Math.PI / 180;
			double longRd1 = this.Longitude * Math.PI / 180;
			double longRd2 = target.Longitude * Math.PI / 180;

			// Spherical law of cosines on a 6371 km earth radius; the argument is kept at most 1,
			// as rounding can push it just above 1 for equal points.
			return 6371 * Math.Acos(Math.Min(1, Math.Sin(latRd1) * Math.Sin(latRd2) + Math.Cos(latRd1) * Math.Cos(latRd2) * Math.Cos(longRd1 - longRd2)));
		}

		#region Operatoren
		/// <summary>
		/// The result keeps the left operand's name; coordinates add component-wise without
		/// wrapping, so 170 + 20 longitude gives 190.
		/// </summary>
		public static WayPoint operator +(WayPoint lhWp, WayPoint rhWp)
		{
			return new WayPoint(lhWp.Name, lhWp.Latitude + rhWp.Latitude, lhWp.Longitude + rhWp.Longitude);
		}              
		
		public static WayPoint operator -(WayPoint lhWp, WayPoint rhWp)
		{
			return new WayPoint(lhWp.Name, lhWp.Latitude - rhWp.Latitude, lhWp.Longitude - rhWp.Longitude);
		}
		#endregion
	}
}
