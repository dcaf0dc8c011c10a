/*
 * Carries OFF_Id, a SEL_Id_From source, a SEL_Id_To target and ParentId_Transport for the
 * expense-type CopyRoot call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceExpenseTypeCopyRootParameter
	{
		public int OFF_Id { get; set; }
		public int SEL_Id_From { get; set; }
		public int SEL_Id_To { get; set; }
		public int ParentId_Transport { get; set; }
}
}
