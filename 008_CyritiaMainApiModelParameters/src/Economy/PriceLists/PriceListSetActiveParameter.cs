/*
 * Carries OFF_Id, PLI_Id, ParentId_Transport and the PLI_Active flag; an unset flag reads false.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListSetActiveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Boolean PLI_Active { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
