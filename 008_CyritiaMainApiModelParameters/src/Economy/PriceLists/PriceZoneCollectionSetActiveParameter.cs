/*
 * Carries OFF_Id, PZC_Id, ParentId_Transport and the PZC_Active flag, which reads false unless set
 * to true.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionSetActiveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Boolean PZC_Active { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
