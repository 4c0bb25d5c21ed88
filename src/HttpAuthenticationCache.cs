/*
 * Caches HTTP authentication results so that later requests for the same host, port, user name and
 * password can reuse them. Entries sit under three keys: a host key, a Base64 SHA-1 hash of that
 * key plus the password, and the directory part of the request path. AddAuthentication stores the
 * method and data with the current tick count, and TryGetAuthentication returns the first fresh
 * entry whose directory is a prefix of the requested path. One lock guards every read and write of
 * the nested cache.
 */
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
		/// Compared against Environment.TickCount, which counts milliseconds, so an entry is reused
		/// for 15 minutes.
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
				string hostKey = GetHostKey(userName, host, port);
				wyffs<string, Dictionary<string, AuthenticationEntry>> hostEntries = _cache.wbawi(hostKey);
				if (hostEntries == null)
				{
					return false;
				}
				// The password reaches the key only through this hash, and AddAuthentication
				// builds the key the same way, so a lookup finds only entries stored with the same
				// password.
				string key = Convert.ToBase64String(HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1, Rebex.EncodingTools.UTF8.GetBytes(hostKey + password)));
				Dictionary<string, AuthenticationEntry> dictionary = hostEntries.wbawi(key);
				if (dictionary == null)
				{
					return false;
				}
				int tickCount = Environment.TickCount;
				// Dictionary enumeration order is unspecified, so when several directories match,
				// such as "/" and "/a/", either one may be returned.
				foreach (AuthenticationEntry entry in dictionary.Values)
				{
					// Matching is by plain prefix, so an entry for "/a/" serves "/a/b/c" but not
					// "/ab".
					if (entry.Timestamp + ExpirationTimeout >= tickCount && path.StartsWith(entry.Path))
					{
						method = entry.Method;
						data = entry.Data;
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
				string hostKey = GetHostKey(userName, host, port);
				wyffs<string, Dictionary<string, AuthenticationEntry>> hostEntries = _cache.wbawi(hostKey);
				if (hostEntries == null)
				{
					hostEntries = _cache.xzfqn(hostKey, new wyffs<string, Dictionary<string, AuthenticationEntry>>(ExpirationTimeout));
				}
				string key = Convert.ToBase64String(HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1, Rebex.EncodingTools.UTF8.GetBytes(hostKey + password)));
				Dictionary<string, AuthenticationEntry> dictionary = hostEntries.wbawi(key);
				if (dictionary == null)
				{
					dictionary = hostEntries.xzfqn(key, new Dictionary<string, AuthenticationEntry>());
				}
				string directory = GetDirectory(path);
				// Keying by directory means a second add for the same directory replaces the
				// earlier entry and resets its timestamp.
				dictionary[directory] = new AuthenticationEntry(directory, Environment.TickCount, method, data);
				_creator.vuhie(Rebex.LogLevel.Debug, "HTTP", "User '{0}' pre-authenticated for '{1}:{2}{3}' (method={4}).", userName, host, port, directory, method);
			}
		}

		private static string GetHostKey(string userName, string host, int port)
		{
			// For host "h", port 80 and user "u" this gives "h:80:u".
			return bxvmz.hkibs("{0}:{1}:{2}", host, port, userName);
		}

		/// <summary>
		/// Trims to the last slash: "/a/b.html" gives "/a/", and "b.html" gives "", which as a
		/// prefix matches every path.
		/// </summary>
		private static string GetDirectory(string path)
		{
			if (path.Length == 0 || path == "/")
			{
				return path;
			}
			int lastSlash = path.LastIndexOf('/');
			if (lastSlash < 0)
			{
				return string.Empty;
			}
			return path.Substring(0, lastSlash + 1);
		}

		public void Clear()
		{
			try
			{
				lock (_sync)
				{
					_cache.rnoot();
				}
			}
			catch (Exception ex)
			{
				_creator.vuhie(Rebex.LogLevel.Error, "HTTP", "Exception occurred while discarding HTTP session cache. {0}", ex);
			}
		}
	}
}
