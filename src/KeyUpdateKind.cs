/*
 * Which traffic direction gets new keys; Both (3) equals Send|Receive (1|2) even though the enum
 * is not marked as flags.
 */
namespace drabedex
{
	internal enum KeyUpdateKind
	{
		Send = 1,
		Receive = 2,
		Both = 3,
	}
}
