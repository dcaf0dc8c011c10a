/*
 * Holds OFF_Id, PLI_Id and ParentId_Transport as settable Int32 values, nothing more.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListSetDefaultParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
