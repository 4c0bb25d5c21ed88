/*
 * Creates an skksd session over a qoxmx channel from a version, settings and options.
 */
namespace drabedex
{
	internal interface ISessionFactory : fpnyg
	{
		skksd Create(qoxmx channel, int version, bcibk settings, azcqj options);
	}
}
