/*
 * Flat property bag for PVT_ settings: ids, code, name, description and profile strings, colour
 * values, Boolean switches, nullable measurements, ParentId_Transport and a mod object, with no
 * logic.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeSaveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public Int32 PVT_SEL_Id { get; set; }
		public String PVT_Code { get; set; }
		public String PVT_Name { get; set; }
		public String PVT_Descr { get; set; }
		public String PVT_VehicleProfile { get; set; }
		public Int32 PVT_Color { get; set; }
		public Int32 PVT_BackgroundColor { get; set; }
		public Boolean PVT_AvailInternet { get; set; }
		public Int32 PVT_TEV_Id { get; set; }
		public Int32 PVT_EMC_Id { get; set; }
		/// <summary>
		/// These Int32? measurements are null when unset, which is different from an explicit 0; no
		/// units or ranges are enforced here.
		/// </summary>
		public Int32? PVT_TotalWeight { get; set; }
		public Int32? PVT_AxleWeight { get; set; }
		public Int32? PVT_NumberOfAxles { get; set; }
		public Int32? PVT_Height { get; set; }
		public Int32? PVT_Length { get; set; }
		public Int32? PVT_Width { get; set; }
		public Int32? PVT_CylinderCapacity { get; set; }
		public Int32? PVT_HeightAboveFrontAxle { get; set; }
		public Boolean PVT_ParticleFilterInstalled { get; set; }
		public Int32? PVT_ServiceTimeFirstStopSeconds { get; set; }
		public Int32? PVT_ServiceTimeAdditionalStopSeconds { get; set; }
		public Int32 ParentId_Transport { get; set; }
		/// <summary>
		/// mod is null until assigned and is not kept in step with the PVT_ fields.
		/// </summary>
		public Cyritia.Main.Model.PriceVehicleType mod { get; set; }

    }
}
