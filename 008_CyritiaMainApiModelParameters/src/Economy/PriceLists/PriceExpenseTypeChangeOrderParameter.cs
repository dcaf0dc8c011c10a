/*
 * Carries OFF_Id, PET_Id, two direction flags named up and Up, and ParentId_Transport for an
 * expense-type ChangeOrder call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PET_Id { get; set; }
		public bool up { get; set; }
		public int ParentId_Transport { get; set; }
		public Boolean Up { get; set; }
}
}
