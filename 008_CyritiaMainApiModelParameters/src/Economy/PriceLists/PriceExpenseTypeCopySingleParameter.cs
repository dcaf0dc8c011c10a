/*
 * Carries OFF_Id, the PET_Id to copy, a SEL_Id_To target and ParentId_Transport for the
 * expense-type CopySingle call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeCopySingleParameter
	{
		public int OFF_Id { get; set; }
		public int PET_Id { get; set; }
		public int SEL_Id_To { get; set; }
		public int ParentId_Transport { get; set; }
}
}
