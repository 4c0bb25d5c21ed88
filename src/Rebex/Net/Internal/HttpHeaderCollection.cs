using System;
using System.Collections.Generic;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// HTTP headers in the order they were added; names are compared without regard to case. Each
	/// change is passed on to the Base methods of a derived class.
	/// </summary>
	internal class HttpHeaderCollection
	{
		private readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

		/// <summary>
		/// The values of the header joined by commas; null when there is none.
		/// </summary>
		public string this[string name]
		{
			get
			{
				string value = null;
				foreach (var header in headers)
				{
					if (string.Equals(header.Key, name, StringComparison.OrdinalIgnoreCase))
						value = value == null ? header.Value : value + ", " + header.Value;
				}
				return value;
			}
			set
			{
				Set(name, value);
			}
		}

		public void Add(string name, string value)
		{
			headers.Add(new KeyValuePair<string, string>(name, value));
			BaseAdd(name, value);
		}

		/// <summary>
		/// Replaces every value of the header with this one.
		/// </summary>
		public void Set(string name, string value)
		{
			headers.RemoveAll(header => string.Equals(header.Key, name, StringComparison.OrdinalIgnoreCase));
			headers.Add(new KeyValuePair<string, string>(name, value));
			BaseSet(name, value);
		}

		public void Remove(string name)
		{
			headers.RemoveAll(header => string.Equals(header.Key, name, StringComparison.OrdinalIgnoreCase));
			BaseRemove(name);
		}

		public void Clear()
		{
			headers.Clear();
			BaseClear();
		}

		/// <summary>
		/// Calls the action for each header line, in order.
		/// </summary>
		public void ForEach(Action<string, string> action)
		{
			foreach (var header in headers)
			{
				action(header.Key, header.Value);
			}
		}

		protected virtual void BaseAdd(string name, string value)
		{
		}

		protected virtual void BaseSet(string name, string value)
		{
		}

		protected virtual void BaseRemove(string name)
		{
		}

		protected virtual void BaseClear()
		{
		}
	}
}
