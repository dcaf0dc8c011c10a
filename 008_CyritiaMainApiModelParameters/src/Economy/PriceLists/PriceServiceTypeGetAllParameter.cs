/*
 * Carries OFF_Id, SEL_Id and ParentId_Transport, three Int32 values defaulting to 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeGetAllParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 SEL_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
