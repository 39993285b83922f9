/*
 * Declares two callback delegate types, one parameterless and one taking a CEvent.
 */
using UnionAssets.FLE;

namespace UnionAssets.FLE
{
    public delegate void EventHandlerFunction();

    public delegate void DataEventHandlerFunction(CEvent e);
}
