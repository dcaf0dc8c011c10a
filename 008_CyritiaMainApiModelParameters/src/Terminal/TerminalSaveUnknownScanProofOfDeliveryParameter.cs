/*
 * Carries the ids, timestamp, text fields and position for a proof of delivery. The string fields
 * stay null unless set, and an unset POD_DateTime reads as DateTime.MinValue.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalSaveUnknownScanProofOfDeliveryParameter
	{
		public int OFF_Id { get; set; }
		public int UPS_Id { get; set; }
		public int UFS_Id { get; set; }
		public int UPP_Id_Latest { get; set; }
		public int POO_Id { get; set; }
		public int POT_Id { get; set; }
		public int POT_Id_Sub { get; set; }
		public DateTime POD_DateTime { get; set; }
		public string POD_Name { get; set; }
		public string POD_Descr { get; set; }
		public string POD_Comment { get; set; }
		public string POD_Signature { get; set; }
		/// <summary>
		/// POD_Latitude and POD_longitude are non-nullable decimals, so an absent position reads as
		/// 0 rather than null.
		/// </summary>
		public decimal POD_Latitude { get; set; }
		public decimal POD_longitude { get; set; }
	}
}
