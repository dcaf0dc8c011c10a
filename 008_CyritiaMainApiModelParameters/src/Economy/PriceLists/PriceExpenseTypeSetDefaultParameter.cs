/*
 * Carries OFF_Id, PET_Id and ParentId_Transport for the expense-type SetDefault call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int PET_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
