/*
 * Holds OFF_Id, PST_Id_Move, PST_Id_Target and ParentId_Transport; each is an unchecked Int32 that
 * reads 0 until set.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeChangeOrderDragParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PST_Id_Move { get; set; }
		public Int32 PST_Id_Target { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
