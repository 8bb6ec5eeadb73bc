using System;
using System.Collections.Generic;
using System.IO;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Util
{
	/// <summary>
	/// Helpers for reading delimited text files line by line.
	/// </summary>
	public static class TextReaderExtension
	{
		/// <summary>
		/// This is a extension method for all TextReaders (e.g. StreamReader, StringReader)
		/// </summary>
		/// <param name="reader">the text reader in question</param>
		/// <param name="splitChar">indication of the field splitter character</param>
		/// <returns></returns>
		public static IEnumerable<string[]> GetSplittedLines(this TextReader reader, char splitChar)
		{
			string line;
			// Lines are read lazily; nothing is read until the sequence is enumerated, and each
			// yield advances the shared reader.
			while ((line = reader.ReadLine()) != null)
			{
				// Empty fields are kept, so "a;;b" split on ';' gives three entries.
				yield return line.Split(splitChar);
			}

		}
	}
}
