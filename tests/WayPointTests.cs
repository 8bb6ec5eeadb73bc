/*
 * Tests WayPoint distance in km, its text form with and without a name, and its + and - operators.
 */
using Xunit;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Tests
{
	/// <summary>
	/// Distance, text form and the + / - operators of WayPoint.
	/// </summary>
	public class WayPointTests
	{
		[Fact]
		public void DistanceIsInKilometres()
		{
			WayPoint zurich = new WayPoint("Zürich", 47.37, 8.54);
			WayPoint bern = new WayPoint("Bern", 46.95, 7.44);

			// Rounded to one decimal; the distance is the same either way.
			Assert.Equal(95.4, zurich.Distance(bern), 1);
			Assert.Equal(95.4, bern.Distance(zurich), 1);
			Assert.Equal(0, new WayPoint("Genf", 46.21, 6.14).Distance(new WayPoint("Genf", 46.21, 6.14)));
		}

		[Fact]
		public void ToStringShowsNameOnlyWhenSet()
		{
			Assert.Equal("WayPoint: Bern 46.95/7.44", new WayPoint("Bern", 46.95, 7.44).ToString());
			// With no name, both the name and its space are left out.
			Assert.Equal("WayPoint: 46.95/7.44", new WayPoint(null, 46.95, 7.44).ToString());
		}

		[Fact]
		public void OperatorsWorkPerCoordinateAndKeepLeftName()
		{
			WayPoint left = new WayPoint("Left", 10, 20);
			WayPoint right = new WayPoint("Right", 1, 5);

			// 10 + 1 and 20 + 5 give 11/25, 10 - 1 and 20 - 5 give 9/15, and the left operand's
			// name is kept.
			WayPoint sum = left + right;
			WayPoint difference = left - right;

			Assert.Equal("Left", sum.Name);
			Assert.Equal(11, sum.Latitude);
			Assert.Equal(25, sum.Longitude);
			Assert.Equal("Left", difference.Name);
			Assert.Equal(9, difference.Latitude);
			Assert.Equal(15, difference.Longitude);
		}
	}
}
