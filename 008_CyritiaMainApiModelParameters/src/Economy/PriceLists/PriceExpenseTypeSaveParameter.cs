/*
 * Carries the flat PET_ fields of an expense type for its Save call, plus ParentId_Transport and
 * an optional mod object of the model's PriceExpenseType type.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeSaveParameter
	{
		public int OFF_Id { get; set; }
		public int PET_Id { get; set; }
		public int PET_SEL_Id { get; set; }
		public int PET_TAX_Id { get; set; }
		public int PET_CUR_Id { get; set; }
		public string PET_Name { get; set; }
		public string PET_Descr { get; set; }
		public int ParentId_Transport { get; set; }
		/// <summary>
		/// Null unless assigned; this class does not fill the flat PET_ fields from it or the other
		/// way round.
		/// </summary>
		public Cyritia.Main.Model.PriceExpenseType mod { get; set; }
}
}
