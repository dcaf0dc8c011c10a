namespace Cyritia.Main.Order.Price
{
    /// <summary>
    /// The value a weight interval of a price list is chosen by: a decimal dimension (weight,
    /// volume, area, load metres) or a whole count (packages, product quantity).
    /// </summary>
    public class IntervalValue
    {
        public decimal? Value { get; }
        public decimal? Count { get; }

        public IntervalValue(decimal? value, decimal? count = null)
        {
            Value = value;
            Count = count;
        }
    }
}
