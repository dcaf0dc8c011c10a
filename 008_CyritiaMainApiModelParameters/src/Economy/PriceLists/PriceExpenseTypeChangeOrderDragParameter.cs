/*
 * Carries OFF_Id, the PET_Id_Move item and the PET_Id_Target item, plus ParentId_Transport, for an
 * expense-type drag reorder.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeChangeOrderDragParameter
	{
		public int OFF_Id { get; set; }
		public int PET_Id_Move { get; set; }
		public int PET_Id_Target { get; set; }
		public int ParentId_Transport { get; set; }
}
}
