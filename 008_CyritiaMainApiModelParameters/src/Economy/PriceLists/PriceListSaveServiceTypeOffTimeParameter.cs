/*
 * Holds OFF_Id, PLI_Id, PST_Id, OTG_Id and ParentId_Transport; all five are plain Int32 properties
 * that default to 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListSaveServiceTypeOffTimeParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Int32 OTG_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
