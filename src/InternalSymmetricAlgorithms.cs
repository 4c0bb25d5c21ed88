/*
 * A SymmetricKeyAlgorithmId value, 7, given by cast rather than by a named member.
 */
using Rebex.Security.Cryptography;

namespace drabedex
{
	internal static class InternalSymmetricAlgorithms
	{
		public const SymmetricKeyAlgorithmId Additional = (SymmetricKeyAlgorithmId)7;
	}
}
