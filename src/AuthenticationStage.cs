/*
 * Stages of user authentication, running from None through a method-specific stage to Completed.
 */
namespace drabedex
{
	internal enum AuthenticationStage
	{
		None = 0,
		Requested = 1,
		Password = 2,
		PublicKey = 3,
		KeyboardInteractive = 4,
		Completed = 5,
	}
}
