/*
 * Mirrors the price-service-type proxy for vehicle types. Every IPriceVehicleType method calls the
 * Server.Economy.PriceLists.PriceVehicleType object obtained through UntypedServerReference when
 * LocalCall is true. Otherwise it packs its arguments into the matching parameter class and
 * returns RestCall's result for a route under /EconomyPriceListsPriceVehicleType/. ParentId is the
 * shared state: it is copied to the server object on the local path and sent as ParentId_Transport
 * with each remote request.
 */
using System.Data;
using System.Net.Http;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
	public class PriceVehicleType : CallerBase, IChildK2ServerComponent, IPriceVehicleType
	{

		/// <summary>
		/// Builds the server-side PriceVehicleType from ConnectionSettings and CyritiaLogger,
		/// returned through the DatabaseAccess type the overridden member declares.
		/// </summary>
		public override DatabaseAccess CreateServerReferenceInstance()
		{
			return	new Server.Economy.PriceLists.PriceVehicleType(ConnectionSettings, CyritiaLogger);
		}

		/// <summary>
		/// The cast fails with InvalidCastException if UntypedServerReference holds a different
		/// type, and it is reached only on the local path.
		/// </summary>
		private Server.Economy.PriceLists.PriceVehicleType ServerReference
		{
			get
			{
				return (Server.Economy.PriceLists.PriceVehicleType)UntypedServerReference;
			}
		}

		private int _parentId;
		public int ParentId
		{
			get 
			{ 
				return _parentId; 
			}
			// Stored on the proxy every time, but assigned to the server object only while
			// LocalCall is true, so a value set during a remote phase never reaches that object
			// directly.
			set
			{
				_parentId = value;
				if (LocalCall) 
				{
					ServerReference.ParentId = value;
				}
			}
		}


		/// <summary>
		/// Remote example: SetName(2, 7, "Van") sends OFF_Id 2, PVT_Id 7, PVT_Name "Van" and the
		/// current ParentId to /EconomyPriceListsPriceVehicleType/SetName/ and returns the bool
		/// that RestCall yields.
		/// </summary>
		public bool SetName(
			int OFF_Id,
			int PVT_Id,
			string PVT_Name
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetName(OFF_Id, PVT_Id, PVT_Name);
			}
			var parameter = new PriceVehicleTypeSetNameParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, PVT_Name = PVT_Name, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/SetName/", parameter);
		}

		public System.Data.DataSet GetAllSingle(
			int OFF_Id,
			int PVT_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAllSingle(OFF_Id, PVT_Id);
			}
			var parameter = new PriceVehicleTypeGetAllSingleParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceVehicleType/GetAllSingle/", parameter);
		}

		public System.Data.DataSet GetSingle(
			int OFF_Id,
			int PVT_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetSingle(OFF_Id, PVT_Id);
			}
			var parameter = new PriceVehicleTypeGetSingleParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceVehicleType/GetSingle/", parameter);
		}

		/// <summary>
		/// Returns an int from either path. The selection id is named PVT_SEL_Id here, while other
		/// methods use a bare SEL_Id. The int? values are forwarded as null without defaults.
		/// </summary>
		public int Save(
			int OFF_Id,
			int PVT_Id,
			int PVT_SEL_Id,
			string PVT_Code,
			string PVT_Name,
			string PVT_Descr,
			string PVT_VehicleProfile,
			int PVT_Color,
			int PVT_BackgroundColor,
			bool PVT_AvailInternet,
			int PVT_TEV_Id,
			int PVT_EMC_Id,
			int? PVT_TotalWeight,
			int? PVT_AxleWeight,
			int? PVT_NumberOfAxles,
			int? PVT_Height,
			int? PVT_Length,
			int? PVT_Width,
			int? PVT_CylinderCapacity,
			int? PVT_HeightAboveFrontAxle,
			bool PVT_ParticleFilterInstalled,
			int? PVT_ServiceTimeFirstStopSeconds,
			int? PVT_ServiceTimeAdditionalStopSeconds
		)
		{
			if (LocalCall)
			{
				// This call is positional, and the run of int? arguments from PVT_TotalWeight to
				// PVT_HeightAboveFrontAxle all share one type. A reordering on the server side
				// would still compile and swap those values.
				return ServerReference.Save(OFF_Id, PVT_Id, PVT_SEL_Id, PVT_Code, PVT_Name, PVT_Descr, PVT_VehicleProfile, PVT_Color, PVT_BackgroundColor, PVT_AvailInternet, PVT_TEV_Id, PVT_EMC_Id, PVT_TotalWeight, PVT_AxleWeight, PVT_NumberOfAxles, PVT_Height, PVT_Length, PVT_Width, PVT_CylinderCapacity, PVT_HeightAboveFrontAxle, PVT_ParticleFilterInstalled, PVT_ServiceTimeFirstStopSeconds, PVT_ServiceTimeAdditionalStopSeconds);
			}
			// Named mapping: any new argument must be added here, to the signature and to the
			// local call, so that both paths send the same data.
			var parameter = new PriceVehicleTypeSaveParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, PVT_SEL_Id = PVT_SEL_Id, PVT_Code = PVT_Code, PVT_Name = PVT_Name, PVT_Descr = PVT_Descr, PVT_VehicleProfile = PVT_VehicleProfile, PVT_Color = PVT_Color, PVT_BackgroundColor = PVT_BackgroundColor, PVT_AvailInternet = PVT_AvailInternet, PVT_TEV_Id = PVT_TEV_Id, PVT_EMC_Id = PVT_EMC_Id, PVT_TotalWeight = PVT_TotalWeight, PVT_AxleWeight = PVT_AxleWeight, PVT_NumberOfAxles = PVT_NumberOfAxles, PVT_Height = PVT_Height, PVT_Length = PVT_Length, PVT_Width = PVT_Width, PVT_CylinderCapacity = PVT_CylinderCapacity, PVT_HeightAboveFrontAxle = PVT_HeightAboveFrontAxle, PVT_ParticleFilterInstalled = PVT_ParticleFilterInstalled, PVT_ServiceTimeFirstStopSeconds = PVT_ServiceTimeFirstStopSeconds, PVT_ServiceTimeAdditionalStopSeconds = PVT_ServiceTimeAdditionalStopSeconds, ParentId_Transport = ParentId 			}; 			return RestCall<int>("/EconomyPriceListsPriceVehicleType/Save/", parameter);
		}

		/// <summary>
		/// CheckDelete and Delete are independent calls; Delete here does not consult CheckDelete.
		/// </summary>
		public bool CheckDelete(
			int OFF_Id,
			int PVT_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.CheckDelete(OFF_Id, PVT_Id);
			}
			var parameter = new PriceVehicleTypeCheckDeleteParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/CheckDelete/", parameter);
		}

		public bool Delete(
			int OFF_Id,
			int PVT_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.Delete(OFF_Id, PVT_Id);
			}
			var parameter = new PriceVehicleTypeDeleteParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/Delete/", parameter);
		}

		public bool ChangeOrderAlpha(
			int OFF_Id,
			int ItemId
		)
		{
			if (LocalCall)
			{
				return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
			}
			var parameter = new PriceVehicleTypeChangeOrderAlphaParameter
			{
				 OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/ChangeOrderAlpha/", parameter);
		}

		public bool ChangeOrder(
			int OFF_Id,
			int PVT_Id,
			bool Up
		)
		{
			if (LocalCall)
			{
				return ServerReference.ChangeOrder(OFF_Id, PVT_Id, Up);
			}
			var parameter = new PriceVehicleTypeChangeOrderParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, Up = Up, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/ChangeOrder/", parameter);
		}

		public bool SetActive(
			int OFF_Id,
			int PVT_Id,
			bool PVT_Active
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetActive(OFF_Id, PVT_Id, PVT_Active);
			}
			var parameter = new PriceVehicleTypeSetActiveParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, PVT_Active = PVT_Active, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/SetActive/", parameter);
		}

		public bool SetDefault(
			int OFF_Id,
			int PVT_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetDefault(OFF_Id, PVT_Id);
			}
			var parameter = new PriceVehicleTypeSetDefaultParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/SetDefault/", parameter);
		}

		/// <summary>
		/// Copies one PVT_Id towards SEL_Id_To and returns an int, whereas CopyRoot works on a
		/// source and a target SEL_Id and returns bool.
		/// </summary>
		public int Copy(
			int OFF_Id,
			int PVT_Id,
			int SEL_Id_To
		)
		{
			if (LocalCall)
			{
				return ServerReference.Copy(OFF_Id, PVT_Id, SEL_Id_To);
			}
			var parameter = new PriceVehicleTypeCopyParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, SEL_Id_To = SEL_Id_To, ParentId_Transport = ParentId 			}; 			return RestCall<int>("/EconomyPriceListsPriceVehicleType/Copy/", parameter);
		}

		/// <summary>
		/// Counterpart of PriceServiceType.SetAllowedVehicleType, with the same ids and Allow flag
		/// addressed from the vehicle-type side; one call changes one PVT_Id/PST_Id pair.
		/// </summary>
		public bool SetAllowedServiceType(
			int OFF_Id,
			int PVT_Id,
			int PST_Id,
			bool Allow
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetAllowedServiceType(OFF_Id, PVT_Id, PST_Id, Allow);
			}
			var parameter = new PriceVehicleTypeSetAllowedServiceTypeParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, PST_Id = PST_Id, Allow = Allow, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/SetAllowedServiceType/", parameter);
		}

		/// <summary>
		/// Keyed by PVT_Id, while GetAllServiceTypes and GetAll below are keyed by SEL_Id. Both ids
		/// arrive as the second int argument, so mixing them up still compiles.
		/// </summary>
		public System.Data.DataSet GetAllowedServiceTypes(
			int OFF_Id,
			int PVT_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAllowedServiceTypes(OFF_Id, PVT_Id);
			}
			var parameter = new PriceVehicleTypeGetAllowedServiceTypesParameter
			{
				 OFF_Id = OFF_Id, PVT_Id = PVT_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceVehicleType/GetAllowedServiceTypes/", parameter);
		}

		public System.Data.DataSet GetAllServiceTypes(
			int OFF_Id,
			int SEL_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAllServiceTypes(OFF_Id, SEL_Id);
			}
			var parameter = new PriceVehicleTypeGetAllServiceTypesParameter
			{
				 OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceVehicleType/GetAllServiceTypes/", parameter);
		}

		public System.Data.DataSet GetAll(
			int OFF_Id,
			int SEL_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAll(OFF_Id, SEL_Id);
			}
			var parameter = new PriceVehicleTypeGetAllParameter
			{
				 OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceVehicleType/GetAll/", parameter);
		}

		/// <summary>
		/// Works on a whole SEL_Id source and target rather than on one PVT_Id, and returns bool
		/// where Copy returns int.
		/// </summary>
		public bool CopyRoot(
			int OFF_Id,
			int SEL_Id_From,
			int SEL_Id_To
		)
		{
			if (LocalCall)
			{
				return ServerReference.CopyRoot(OFF_Id, SEL_Id_From, SEL_Id_To);
			}
			var parameter = new PriceVehicleTypeCopyRootParameter
			{
				 OFF_Id = OFF_Id, SEL_Id_From = SEL_Id_From, SEL_Id_To = SEL_Id_To, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/CopyRoot/", parameter);
		}

		/// <summary>
		/// PVT_Id_Move and PVT_Id_Target go positionally to the server method and by name to the
		/// parameter, so their order here must match the server signature.
		/// </summary>
		public bool ChangeOrderDrag(
			int OFF_Id,
			int PVT_Id_Move,
			int PVT_Id_Target
		)
		{
			if (LocalCall)
			{
				return ServerReference.ChangeOrderDrag(OFF_Id, PVT_Id_Move, PVT_Id_Target);
			}
			var parameter = new PriceVehicleTypeChangeOrderDragParameter
			{
				 OFF_Id = OFF_Id, PVT_Id_Move = PVT_Id_Move, PVT_Id_Target = PVT_Id_Target, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceVehicleType/ChangeOrderDrag/", parameter);
		}



	}
}
