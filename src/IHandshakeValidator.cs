/*
 * Compares expected and actual handshake results, states or messages, returning whether each check
 * passes.
 */
namespace drabedex
{
	internal interface IHandshakeValidator
	{
		bool ValidateResult(acfxx expected, acfxx actual, pnlae context);

		bool ValidateState(dzacg expected, dzacg actual, pnlae context);

		bool ValidateMessage(dzacg expected, dzacg actual, ofhoa message);
	}
}
