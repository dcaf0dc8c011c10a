/*
 * Contract for a parameterless factory method that returns a CollectionFreight.
 */
namespace Cyritia.Main.Order.CalculateWeights
{
    public interface ICollectionFreightFactory
    {
        CollectionFreight Create();
    }
}
