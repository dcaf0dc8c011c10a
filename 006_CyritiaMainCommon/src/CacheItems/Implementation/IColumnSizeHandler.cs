
/*
 * Receives a new column width, together with the shift key state, and a new column order.
 */
namespace Cyritia.Main.Common.CacheItems.Implementation;

public interface IColumnSizeHandler
{
    void NewWidth(double width, bool shiftKeyDown);
    void NewOrder(int order);
}
