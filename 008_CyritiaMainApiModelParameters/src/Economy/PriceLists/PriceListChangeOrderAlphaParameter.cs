/*
 * Settable holder for OFF_Id, ItemId, ParentId_Transport and falling; unset values read 0 or
 * false.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListChangeOrderAlphaParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 ItemId { get; set; }
		public Int32 ParentId_Transport { get; set; }
		public Boolean falling { get; set; }
	}
}
