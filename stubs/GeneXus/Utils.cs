// Stand-in for the GeneXus runtime: collections, the base of the SDTs, string helpers and the web session.
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using Newtonsoft.Json;

namespace GeneXus.Utils
{
	public abstract class GxUserType
	{
		public string ToJSonString( bool includeState, bool includeNonInitialized )
		{
			return JsonConvert.SerializeObject(this);
		}
	}

	public class GXBaseCollection<T> : IEnumerable<T>
	{
		readonly List<T> items = new List<T>();

		public GXBaseCollection( IGxContext context, string type, string nameSpace )
		{
		}

		public int Count
		{
			get { return items.Count; }
		}

		public T Item( int index )
		{
			return items[index - 1];
		}

		public void Add( T item, int index )
		{
			if (index == 0)
				items.Add(item);
			else
				items.Insert(index - 1, item);
		}

		public void Clear( )
		{
			items.Clear();
		}

		public IEnumerator<T> GetEnumerator( )
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator( )
		{
			return items.GetEnumerator();
		}
	}

	public static class StringUtil
	{
		public static int StrCmp( string left, string right )
		{
			return string.CompareOrdinal(left, right);
		}

		public static string Trim( string text )
		{
			return text.Trim();
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}
}

namespace GeneXus.Http
{
	using System.Collections.Generic;

	public interface IGxSession
	{
		void Set( string key, string value );
		string Get( string key );
	}

	class GxSession : IGxSession
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public void Set( string key, string value )
		{
			values[key] = value;
		}

		public string Get( string key )
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}
	}
}
