/*
 * Declares a single parameterless way to create a StateWindowWindow.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IStateWindowWindowFactory
{
    public StateWindowWindow Create();
}
