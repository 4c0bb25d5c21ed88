/*
 * Exposes SSL settings and an optional certificate validator, with HasValidator telling whether
 * one is present.
 */
using Rebex.Net;

namespace drabedex
{
	internal interface ICertificateValidationHost
	{
		bool HasValidator { get; }

		void Validate(SslCertificateValidationEventArgs e);

		SslSettings Settings { get; }
	}
}
