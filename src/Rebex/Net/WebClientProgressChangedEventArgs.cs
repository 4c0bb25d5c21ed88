using System;
using Rebex.Internal;

namespace Rebex.Net
{
	/// <summary>
	/// Progress of a WebClient upload or download.
	/// </summary>
	public class WebClientProgressChangedEventArgs : EventArgs
	{
		internal WebClientProgressChangedEventArgs(StreamProgressEventArgs e)
		{
			BytesTransferred = e.BytesTransferred;
			TotalBytesToTransfer = e.TotalBytes;
		}

		/// <summary>
		/// The number of bytes sent or received so far.
		/// </summary>
		public long BytesTransferred { get; }

		/// <summary>
		/// The number of bytes to send or receive in all; -1 when it is not known.
		/// </summary>
		public long TotalBytesToTransfer { get; }

		/// <summary>
		/// The part done, from 0 to 100; 0 while the total is not known.
		/// </summary>
		public int ProgressPercentage
		{
			get
			{
				if (TotalBytesToTransfer <= 0)
					return 0;

				return (int)(BytesTransferred * 100 / TotalBytesToTransfer);
			}
		}
	}
}
