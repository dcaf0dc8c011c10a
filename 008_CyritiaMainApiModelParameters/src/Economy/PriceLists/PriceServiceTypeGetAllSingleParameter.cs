/*
 * Holds OFF_Id, PST_Id and ParentId_Transport as plain settable Int32 properties, nothing else.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeGetAllSingleParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
