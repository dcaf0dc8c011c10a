/*
 * Carries OFF_Id, PST_Id, ParentId_Transport and the PST_Active flag, which reads false unless set
 * to true.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeSetActiveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Boolean PST_Active { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
