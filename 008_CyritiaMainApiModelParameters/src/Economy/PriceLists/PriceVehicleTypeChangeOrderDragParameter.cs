/*
 * Holds OFF_Id, PVT_Id_Move, PVT_Id_Target and ParentId_Transport as plain Int32 properties that
 * read 0 when unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeChangeOrderDragParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id_Move { get; set; }
		public Int32 PVT_Id_Target { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
