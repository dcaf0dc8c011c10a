/*
 * Contract for a parameterless factory method that returns a PriceInfo.
 */
namespace Cyritia.Main.Order.AccountPreview
{
    public interface IPriceInfoFactory
    {
        PriceInfo Create();
    }
}
