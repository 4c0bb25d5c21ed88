/*
 * Async check of a username and password that completes with true or false.
 */
using System.Threading.Tasks;

namespace drabedex
{
	internal delegate Task<bool> PasswordValidator(string username, string password);
}
