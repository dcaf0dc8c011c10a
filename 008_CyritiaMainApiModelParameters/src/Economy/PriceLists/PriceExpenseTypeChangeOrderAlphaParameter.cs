/*
 * Carries OFF_Id, ItemId, ParentId_Transport and a falling flag for an expense-type
 * ChangeOrderAlpha call; falling defaults to false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public int ParentId_Transport { get; set; }
		public Boolean falling { get; set; }
}
}
