/*
 * Carries OFF_Id, PLI_Id, ParentId_Transport and PLI_Name; the name is null unless assigned.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListSetNameParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public String PLI_Name { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
