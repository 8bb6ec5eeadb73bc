using System;

using System.IO;
using System.Reflection;

namespace Pelbenor.Galtazo.RoutePlanner.RoutePlannerLib.Util
{
	/// <summary>
	/// This class can serialize very simple objects to a stream
	/// 
	/// Format:
	/// 
	/// Value-Types: 
	/// <property name>=<value>
	/// Reference-Types:
	/// <property name> is a nested object...
	/// Content
	/// End of instance
	/// 
	/// After each object the string "End of instance" is printed
	/// </summary>
	public class SimpleObjectWriter
	{
		/// <summary>
		/// Output goes only to this writer; the caller owns it and reads the text back.
		/// </summary>
		private StringWriter writer; 

		public SimpleObjectWriter(StringWriter stream)
		{
			this.writer = stream;
		}

		/// <summary>
		/// Writes one instance and recurses into reference-type properties, so a cycle between
		/// objects never terminates.
		/// </summary>
		public void Next(Object o)
		{
			// Description:
			// Write(Type-Information)
			// Check Each property of the sourceObject
			// If Property is Value-Type
			//		write Key-Value-Pair
			// else
			//		write complex-Object-information
			//		call Next() with the Value (is also an object
			// Write("End of instance")
			
			// get type information
			writer.WriteLine(String.Format("Instance of {0}", o.GetType().FullName));

			// Get property information
			PropertyInfo[] sourceInfos = o.GetType().GetProperties();
			// Check each property of the source object
			foreach (PropertyInfo info in sourceInfos)
			{
				// Don't write the Index property
				if (info.Name == "Index") continue;

				// Check if property is string, because a string is a reference type
				// but behaves like a value type
				if (info.PropertyType == typeof(string))
				{
					// Write Key-Value pair (with quotes because of possible spaces
					writer.WriteLine("{0}=\"{1}\"", info.Name, info.GetValue(o));
				}
				else if (info.PropertyType.IsValueType)
				{
					// Write Key-Value pair
					writer.WriteLine("{0}={1}", info.Name, info.GetValue(o));
				}
				else
				{
					// Write object meta info
					writer.WriteLine("{0} {1}", info.Name, "is a nested object...");
					// A null nested value fails on GetType in the recursive call.
					Next(info.GetValue(o));
				}
			}
			// Write object end information
			writer.WriteLine("End of instance");
		}
	}
}
