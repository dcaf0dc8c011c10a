/*
 * Holds OFF_Id, PVT_Id and ParentId_Transport; every member is a settable Int32 defaulting to 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeGetSingleParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
