/*
 * Carries OFF_Id, PCO_Id and ParentId_Transport for the group-discount
 * GetSelectableCollectionCalculations call; unset values stay 0.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountForGroupGetSelectableCollectionCalculationsParameter
	{
		public int OFF_Id { get; set; }
		public int PCO_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
