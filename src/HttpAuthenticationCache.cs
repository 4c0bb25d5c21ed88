using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;
namespace drabedex
{
	internal class HttpAuthenticationCache
	{
		private class AuthenticationEntry
		{
			private string _path;

			private int _timestamp;

			private string _method;

			private string _data;

			public string Path
			{
				get
				{
					return _path;
				}
				set
				{
					_path = value;
				}
			}

			public int Timestamp
			{
				get
				{
					return _timestamp;
				}
				set
				{
					_timestamp = value;
				}
			}

			public string Method
			{
				get
				{
					return _method;
				}
				set
				{
					_method = value;
				}
			}

			public string Data
			{
				get
				{
					return _data;
				}
				set
				{
					_data = value;
				}
			}

			public AuthenticationEntry(string path, int timestamp, string method, string data)
			{
				Path = path;
				Timestamp = timestamp;
				Method = method;
				Data = data;
			}
		}

		/// <summary>
		/// 900000 ms is 15 minutes, applied both to the wyffs tiers and to each entry's own
		/// timestamp check.
		/// </summary>
		private const int ExpirationTimeout = 900000;

		private readonly object _sync;

		private readonly Rebex.Net.HttpRequestCreator _creator;

		private readonly wyffs<string, wyffs<string, Dictionary<string, AuthenticationEntry>>> _cache;

		public HttpAuthenticationCache(Rebex.Net.HttpRequestCreator creator)
		{
			_creator = creator;
			_sync = new object();
			_cache = new wyffs<string, wyffs<string, Dictionary<string, AuthenticationEntry>>>(ExpirationTimeout);
		}

		public bool TryGetAuthentication(string userName, string password, string host, int port, string path, out string method, out string data)
		{
			method = null;
			data = null;
			lock (_sync)
			{
				string text = GetHostKey(userName, host, port);
				wyffs<string, Dictionary<string, AuthenticationEntry>> wyffs = _cache.wbawi(text);
				if (wyffs == null)
				{
					return false;
				}
				// The password never serves as a key directly: the host key plus password is
				// hashed with SHA1, so a changed password finds no entry and stale credentials are
				// not reused.
				string key = Convert.ToBase64String(HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1, Rebex.EncodingTools.UTF8.GetBytes(text + password)));
				Dictionary<string, AuthenticationEntry> dictionary = wyffs.wbawi(key);
				if (dictionary == null)
				{
					return false;
				}
				int tickCount = Environment.TickCount;
				foreach (AuthenticationEntry value in dictionary.Values)
				{
					// An entry matches only while under 15 minutes old and only when the request
					// path lies under its stored directory; the first match in dictionary order
					// wins, so overlapping directories may return either entry.
					if (value.Timestamp + ExpirationTimeout >= tickCount && path.StartsWith(value.Path))
					{
						method = value.Method;
						data = value.Data;
						return true;
					}
				}
				return false;
			}
		}

		public void AddAuthentication(string userName, string password, string host, int port, string path, string method, string data)
		{
			lock (_sync)
			{
				string text = GetHostKey(userName, host, port);
				wyffs<string, Dictionary<string, AuthenticationEntry>> wyffs = _cache.wbawi(text);
				if (wyffs == null)
				{
					wyffs = _cache.xzfqn(text, new wyffs<string, Dictionary<string, AuthenticationEntry>>(ExpirationTimeout));
				}
				string key = Convert.ToBase64String(HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1, Rebex.EncodingTools.UTF8.GetBytes(text + password)));
				Dictionary<string, AuthenticationEntry> dictionary = wyffs.wbawi(key);
				if (dictionary == null)
				{
					dictionary = wyffs.xzfqn(key, new Dictionary<string, AuthenticationEntry>());
				}
				string text2 = GetDirectory(path);
				// One entry per directory; re-adding the same directory replaces its method, data
				// and timestamp.
				dictionary[text2] = new AuthenticationEntry(text2, Environment.TickCount, method, data);
				_creator.vuhie(Rebex.LogLevel.Debug, "HTTP", "User '{0}' pre-authenticated for '{1}:{2}{3}' (method={4}).", userName, host, port, text2, method);
			}
		}

		/// <summary>
		/// Host, port and user name form the outer key, so each combination keeps its own entries.
		/// </summary>
		private static string GetHostKey(string userName, string host, int port)
		{
			return bxvmz.hkibs("{0}:{1}:{2}", host, port, userName);
		}

		/// <summary>
		/// Cuts the path back to its directory, keeping the trailing slash: "/a/b/c.txt" gives
		/// "/a/b/". Empty and "/" stay as they are, and a path without a slash gives an empty
		/// string, which every path starts with.
		/// </summary>
		private static string GetDirectory(string path)
		{
			if (path.Length == 0 || path == "/")
			{
				return path;
			}
			int num = path.LastIndexOf('/');
			if (num < 0)
			{
				return string.Empty;
			}
			return path.Substring(0, num + 1);
		}

		/// <summary>
		/// Errors while clearing are logged instead of thrown.
		/// </summary>
		public void Clear()
		{
			try
			{
				lock (_sync)
				{
					_cache.rnoot();
				}
			}
			catch (Exception p)
			{
				_creator.vuhie(Rebex.LogLevel.Error, "HTTP", "Exception occurred while discarding HTTP session cache. {0}", p);
			}
		}
	}
}
