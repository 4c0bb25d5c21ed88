/*
 * Parses ofhoa messages from raw bytes or a cbvnk reader, optionally with an oryox context; typed
 * overloads narrow the result, and each result comes wrapped in ewswe.
 */
namespace drabedex
{
	internal interface IMessageParser
	{
		ewswe<TMessage> Parse<TMessage>(ctdwy<byte> data) where TMessage : ofhoa;

		ewswe<ofhoa> Parse(ctdwy<byte> data);

		ewswe<ofhoa> Parse(ctdwy<byte> data, oryox context);

		ewswe<ofhoa> Parse(cbvnk reader, oryox context);

		ewswe<TMessage> Parse<TMessage>(cbvnk reader, oryox context) where TMessage : ofhoa;

		ewswe<ofhoa> ParseHandshake(ctdwy<byte> data);

		ewswe<ofhoa> ParseHandshake(cbvnk reader);

		/// <summary>
		/// Unlike the Parse overloads, this returns the ofhoa message itself rather than an ewswe
		/// wrapper.
		/// </summary>
		ofhoa ReadMessage(cbvnk reader, oryox context);
	}
}
