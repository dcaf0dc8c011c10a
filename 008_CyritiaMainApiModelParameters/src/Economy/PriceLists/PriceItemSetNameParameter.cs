/*
 * Carries OFF_Id, PCC_Id, a new PCC_Name and ParentId_Transport for a price-item SetName call;
 * PCC_Name stays null unless set.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemSetNameParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public string PCC_Name { get; set; }
		public int ParentId_Transport { get; set; }
}
}
