/*
 * Creates a filtered list for a refresh data type; the office id is nullable.
 */
namespace Cyritia.Main.Common.CacheItems.Implementation;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

public interface IFilteredListFactory
{
    FilteredList<T> Create<T>(int? OFF_Id, RefreshDataMessage.DataTypes cacheType);
}
