/*
 * Creates a CollectionFreightItem for an OFF_Id and DEL_Id pair.
 */
namespace Cyritia.Main.Order.Data
{
    public interface ICollectionFreightItemFactory
    {
        CollectionFreightItem Create(int OFF_Id, int DEL_Id);
    }
}
