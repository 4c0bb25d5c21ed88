/*
 * Turns an ofhoa message into a ctdwy byte sequence.
 */
namespace drabedex
{
	internal interface IMessageSerializer
	{
		ctdwy<byte> Serialize(ofhoa message);
	}
}
