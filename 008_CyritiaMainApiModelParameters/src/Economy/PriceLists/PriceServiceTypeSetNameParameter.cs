/*
 * Carries OFF_Id, PST_Id, ParentId_Transport and the PST_Name string, which is null unless
 * assigned.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeSetNameParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public String PST_Name { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
