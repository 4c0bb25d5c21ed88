using System;
using System.IO;
using System.Net;
using System.Collections.Specialized;
using WebClient = Rebex.Net.WebClient;
namespace Rebex.Legacy
{
    /// <summary>
    /// WebClient extensions adding back the Begin/End methods to the WebClient class.
    /// </summary>
    public static class WebClientExtensions
    {
        /// <summary>
        /// Adds the BeginOpenRead method removed from the WebClient class.
        /// It starts an asynchronous reading of a stream from the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenRead(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            // Each wrapper only forwards to a separate WebClient member. The string and Uri
            // overloads use different members, and the End methods pass the IAsyncResult on
            // unchanged.
            return instance.BeginOpenReadAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginOpenRead method removed from the WebClient class.
        /// It starts an asynchronous reading of a stream from the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenRead(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginOpenReadAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the EndOpenRead method removed from the WebClient class.
        /// It ends an asynchronous reading of a stream from the provided URI.
        /// </summary>
        public static Stream EndOpenRead(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndOpenReadAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginGetHeaders method removed from the WebClient class.
        /// It starts an asynchronous request for the headers.
        /// </summary>
        public static IAsyncResult BeginGetHeaders(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            return instance.BeginGetHeadersAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginGetHeaders method removed from the WebClient class.
        /// It starts an asynchronous request for the headers.
        /// </summary>
        public static IAsyncResult BeginGetHeaders(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginGetHeadersAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the EndGetHeaders method removed from the WebClient class.
        /// It ends an asynchronous request for the headers.
        /// </summary>
        public static WebHeaderCollection EndGetHeaders(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndGetHeadersAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginDownloadData method removed from the WebClient class.
        /// It starts an asynchronous download of data.
        /// </summary>
        public static IAsyncResult BeginDownloadData(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadDataAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginDownloadData method removed from the WebClient class.
        /// It starts an asynchronous download of data.
        /// </summary>
        public static IAsyncResult BeginDownloadData(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadDataAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the EndDownloadData method removed from the WebClient class.
        /// It ends an asynchronous download of data.
        /// </summary>
        public static byte[] EndDownloadData(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndDownloadDataAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginDownloadString method removed from the WebClient class.
        /// It starts an asynchronous download of string.
        /// </summary>
        public static IAsyncResult BeginDownloadString(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadStringAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginDownloadString method removed from the WebClient class.
        /// It starts an asynchronous download of string.
        /// </summary>
        public static IAsyncResult BeginDownloadString(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadStringAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the EndDownloadString method removed from the WebClient class.
        /// It ends an asynchronous download of string.
        /// </summary>
        public static string EndDownloadString(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndDownloadStringAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginDownloadFile method removed from the WebClient class.
        /// It starts an async downloading of a file from the specified URI to file.
        /// </summary>
        public static IAsyncResult BeginDownloadFile(this WebClient instance, string uri, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadFileAsync(uri, filePath, callback, state);
        }

        /// <summary>
        /// Adds the BeginDownloadFile method removed from the WebClient class.
        /// It starts an async downloading of a file from the specified URI to file.
        /// </summary>
        public static IAsyncResult BeginDownloadFile(this WebClient instance, Uri uri, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadFileAsync(uri, filePath, callback, state);
        }

        /// <summary>
        /// Adds the EndDownloadFile method removed from the WebClient class.
        /// It ends an async downloading of a file from the specified URI to file.
        /// </summary>
        public static void EndDownloadFile(this WebClient instance, IAsyncResult asyncResult)
        {
            instance.EndDownloadFileAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginOpenWrite method removed from the WebClient class.
        /// It starts an async writing of a stream to the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenWrite(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            return instance.BeginOpenWriteAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginOpenWrite method removed from the WebClient class.
        /// It starts an async writing of a stream to the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenWrite(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginOpenWriteAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginOpenWrite method removed from the WebClient class.
        /// It starts an async writing of a stream to the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenWrite(this WebClient instance, string uri, string method, AsyncCallback callback, object state)
        {
            return instance.BeginOpenWriteAsync(uri, method, callback, state);
        }

        /// <summary>
        /// Adds the BeginOpenWrite method removed from the WebClient class.
        /// It starts an async writing of a stream to the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenWrite(this WebClient instance, Uri uri, string method, AsyncCallback callback, object state)
        {
            return instance.BeginOpenWriteAsync(uri, method, callback, state);
        }

        /// <summary>
        /// Adds the EndOpenWrite method removed from the WebClient class.
        /// It ends an async writing of a stream to the provided URI.
        /// </summary>
        public static Stream EndOpenWrite(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndOpenWriteAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginUploadData method removed from the WebClient class.
        /// It starts an async uploading data to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadData(this WebClient instance, string uri, byte[] data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadDataAsync(uri, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadData method removed from the WebClient class.
        /// It starts an async uploading data to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadData(this WebClient instance, Uri uri, byte[] data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadDataAsync(uri, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadData method removed from the WebClient class.
        /// It starts an async uploading data to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadData(this WebClient instance, string uri, string method, byte[] data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadDataAsync(uri, method, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadData method removed from the WebClient class.
        /// It starts an async uploading data to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadData(this WebClient instance, Uri uri, string method, byte[] data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadDataAsync(uri, method, data, callback, state);
        }

        /// <summary>
        /// Adds the EndUploadData method removed from the WebClient class.
        /// It ends an async uploading data to the specified URI.
        /// </summary>
        public static byte[] EndUploadData(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndUploadDataAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginUploadString method removed from the WebClient class.
        /// It starts an async uploading string to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadString(this WebClient instance, string uri, string data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadStringAsync(uri, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadString method removed from the WebClient class.
        /// It starts an async uploading string to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadString(this WebClient instance, Uri uri, string data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadStringAsync(uri, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadString method removed from the WebClient class.
        /// It starts an async uploading string to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadString(this WebClient instance, string uri, string method, string data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadStringAsync(uri, method, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadString method removed from the WebClient class.
        /// It starts an async uploading string to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadString(this WebClient instance, Uri uri, string method, string data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadStringAsync(uri, method, data, callback, state);
        }

        /// <summary>
        /// Adds the EndUploadString method removed from the WebClient class.
        /// It ends an async uploading string to the specified URI.
        /// </summary>
        public static string EndUploadString(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndUploadStringAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginUploadFile method removed from the WebClient class.
        /// It starts an async uploading specified local file to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadFile(this WebClient instance, string uri, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginUploadFileAsync(uri, filePath, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadFile method removed from the WebClient class.
        /// It starts an async uploading specified local file to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadFile(this WebClient instance, Uri uri, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginUploadFileAsync(uri, filePath, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadFile method removed from the WebClient class.
        /// It starts an async uploading specified local file to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadFile(this WebClient instance, string uri, string method, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginUploadFileAsync(uri, method, filePath, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadFile method removed from the WebClient class.
        /// It starts an async uploading specified local file to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadFile(this WebClient instance, Uri uri, string method, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginUploadFileAsync(uri, method, filePath, callback, state);
        }

        /// <summary>
        /// Adds the EndUploadFile method removed from the WebClient class.
        /// It ends an async uploading specified local file to the specified URI.
        /// </summary>
        public static byte[] EndUploadFile(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndUploadFileAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginUploadValues method removed from the WebClient class.
        /// It starts an async uploading name/values collection to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadValues(this WebClient instance, string uri, NameValueCollection values, AsyncCallback callback, object state)
        {
            return instance.BeginUploadValuesAsync(uri, values, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadValues method removed from the WebClient class.
        /// It starts an async uploading name/values collection to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadValues(this WebClient instance, Uri uri, NameValueCollection values, AsyncCallback callback, object state)
        {
            return instance.BeginUploadValuesAsync(uri, values, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadValues method removed from the WebClient class.
        /// It starts an async uploading name/values collection to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadValues(this WebClient instance, string uri, string method, NameValueCollection values, AsyncCallback callback, object state)
        {
            return instance.BeginUploadValuesAsync(uri, method, values, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadValues method removed from the WebClient class.
        /// It starts an async uploading name/values collection to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadValues(this WebClient instance, Uri uri, string method, NameValueCollection values, AsyncCallback callback, object state)
        {
            return instance.BeginUploadValuesAsync(uri, method, values, callback, state);
        }

        /// <summary>
        /// Adds the EndUploadValues method removed from the WebClient class.
        /// It ends an async uploading name/values collection to the specified URI.
        /// </summary>
        public static byte[] EndUploadValues(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndUploadValuesAsync(asyncResult);
        }
    }
}
