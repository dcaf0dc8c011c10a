/*
 * Carries five Int32 ids, OFF_Id, PLI_Id, PAT_Id, OTG_Id and ParentId_Transport, each settable and
 * 0 until assigned.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListSaveAddServiceTypeOffTimeParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 PAT_Id { get; set; }
		public Int32 OTG_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
