/*
 * Base for splitter handlers that save a new size through SaveSize.
 */
namespace Cyritia.Main.Common.CacheItems.Data;
public abstract class SplitterResizeAction
{
    public abstract void SaveSize(int size);
}
