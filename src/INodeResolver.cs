/*
 * Maps dvdjw references to koung nodes, one at a time or in sequences; typed overloads accept only
 * class types deriving from koung, and there are membership tests by reference or by node and a
 * lookup of the root container.
 */
using System.Collections.Generic;

namespace drabedex
{
	internal interface INodeResolver
	{
		IEnumerable<koung> Resolve(IEnumerable<dvdjw> references);

		IEnumerable<TNode> Resolve<TNode>(IEnumerable<dvdjw> references) where TNode : class, koung;

		koung Resolve(dvdjw reference);

		TNode Resolve<TNode>(dvdjw reference) where TNode : class, koung;

		bool Contains(dvdjw reference);

		bool Contains(koung node);

		IContainerNode GetRoot();
	}
}
