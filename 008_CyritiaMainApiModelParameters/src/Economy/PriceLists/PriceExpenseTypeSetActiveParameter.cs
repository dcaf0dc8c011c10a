/*
 * Carries OFF_Id, PET_Id, the PET_Active flag and ParentId_Transport for an expense-type SetActive
 * call; PET_Active defaults to false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PET_Id { get; set; }
		public bool PET_Active { get; set; }
		public int ParentId_Transport { get; set; }
}
}
