using System;
using Rebex.Net;

// Downloads the URL given as the first argument and prints the response headers and the text.
internal static class Program
{
	private static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.Error.WriteLine("Usage: Download <url>");
			return 1;
		}

		var client = new WebClient();
		var text = client.DownloadString(args[0]);
		foreach (string name in client.ResponseHeaders.AllKeys)
		{
			Console.WriteLine("{0}: {1}", name, client.ResponseHeaders[name]);
		}
		Console.WriteLine();
		Console.WriteLine(text);
		return 0;
	}
}
