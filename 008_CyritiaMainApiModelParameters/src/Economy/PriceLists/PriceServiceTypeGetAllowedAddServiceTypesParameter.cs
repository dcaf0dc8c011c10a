/*
 * Holds OFF_Id, PST_Id and ParentId_Transport as settable Int32 values without any behaviour.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeGetAllowedAddServiceTypesParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
