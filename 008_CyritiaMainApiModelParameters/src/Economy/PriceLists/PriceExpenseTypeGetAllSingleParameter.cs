/*
 * Carries OFF_Id, PET_Id and ParentId_Transport for the expense-type GetAllSingle call, as plain
 * properties.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeGetAllSingleParameter
	{
		public int OFF_Id { get; set; }
		public int PET_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
