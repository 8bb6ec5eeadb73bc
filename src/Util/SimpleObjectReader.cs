using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Util
{
	/// <summary>
	///  The reader counterpart to the writer: SimpleObjectWriter
	/// </summary>
	public class SimpleObjectReader
	{
		/// <summary>
		/// The reader is consumed line by line; each Next call advances it past exactly one
		/// instance, including any nested ones.
		/// </summary>
		private StringReader reader; 

		/// <summary>
		/// Reader constructor
		/// </summary>
		/// <param name="stream">The incomming data stream</param>
		public SimpleObjectReader(StringReader stream)
		{
			this.reader = stream;
		}

		/// <summary>
		/// Reads the next object, 
		/// </summary>
		/// <returns></returns>
		public Object Next()
		{
			// Type-Information lesen, Instanz instanzieren
			// Inhalt lesen, Eigenschaften ermitteln und setzen
			//
			// Bei referenziellen Eigenschaften folgenden gleichen Aufbau einhalten
			// <propname> is a nested object
			// ....
			// End of instance

			// Read the first line
			string line = reader.ReadLine();

			// Extract type info after the prefix "Instance of "
			string typeInfo = line.Substring(12);
			// Create an instance of that type
			Object res = Assembly.GetExecutingAssembly().CreateInstance(typeInfo);

			// read the next line
			line = reader.ReadLine();
			// while not the end of instance
			while( line != "End of instance")
			{
				// A nested object is read by a recursive Next call, so the nested block must start
				// with its own "Instance of" line.
				if(line.Contains("nested object"))
                {
					// read the nested object
					string propName = line.Split(' ')[0];
					
					// Find the property
					PropertyInfo prop = res.GetType().GetProperty(propName);
					// Convert the nested object
					var propValue = Next();
					prop.SetValue(res, propValue);
				}
				else
                {
					// read the property and value (key-value-pair)
					string[] data = line.Split(new char[] {'=', '"'});
					string propName = data[0];
					// A quoted string splits as name, empty, value, empty, so the value sits at
					// index 2; an unquoted value sits at index 1.
					string value = string.IsNullOrEmpty(data[1]) ? data[2] : data[1];

					// Find the property
					PropertyInfo prop = res.GetType().GetProperty(propName);
					// Convert the value into the target-type
					var propValue = Convert.ChangeType(value, prop.PropertyType);
					prop.SetValue(res, propValue);
				}
				// A null line here, when the text ends before "End of instance", makes the loop
				// compare null and then fail on Contains.
				line = reader.ReadLine();
			}
			
			return res;
		}
	}
}
