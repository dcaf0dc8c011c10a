/*
 * Builds a Generic price mode object from one PPT_PricePriceType value.
 */
namespace Cyritia.Main.Order.Price.PriceMode
{
	public interface IGenericFactory
	{
		Order.Price.PriceMode.Generic Create(Cyritia.Main.Model.Tables.PPT_PricePriceType ppt);
	}
}
