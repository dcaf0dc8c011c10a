/*
 * Holds a limit paired with a price, plus optional resource, minimum and maximum prices and a
 * Scale flag.
 */
namespace Cyritia.Main.Common.CacheItems.Data
{
    public interface IMatrixPriceIntervalPair
    {
        decimal Limit { get; set; }
        decimal Price { get; set; }
        decimal? PriceResource { get; set; }
        decimal? MinimumPrice { get; set; }
        decimal? MaximumPrice { get; set; }
        bool Scale { get; set; }
    }
}
