/*
 * Declares Receive and Send with buffer, offset and count parameters, a settable Timeout, Close,
 * and pmnqt, which maps an int to a bool.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal interface gjbnx
    {
        int Timeout { get; set; }
        bool pmnqt(int p0);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }
}
