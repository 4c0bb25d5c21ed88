/*
 * koung node with ordered children, exposing the first and last child and iftol start and end
 * positions.
 */
using System.Collections;
using System.Collections.Generic;

namespace drabedex
{
	internal interface IParentNode : koung, IEnumerable<koung>, IEnumerable
	{
		koung First { get; }

		koung GetLast();

		iftol GetStart();

		iftol GetEnd();
	}
}
