using System.Net;

namespace Rebex.Internal
{
	internal static class HeaderTools
	{
		/// <summary>
		/// A copy of the collection; changing one leaves the other as it is.
		/// </summary>
		public static WebHeaderCollection Clone(WebHeaderCollection headers)
		{
			var clone = new WebHeaderCollection();
			foreach (string name in headers.AllKeys)
			{
				clone.Add(name, headers[name]);
			}
			return clone;
		}
	}
}
