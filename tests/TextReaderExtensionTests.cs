/*
 * Checks that GetSplittedLines yields one array per line.
 */
using System.IO;
using System.Linq;
using Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Util;
using Xunit;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Tests
{
	/// <summary>
	/// Splitting the lines of delimited text.
	/// </summary>
	public class TextReaderExtensionTests
	{
		[Fact]
		public void EachLineIsSplitAndEmptyFieldsAreKept()
		{
			// ";;" yields an empty middle field, and the last line counts without a newline.
			string[][] lines = new StringReader("a;;b\nc").GetSplittedLines(';').ToArray();

			Assert.Equal(2, lines.Length);
			Assert.Equal(new string[] { "a", "", "b" }, lines[0]);
			Assert.Equal(new string[] { "c" }, lines[1]);
		}
	}
}
