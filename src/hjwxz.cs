/*
 * An int-backed enum with the values 0 to 2; cwyng's sirpe and bknqq both take it as their first
 * argument.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal enum hjwxz : int
    {
        rmxuw = 0,
        qufpp = 1,
        vzgrd = 2,
    }
}
