/*
 * Checks the exact text SimpleObjectWriter writes, and that SimpleObjectReader rebuilds written
 * WayPoints in the order they were written.
 */
using System.IO;
using Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Util;
using Xunit;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Tests
{
	/// <summary>
	/// The text SimpleObjectWriter writes and SimpleObjectReader reads back.
	/// </summary>
	public class SimpleObjectTests
	{
		/// <summary>
		/// A class of the test's own whose Index property the writer leaves out.
		/// </summary>
		public class Indexed
		{
			public int Index { get; set; }
			public string Label { get; set; }
		}

		[Fact]
		public void WriterWritesValuesNestedObjectsAndLeavesOutIndex()
		{
			// The Link's distance comes from its two stations, so the expected text takes it from
			// link.Distance and not from a fixed number.
			Link link = new Link(new WayPoint("Bern", 46.95, 7.44), new WayPoint("Thun", 46.76, 7.63), TransportModes.Rail);
			StringWriter text = new StringWriter();
			SimpleObjectWriter writer = new SimpleObjectWriter(text);

			writer.Next(link);
			writer.Next(new Indexed { Index = 7, Label = "seven" });

			// Nested objects follow a line naming the property. Strings are quoted, while numbers
			// and enum values are written bare. Each instance closes with "End of instance".
			// Indexed is written with Label only.
			string expected = "Instance of Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Link\n"
				+ "FromCity is a nested object...\n"
				+ "Instance of Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.WayPoint\n"
				+ "Name=\"Bern\"\nLongitude=7.44\nLatitude=46.95\nEnd of instance\n"
				+ "ToCity is a nested object...\n"
				+ "Instance of Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.WayPoint\n"
				+ "Name=\"Thun\"\nLongitude=7.63\nLatitude=46.76\nEnd of instance\n"
				+ "TransportMode=Rail\n"
				+ "Distance=" + link.Distance + "\n"
				+ "End of instance\n"
				+ "Instance of Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Tests.SimpleObjectTests+Indexed\n"
				+ "Label=\"seven\"\n"
				+ "End of instance\n";
			// Line endings are normalised so that the literal with \n matches whatever newline the
			// writer uses.
			Assert.Equal(expected, text.ToString().Replace("\r\n", "\n"));
		}

		[Fact]
		public void ReaderReadsBackWrittenWayPointsOneAfterAnother()
		{
			StringWriter text = new StringWriter();
			SimpleObjectWriter writer = new SimpleObjectWriter(text);
			writer.Next(new WayPoint("St. Gallen", 47.42, 9.37));
			writer.Next(new WayPoint("Genf", 46.21, 6.14));

			// The reader takes the writer's text as it stands, and each Next returns the next
			// object.
			SimpleObjectReader reader = new SimpleObjectReader(new StringReader(text.ToString()));
			WayPoint first = (WayPoint)reader.Next();
			WayPoint second = (WayPoint)reader.Next();

			Assert.Equal("St. Gallen", first.Name);
			// Exact double equality needs the written text to give back the same values.
			Assert.Equal(47.42, first.Latitude);
			Assert.Equal(9.37, first.Longitude);
			Assert.Equal("Genf", second.Name);
			Assert.Equal(46.21, second.Latitude);
			Assert.Equal(6.14, second.Longitude);
		}
	}
}
