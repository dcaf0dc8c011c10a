/*
 * Creates the per-office part of a cache list from an office id, a refresh type and a load type.
 */
namespace Cyritia.Main.Common.CacheItems.Implementation;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

public interface ICacheItemListOfficeFactory
{
    CacheItemListOffice<T> Create<T>(int OFF_Id, RefreshDataMessage.DataTypes refreshDataType,
        CacheLoadTypes cacheLoadTypes) where T : DataItem;
}
