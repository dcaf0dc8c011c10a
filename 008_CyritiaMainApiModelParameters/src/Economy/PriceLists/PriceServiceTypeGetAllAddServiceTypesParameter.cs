/*
 * Holds OFF_Id, SEL_Id and ParentId_Transport as settable Int32 properties with no logic.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeGetAllAddServiceTypesParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 SEL_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
