/*
 * Settable holder for OFF_Id, PLI_Id and ParentId_Transport; it has no logic, so callers supply
 * every id.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListGetAllOptionsPriceCollectionCalculationsParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
