/*
 * Exposes the price-service-type operations of IPriceServiceType and, on every call, chooses
 * between two paths. When LocalCall is true, the call goes straight to a
 * Server.Economy.PriceLists.PriceServiceType instance reached through UntypedServerReference.
 * Otherwise the arguments are copied into a matching parameter object from the Api model and
 * handed to RestCall with a fixed route under /EconomyPriceListsPriceServiceType/. ParentId is the
 * one piece of state the methods share. It is pushed into the server object on the local path and
 * stamped on each remote parameter as ParentId_Transport, so it should be set before the calls
 * that depend on it.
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
	/// <summary>
	/// Each method reads LocalCall when it runs, so the same instance can answer by either path
	/// depending on that value at call time.
	/// </summary>
	public class PriceServiceType : CallerBase, IChildK2ServerComponent, IPriceServiceType
	{

		/// <summary>
		/// Builds the server-side counterpart of the same name from ConnectionSettings and
		/// CyritiaLogger; it is returned through the DatabaseAccess type the overridden member
		/// declares, and ServerReference casts it back down.
		/// </summary>
		public override DatabaseAccess CreateServerReferenceInstance()
		{
			return	new Server.Economy.PriceLists.PriceServiceType(ConnectionSettings, CyritiaLogger);
		}

		/// <summary>
		/// Typed view of UntypedServerReference, used only on the local path; the explicit cast
		/// throws InvalidCastException if that reference holds any other type, and the property is
		/// re-read on each access rather than cached here.
		/// </summary>
		private Server.Economy.PriceLists.PriceServiceType ServerReference
		{
			get
			{
				return (Server.Economy.PriceLists.PriceServiceType)UntypedServerReference;
			}
		}

		/// <summary>
		/// Backing value for ParentId, kept on the proxy so the remote path can send it even when
		/// no server object is touched.
		/// </summary>
		private int _parentId;
		public int ParentId
		{
			get 
			{ 
				return _parentId; 
			}
			// The value is always stored locally, but it reaches the server object only if
			// LocalCall is true at the moment of assignment; a value set while remote travels
			// solely as ParentId_Transport.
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
		/// Every method below follows one pattern: the local path returns the server method's
		/// result unchanged, and the remote path returns whatever RestCall&lt;T&gt; yields for its
		/// route. For example, SetName(1, 5, "Express") while remote sends OFF_Id 1, PST_Id 5,
		/// PST_Name "Express" and the current ParentId to
		/// /EconomyPriceListsPriceServiceType/SetName/ and returns that bool.
		/// </summary>
		public bool SetName(
			int OFF_Id,
			int PST_Id,
			string PST_Name
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetName(OFF_Id, PST_Id, PST_Name);
			}
			// ParentId is read here, at call time, so changing it between calls affects the next
			// request and not earlier ones.
			var parameter = new PriceServiceTypeSetNameParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, PST_Name = PST_Name, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/SetName/", parameter);
		}

		/// <summary>
		/// Keyed by a single PST_Id, whereas GetAll, GetAllVehicleTypes and GetAllAddServiceTypes
		/// take SEL_Id in the same second position; both are plain ints, so passing the wrong kind
		/// still compiles.
		/// </summary>
		public System.Data.DataSet GetAllSingle(
			int OFF_Id,
			int PST_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAllSingle(OFF_Id, PST_Id);
			}
			var parameter = new PriceServiceTypeGetAllSingleParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceServiceType/GetAllSingle/", parameter);
		}

		public System.Data.DataSet GetAllVehicleTypes(
			int OFF_Id,
			int SEL_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAllVehicleTypes(OFF_Id, SEL_Id);
			}
			var parameter = new PriceServiceTypeGetAllVehicleTypesParameter
			{
				 OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceServiceType/GetAllVehicleTypes/", parameter);
		}

		public System.Data.DataSet GetAllAddServiceTypes(
			int OFF_Id,
			int SEL_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAllAddServiceTypes(OFF_Id, SEL_Id);
			}
			var parameter = new PriceServiceTypeGetAllAddServiceTypesParameter
			{
				 OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceServiceType/GetAllAddServiceTypes/", parameter);
		}

		/// <summary>
		/// Read side of SetAllowedVehicleType: it takes the same OFF_Id and PST_Id and returns a
		/// DataSet for that one PST_Id.
		/// </summary>
		public System.Data.DataSet GetAllowedVehicleTypes(
			int OFF_Id,
			int PST_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAllowedVehicleTypes(OFF_Id, PST_Id);
			}
			var parameter = new PriceServiceTypeGetAllowedVehicleTypesParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceServiceType/GetAllowedVehicleTypes/", parameter);
		}

		public System.Data.DataSet GetAllowedAddServiceTypes(
			int OFF_Id,
			int PST_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetAllowedAddServiceTypes(OFF_Id, PST_Id);
			}
			var parameter = new PriceServiceTypeGetAllowedAddServiceTypesParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceServiceType/GetAllowedAddServiceTypes/", parameter);
		}

		/// <summary>
		/// One call changes one PST_Id/PVT_Id pair, and Allow is forwarded unchanged, so the same
		/// method serves both directions. PriceVehicleType.SetAllowedServiceType takes the same
		/// three ids and the same flag from the vehicle-type side.
		/// </summary>
		public bool SetAllowedVehicleType(
			int OFF_Id,
			int PST_Id,
			int PVT_Id,
			bool Allow
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetAllowedVehicleType(OFF_Id, PST_Id, PVT_Id, Allow);
			}
			var parameter = new PriceServiceTypeSetAllowedVehicleTypeParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, PVT_Id = PVT_Id, Allow = Allow, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/SetAllowedVehicleType/", parameter);
		}

		/// <summary>
		/// Same shape as SetAllowedVehicleType, with a PAT_Id in place of the PVT_Id and its own
		/// route and parameter type.
		/// </summary>
		public bool SetAllowedAddServiceType(
			int OFF_Id,
			int PST_Id,
			int PAT_Id,
			bool Allow
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetAllowedAddServiceType(OFF_Id, PST_Id, PAT_Id, Allow);
			}
			var parameter = new PriceServiceTypeSetAllowedAddServiceTypeParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, PAT_Id = PAT_Id, Allow = Allow, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/SetAllowedAddServiceType/", parameter);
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
			var parameter = new PriceServiceTypeGetAllParameter
			{
				 OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceServiceType/GetAll/", parameter);
		}

		public System.Data.DataSet GetSingle(
			int OFF_Id,
			int PST_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.GetSingle(OFF_Id, PST_Id);
			}
			var parameter = new PriceServiceTypeGetSingleParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, ParentId_Transport = ParentId 			}; 			return RestCall<System.Data.DataSet>("/EconomyPriceListsPriceServiceType/GetSingle/", parameter);
		}

		/// <summary>
		/// Returns the int produced by the server method or by RestCall&lt;int&gt;. Nullable
		/// arguments such as PST_EarliestSMSTime or PST_ServiceTimeFirstStopSeconds are forwarded
		/// as null on both paths, with no defaulting here.
		/// </summary>
		public int Save(
			int OFF_Id,
			int PST_Id,
			int SEL_Id,
			int DLC_Id,
			int PTS_Id,
			int PDS_Id,
			int WCA_Id,
			int ROG_Id,
			int HSE_Id,
			int PCA_Id_FreightBill,
			int PCA_Id_PackageId,
			string PST_Code,
			string PST_Name,
			string PST_Descr,
			int PST_Color,
			int PST_BackgroundColor,
			bool PST_AvailInternet,
			bool PST_DisallowSaveOrderWithoutPriceOnInternet,
			NodaTime.LocalTime? PST_EarliestSMSTime,
			NodaTime.LocalTime? PST_LatestSMSTime,
			bool PST_AutoDispatchEnabled,
			bool PST_AutoDispatchSingleLeg,
			bool PST_OffTimeIntermediate,
			bool PST_OffTimePickup,
			bool PST_OffTimeDelivery,
			bool? PST_ValidOrder,
			bool? PST_ReadyForInvoicing,
			bool? PST_NotToBeInvoiced,
			bool PST_ConstructionService,
			bool PST_UsePriceServiceVehicle,
			bool PST_SkipApprovalForChanges,
			bool PST_NoAutoConsolidation,
			bool PST_NoAutoConsignment,
			bool PST_NoLoadInDispatchScanningOnly,
			bool PST_TollCalculationEnabled,
			bool PST_TollGroupCosts,
			bool PST_TollLocalCurrency,
			bool PST_TollConsiderVehicleDimensions,
			bool PST_TollCalculateRoundTrip,
			bool PST_AllowToRecalculateETAAutomatically,
			bool PST_AllowToRecalculateRouteAutomatically,
			int? PST_ServiceTimeFirstStopSeconds,
			int? PST_ServiceTimeAdditionalStopSeconds
		)
		{
			if (LocalCall)
			{
				// The local call is positional, and many neighbouring arguments share a type (int
				// or bool). A change to the server method's parameter order would therefore still
				// compile and silently swap values, for example PST_Color and PST_BackgroundColor.
				return ServerReference.Save(OFF_Id, PST_Id, SEL_Id, DLC_Id, PTS_Id, PDS_Id, WCA_Id, ROG_Id, HSE_Id, PCA_Id_FreightBill, PCA_Id_PackageId, PST_Code, PST_Name, PST_Descr, PST_Color, PST_BackgroundColor, PST_AvailInternet, PST_DisallowSaveOrderWithoutPriceOnInternet, PST_EarliestSMSTime, PST_LatestSMSTime, PST_AutoDispatchEnabled, PST_AutoDispatchSingleLeg, PST_OffTimeIntermediate, PST_OffTimePickup, PST_OffTimeDelivery, PST_ValidOrder, PST_ReadyForInvoicing, PST_NotToBeInvoiced, PST_ConstructionService, PST_UsePriceServiceVehicle, PST_SkipApprovalForChanges, PST_NoAutoConsolidation, PST_NoAutoConsignment, PST_NoLoadInDispatchScanningOnly, PST_TollCalculationEnabled, PST_TollGroupCosts, PST_TollLocalCurrency, PST_TollConsiderVehicleDimensions, PST_TollCalculateRoundTrip, PST_AllowToRecalculateETAAutomatically, PST_AllowToRecalculateRouteAutomatically, PST_ServiceTimeFirstStopSeconds, PST_ServiceTimeAdditionalStopSeconds);
			}
			// The remote path maps by name instead. A new argument has to be added to the
			// signature, to the positional local call and to this initializer, or one of the two
			// paths will drop it.
			var parameter = new PriceServiceTypeSaveParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, SEL_Id = SEL_Id, DLC_Id = DLC_Id, PTS_Id = PTS_Id, PDS_Id = PDS_Id, WCA_Id = WCA_Id, ROG_Id = ROG_Id, HSE_Id = HSE_Id, PCA_Id_FreightBill = PCA_Id_FreightBill, PCA_Id_PackageId = PCA_Id_PackageId, PST_Code = PST_Code, PST_Name = PST_Name, PST_Descr = PST_Descr, PST_Color = PST_Color, PST_BackgroundColor = PST_BackgroundColor, PST_AvailInternet = PST_AvailInternet, PST_DisallowSaveOrderWithoutPriceOnInternet = PST_DisallowSaveOrderWithoutPriceOnInternet, PST_EarliestSMSTime = PST_EarliestSMSTime, PST_LatestSMSTime = PST_LatestSMSTime, PST_AutoDispatchEnabled = PST_AutoDispatchEnabled, PST_AutoDispatchSingleLeg = PST_AutoDispatchSingleLeg, PST_OffTimeIntermediate = PST_OffTimeIntermediate, PST_OffTimePickup = PST_OffTimePickup, PST_OffTimeDelivery = PST_OffTimeDelivery, PST_ValidOrder = PST_ValidOrder, PST_ReadyForInvoicing = PST_ReadyForInvoicing, PST_NotToBeInvoiced = PST_NotToBeInvoiced, PST_ConstructionService = PST_ConstructionService, PST_UsePriceServiceVehicle = PST_UsePriceServiceVehicle, PST_SkipApprovalForChanges = PST_SkipApprovalForChanges, PST_NoAutoConsolidation = PST_NoAutoConsolidation, PST_NoAutoConsignment = PST_NoAutoConsignment, PST_NoLoadInDispatchScanningOnly = PST_NoLoadInDispatchScanningOnly, PST_TollCalculationEnabled = PST_TollCalculationEnabled, PST_TollGroupCosts = PST_TollGroupCosts, PST_TollLocalCurrency = PST_TollLocalCurrency, PST_TollConsiderVehicleDimensions = PST_TollConsiderVehicleDimensions, PST_TollCalculateRoundTrip = PST_TollCalculateRoundTrip, PST_AllowToRecalculateETAAutomatically = PST_AllowToRecalculateETAAutomatically, PST_AllowToRecalculateRouteAutomatically = PST_AllowToRecalculateRouteAutomatically, PST_ServiceTimeFirstStopSeconds = PST_ServiceTimeFirstStopSeconds, PST_ServiceTimeAdditionalStopSeconds = PST_ServiceTimeAdditionalStopSeconds, ParentId_Transport = ParentId 			}; 			return RestCall<int>("/EconomyPriceListsPriceServiceType/Save/", parameter);
		}

		/// <summary>
		/// Nothing in this class calls CheckDelete before Delete. A caller that wants the check
		/// must make both calls itself, which on the remote path means two separate requests.
		/// </summary>
		public bool CheckDelete(
			int OFF_Id,
			int PST_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.CheckDelete(OFF_Id, PST_Id);
			}
			var parameter = new PriceServiceTypeCheckDeleteParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/CheckDelete/", parameter);
		}

		public bool Delete(
			int OFF_Id,
			int PST_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.Delete(OFF_Id, PST_Id);
			}
			var parameter = new PriceServiceTypeDeleteParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/Delete/", parameter);
		}

		/// <summary>
		/// Takes ItemId rather than PST_Id, and the parameter type carries that same name.
		/// </summary>
		public bool ChangeOrderAlpha(
			int OFF_Id,
			int ItemId
		)
		{
			if (LocalCall)
			{
				return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
			}
			var parameter = new PriceServiceTypeChangeOrderAlphaParameter
			{
				 OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/ChangeOrderAlpha/", parameter);
		}

		/// <summary>
		/// Up is forwarded as given; what true means for the order is decided by the server method,
		/// not here.
		/// </summary>
		public bool ChangeOrder(
			int OFF_Id,
			int PST_Id,
			bool Up
		)
		{
			if (LocalCall)
			{
				return ServerReference.ChangeOrder(OFF_Id, PST_Id, Up);
			}
			var parameter = new PriceServiceTypeChangeOrderParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, Up = Up, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/ChangeOrder/", parameter);
		}

		public bool SetActive(
			int OFF_Id,
			int PST_Id,
			bool PST_Active
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetActive(OFF_Id, PST_Id, PST_Active);
			}
			var parameter = new PriceServiceTypeSetActiveParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, PST_Active = PST_Active, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/SetActive/", parameter);
		}

		public bool SetDefault(
			int OFF_Id,
			int PST_Id
		)
		{
			if (LocalCall)
			{
				return ServerReference.SetDefault(OFF_Id, PST_Id);
			}
			var parameter = new PriceServiceTypeSetDefaultParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/SetDefault/", parameter);
		}

		/// <summary>
		/// Returns an int, unlike CopyRoot, which returns bool and works from a source SEL_Id to a
		/// target SEL_Id rather than from a single PST_Id.
		/// </summary>
		public int Copy(
			int OFF_Id,
			int PST_Id,
			int SEL_Id_To
		)
		{
			if (LocalCall)
			{
				return ServerReference.Copy(OFF_Id, PST_Id, SEL_Id_To);
			}
			var parameter = new PriceServiceTypeCopyParameter
			{
				 OFF_Id = OFF_Id, PST_Id = PST_Id, SEL_Id_To = SEL_Id_To, ParentId_Transport = ParentId 			}; 			return RestCall<int>("/EconomyPriceListsPriceServiceType/Copy/", parameter);
		}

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
			var parameter = new PriceServiceTypeCopyRootParameter
			{
				 OFF_Id = OFF_Id, SEL_Id_From = SEL_Id_From, SEL_Id_To = SEL_Id_To, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/CopyRoot/", parameter);
		}

		/// <summary>
		/// The two ids go positionally to the server method and by name to the parameter, so their
		/// order here must match the server signature.
		/// </summary>
		public bool ChangeOrderDrag(
			int OFF_Id,
			int PST_Id_Move,
			int PST_Id_Target
		)
		{
			if (LocalCall)
			{
				return ServerReference.ChangeOrderDrag(OFF_Id, PST_Id_Move, PST_Id_Target);
			}
			var parameter = new PriceServiceTypeChangeOrderDragParameter
			{
				 OFF_Id = OFF_Id, PST_Id_Move = PST_Id_Move, PST_Id_Target = PST_Id_Target, ParentId_Transport = ParentId 			}; 			return RestCall<bool>("/EconomyPriceListsPriceServiceType/ChangeOrderDrag/", parameter);
		}



	}
}
