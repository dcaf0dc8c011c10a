/*
 * Carries OFF_Id, the parent PCI_PCC_Id, the PCI_PCC_Id_SubItem link, a PCI_Order value and
 * ParentId_Transport for a sub-item Save call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemSaveSubItemParameter
	{
		public int OFF_Id { get; set; }
		public int PCI_PCC_Id { get; set; }
		public int PCI_PCC_Id_SubItem { get; set; }
		public int PCI_Order { get; set; }
		public int ParentId_Transport { get; set; }
}
}
