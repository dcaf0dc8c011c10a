/*
 * Carries OFF_Id, PET_Id, a new PET_Name and ParentId_Transport for an expense-type SetName call;
 * PET_Name stays null unless set.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeSetNameParameter
	{
		public int OFF_Id { get; set; }
		public int PET_Id { get; set; }
		public string PET_Name { get; set; }
		public int ParentId_Transport { get; set; }
}
}
