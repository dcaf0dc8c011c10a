/*
 * Carries four Int32 ids, OFF_Id, PLI_Id, PST_Id and ParentId_Transport, with no validation and a
 * default of 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListGetPriceCollectionsParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
