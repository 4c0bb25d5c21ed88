/*
 * Enumerable koung node that lists its container and dxqma children separately, adds nodes and
 * returns a dfkyl view.
 */
using System.Collections;
using System.Collections.Generic;

namespace drabedex
{
	internal interface IContainerNode : koung, IEnumerable<koung>, IEnumerable
	{
		IEnumerable<IContainerNode> GetContainers();

		IEnumerable<dxqma> GetLeaves();

		koung Add(koung node);

		dfkyl GetView();
	}
}
