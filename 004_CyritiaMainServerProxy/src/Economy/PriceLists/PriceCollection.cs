/*
 * Gives price-list screens one object for price collections, their products and their collection
 * calculations, whichever way the program reaches the database. Every method reads the static
 * LocalCall at the moment it runs, so one switch in CallerBase changes the mode of all proxies in
 * the process at once. In local mode, calls go to a server PriceCollection that is created on
 * first use and kept for this proxy's lifetime. In remote mode, each call builds a fresh parameter
 * object and goes through CallerBase.RestCall, which blocks until the HTTP answer arrives.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Proxy for price collections and their calculations; a local call goes to the server
    /// object, otherwise the same arguments and ParentId go out as a REST request.
    /// </summary>
    public class PriceCollection : CallerBase, IChildK2ServerComponent, IPriceCollection
    {
        #region Server Reference

        /// <summary>
        /// Casts the lazily created server object. The cast holds because
        /// CreateServerReferenceInstance below is the only source of that object, and reading this
        /// property in remote mode would still create one.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.PriceCollection ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.PriceCollection)UntypedServerReference; } }

        /// <summary>
        /// Builds the server class over the static ConnectionSettings and CyritiaLogger last set by
        /// a CallerBase constructor that took arguments. A proxy made with new before any such
        /// constructor has run passes null for both.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.PriceCollection(ConnectionSettings, CyritiaLogger);
        }

        #endregion

        /// <summary>
        /// Kept here as well, because a remote call has no server object to hold it and sends it
        /// with every request.
        /// </summary>
        private int _parentId;

        /// <summary>
        /// The getter always reads the proxy's own field, so the value is available in both modes,
        /// and it is what goes out as ParentId_Transport on remote calls.
        /// </summary>
        public int ParentId
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
                // The value is pushed to the server object only in local mode, and that push
                // creates the object if no call has done so yet. A value set while in remote mode
                // is not copied over if LocalCall later becomes true.
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }

        /// <summary>
        /// Renames PCO_Id under OFF_Id. The bool is the server method's own result in local mode
        /// and the deserialized Result in remote mode.
        /// </summary>
        public bool SetName(int OFF_Id, int PCO_Id, string PCO_Name)
        {
            if (LocalCall)
                return ServerReference.SetName(OFF_Id, PCO_Id, PCO_Name);
            else
            {
                // The parameter object mirrors the argument list one to one, plus
                // ParentId_Transport, and RestCall serializes it to JSON with
                // JsonSerializingSettings.
                var param = new PriceCollectionSetNameParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,PCO_Name = PCO_Name
                  ,ParentId_Transport = ParentId
                };
                // RestCall joins RemoteServer without its trailing slash and this route without
                // its leading slash, so a RemoteServer of x/ gives
                // x/EconomyPriceListsPriceCollection/SetName/. When credentials are set, a 401
                // triggers one sign-in and, if that succeeds, one retry. A status that still fails
                // throws, and a server-side exception comes back as an InvalidOperationException
                // whose message starts with this route.
                return RestCall<bool>("/EconomyPriceListsPriceCollection/SetName/", param);
            }
        }

        /// <summary>
        /// Only the origin of the result differs between modes: the remote DataSet is rebuilt from
        /// JSON, so none of its tables or rows are the server's own objects.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllSingle(OFF_Id, PCO_Id);
            else
            {
                var param = new PriceCollectionGetAllSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,ParentId_Transport = ParentId
                };
                // When the answer body deserializes to null, RestCall returns default, so this
                // DataSet can be null as well as empty.
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetAllSingle/", param);
            }
        }

        /// <summary>
        /// Takes the same OFF_Id and PCO_Id as GetAllSingle but goes to its own server method and
        /// route.
        /// </summary>
        public DataSet GetSingle(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetSingle(OFF_Id, PCO_Id);
            else
            {
                var param = new PriceCollectionGetSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetSingle/", param);
            }
        }

        /// <summary>
        /// Sends all fifteen values every time. The nullable weight and distance limits go through
        /// as null, not as zero, in both modes.
        /// </summary>
        public int Save(int OFF_Id, int PCO_Id, int PCO_PLI_Id, int PCO_PLT_Id, int PCO_PCO_Id_Parent, int PCO_PZO_Id_From, int PCO_PZO_Id_To, string PCO_Name, string PCO_Descr, decimal PCO_TrashPrice, decimal PCO_MissedPriceFactor, decimal? PCO_MinimumWeight, decimal? PCO_MaximumWeight, decimal? PCO_MinimumDistance, decimal? PCO_MaximumDistance)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, PCO_Id, PCO_PLI_Id, PCO_PLT_Id, PCO_PCO_Id_Parent, PCO_PZO_Id_From, PCO_PZO_Id_To, PCO_Name, PCO_Descr, PCO_TrashPrice, PCO_MissedPriceFactor, PCO_MinimumWeight, PCO_MaximumWeight, PCO_MinimumDistance, PCO_MaximumDistance);
            else
            {
                var param = new PriceCollectionSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,PCO_PLI_Id = PCO_PLI_Id
                  ,PCO_PLT_Id = PCO_PLT_Id
                  ,PCO_PCO_Id_Parent = PCO_PCO_Id_Parent
                  ,PCO_PZO_Id_From = PCO_PZO_Id_From
                  ,PCO_PZO_Id_To = PCO_PZO_Id_To
                  ,PCO_Name = PCO_Name
                  ,PCO_Descr = PCO_Descr
                  ,PCO_TrashPrice = PCO_TrashPrice
                  ,PCO_MissedPriceFactor = PCO_MissedPriceFactor
                  ,PCO_MinimumWeight = PCO_MinimumWeight
                  ,PCO_MaximumWeight = PCO_MaximumWeight
                  ,PCO_MinimumDistance = PCO_MinimumDistance
                  ,PCO_MaximumDistance = PCO_MaximumDistance
                  ,ParentId_Transport = ParentId
                };
                // The int comes from Result and is 0 when no ResultModel arrives. Any return
                // values RestCall writes back land in this param object, which is not returned, so
                // the int is all the caller receives.
                return RestCall<int>("/EconomyPriceListsPriceCollection/Save/", param);
            }
        }

        /// <summary>
        /// Only asks whether PCO_Id may be deleted; this proxy does not call it before Delete.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.CheckDelete(OFF_Id, PCO_Id);
            else
            {
                var param = new PriceCollectionCheckDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/CheckDelete/", param);
            }
        }

        /// <summary>
        /// Goes straight to the server's Delete with the same two values that CheckDelete takes.
        /// </summary>
        public bool Delete(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, PCO_Id);
            else
            {
                var param = new PriceCollectionDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/Delete/", param);
            }
        }

        /// <summary>
        /// Passes ItemId as it stands; unlike ChangeOrder, it has no direction argument.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            else
            {
                var param = new PriceCollectionChangeOrderAlphaParameter
                {
                   OFF_Id = OFF_Id
                  ,ItemId = ItemId
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/ChangeOrderAlpha/", param);
            }
        }

        /// <summary>
        /// Up is sent as given in both modes; which way true moves PCO_Id is decided by the server
        /// method.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PCO_Id, bool Up)
        {
            if (LocalCall)
                return ServerReference.ChangeOrder(OFF_Id, PCO_Id, Up);
            else
            {
                var param = new PriceCollectionChangeOrderParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,Up = Up
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/ChangeOrder/", param);
            }
        }

        /// <summary>
        /// PCO_Active carries the new state, so the same call serves to turn a collection both on
        /// and off.
        /// </summary>
        public bool SetActive(int OFF_Id, int PCO_Id, bool PCO_Active)
        {
            if (LocalCall)
                return ServerReference.SetActive(OFF_Id, PCO_Id, PCO_Active);
            else
            {
                var param = new PriceCollectionSetActiveParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,PCO_Active = PCO_Active
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/SetActive/", param);
            }
        }

        /// <summary>
        /// Sends only OFF_Id and PCO_Id with ParentId; no other collection is named in the call.
        /// </summary>
        public bool SetDefault(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.SetDefault(OFF_Id, PCO_Id);
            else
            {
                var param = new PriceCollectionSetDefaultParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/SetDefault/", param);
            }
        }

        /// <summary>
        /// Keyed by PLI_Id rather than PCO_Id, like GetAll and CheckResourcePriceList.
        /// </summary>
        public DataSet GetAllPriceZoneCollections(int OFF_Id, int PLI_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceZoneCollections(OFF_Id, PLI_Id);
            else
            {
                var param = new PriceCollectionGetAllPriceZoneCollectionsParameter
                {
                   OFF_Id = OFF_Id
                  ,PLI_Id = PLI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetAllPriceZoneCollections/", param);
            }
        }

        /// <summary>
        /// Needs only OFF_Id, yet ParentId_Transport still goes along, as on every remote call
        /// here.
        /// </summary>
        public DataSet GetAllPriceZones(int OFF_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceZones(OFF_Id);
            else
            {
                var param = new PriceCollectionGetAllPriceZonesParameter
                {
                   OFF_Id = OFF_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetAllPriceZones/", param);
            }
        }

        /// <summary>
        /// Sends both PCO_Id and PLI_Id; GetAllProducts below takes the same pair.
        /// </summary>
        public DataSet GetPriceCollectionsFromParent(int OFF_Id, int PCO_Id, int PLI_Id)
        {
            if (LocalCall)
                return ServerReference.GetPriceCollectionsFromParent(OFF_Id, PCO_Id, PLI_Id);
            else
            {
                var param = new PriceCollectionGetPriceCollectionsFromParentParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,PLI_Id = PLI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetPriceCollectionsFromParent/", param);
            }
        }

        /// <summary>
        /// Lists calculations for one PCO_Id, the same id that SaveCollectionCalculation receives
        /// as PCC_PCO_Id.
        /// </summary>
        public DataSet GetAllCollectionCalculations(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllCollectionCalculations(OFF_Id, PCO_Id);
            else
            {
                var param = new PriceCollectionGetAllCollectionCalculationsParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetAllCollectionCalculations/", param);
            }
        }

        /// <summary>
        /// Thirty-three values, OFF_Id included, go out by position in the local call and by name
        /// in the JSON of the remote call. A new column therefore has to be added to the server
        /// signature, the parameter class and both branches here together, and many adjacent bool
        /// arguments share one type, so a swap compiles without warning.
        /// </summary>
        public int SaveCollectionCalculation(int OFF_Id, int PCC_Id, int PCC_PCO_Id, int PCC_PCC_Id_Override, int PCC_PCP_Id, int PCC_RPC_Id, int PCC_PWD_Id, int PCC_WCA_Id, int PCC_PZC_Id, int PCC_STY_Id, int PCC_TAX_Id, int PCC_CUR_Id, string PCC_Name, string PCC_ForceZipFrom, string PCC_ForceZipTo, decimal? PCC_MinimumPrice, decimal? PCC_MaximumPrice, bool PCC_UseTotalDistance, bool PCC_UseTotalTime, bool PCC_AcceptFailure, bool PCC_NoFuelExtra, bool PCC_NoFuelExtraResource, bool PCC_NoFuelExtraOnResourceCopy, bool PCC_NoCurrencyExtra, bool PCC_NoCurrencyExtraOnResourceCopy, bool PCC_IndividualPresentation, bool PCC_IndividualPresentationOnSupplierBill, bool PCC_ExemptFromDiscount, bool PCC_ExemptFromDiscountResource, bool PCC_ResourceMandatory, bool PCC_UseBestPrice, bool PCC_UseWorstPrice, bool PCC_UseStepPrice)
        {
            if (LocalCall)
                return ServerReference.SaveCollectionCalculation(OFF_Id, PCC_Id, PCC_PCO_Id, PCC_PCC_Id_Override, PCC_PCP_Id, PCC_RPC_Id, PCC_PWD_Id, PCC_WCA_Id, PCC_PZC_Id, PCC_STY_Id, PCC_TAX_Id, PCC_CUR_Id, PCC_Name, PCC_ForceZipFrom, PCC_ForceZipTo, PCC_MinimumPrice, PCC_MaximumPrice, PCC_UseTotalDistance, PCC_UseTotalTime, PCC_AcceptFailure, PCC_NoFuelExtra, PCC_NoFuelExtraResource, PCC_NoFuelExtraOnResourceCopy, PCC_NoCurrencyExtra, PCC_NoCurrencyExtraOnResourceCopy, PCC_IndividualPresentation, PCC_IndividualPresentationOnSupplierBill, PCC_ExemptFromDiscount, PCC_ExemptFromDiscountResource, PCC_ResourceMandatory, PCC_UseBestPrice, PCC_UseWorstPrice, PCC_UseStepPrice);
            else
            {
                // Property names match the argument names, so a misplaced value is easy to spot in
                // this initializer, unlike in the positional local call above.
                var param = new PriceCollectionSaveCollectionCalculationParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PCC_PCO_Id = PCC_PCO_Id
                  ,PCC_PCC_Id_Override = PCC_PCC_Id_Override
                  ,PCC_PCP_Id = PCC_PCP_Id
                  ,PCC_RPC_Id = PCC_RPC_Id
                  ,PCC_PWD_Id = PCC_PWD_Id
                  ,PCC_WCA_Id = PCC_WCA_Id
                  ,PCC_PZC_Id = PCC_PZC_Id
                  ,PCC_STY_Id = PCC_STY_Id
                  ,PCC_TAX_Id = PCC_TAX_Id
                  ,PCC_CUR_Id = PCC_CUR_Id
                  ,PCC_Name = PCC_Name
                  ,PCC_ForceZipFrom = PCC_ForceZipFrom
                  ,PCC_ForceZipTo = PCC_ForceZipTo
                  ,PCC_MinimumPrice = PCC_MinimumPrice
                  ,PCC_MaximumPrice = PCC_MaximumPrice
                  ,PCC_UseTotalDistance = PCC_UseTotalDistance
                  ,PCC_UseTotalTime = PCC_UseTotalTime
                  ,PCC_AcceptFailure = PCC_AcceptFailure
                  ,PCC_NoFuelExtra = PCC_NoFuelExtra
                  ,PCC_NoFuelExtraResource = PCC_NoFuelExtraResource
                  ,PCC_NoFuelExtraOnResourceCopy = PCC_NoFuelExtraOnResourceCopy
                  ,PCC_NoCurrencyExtra = PCC_NoCurrencyExtra
                  ,PCC_NoCurrencyExtraOnResourceCopy = PCC_NoCurrencyExtraOnResourceCopy
                  ,PCC_IndividualPresentation = PCC_IndividualPresentation
                  ,PCC_IndividualPresentationOnSupplierBill = PCC_IndividualPresentationOnSupplierBill
                  ,PCC_ExemptFromDiscount = PCC_ExemptFromDiscount
                  ,PCC_ExemptFromDiscountResource = PCC_ExemptFromDiscountResource
                  ,PCC_ResourceMandatory = PCC_ResourceMandatory
                  ,PCC_UseBestPrice = PCC_UseBestPrice
                  ,PCC_UseWorstPrice = PCC_UseWorstPrice
                  ,PCC_UseStepPrice = PCC_UseStepPrice
                  ,ParentId_Transport = ParentId
                };
                // As with Save, the int is the deserialized Result, or 0 when RestCall gets no
                // ResultModel.
                return RestCall<int>("/EconomyPriceListsPriceCollection/SaveCollectionCalculation/", param);
            }
        }

        /// <summary>
        /// Takes PCC_Id alone, not the collection, so the calculation is addressed directly.
        /// </summary>
        public bool InactivateCollectionCalculation(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.InactivateCollectionCalculation(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceCollectionInactivateCollectionCalculationParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/InactivateCollectionCalculation/", param);
            }
        }

        /// <summary>
        /// Keyed by PCO_Id, like GetAllCollectionCalculations, but served by its own server method
        /// and route.
        /// </summary>
        public DataSet GetAllOverridableCalculations(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllOverridableCalculations(OFF_Id, PCO_Id);
            else
            {
                var param = new PriceCollectionGetAllOverridableCalculationsParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetAllOverridableCalculations/", param);
            }
        }

        /// <summary>
        /// Lists collections by PLI_Id, while GetSingle and GetAllSingle fetch a single PCO_Id
        /// instead.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int PLI_Id)
        {
            if (LocalCall)
                return ServerReference.GetAll(OFF_Id, PLI_Id);
            else
            {
                var param = new PriceCollectionGetAllParameter
                {
                   OFF_Id = OFF_Id
                  ,PLI_Id = PLI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetAll/", param);
            }
        }

        public DataSet GetAllProducts(int OFF_Id, int PCO_Id, int PLI_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllProducts(OFF_Id, PCO_Id, PLI_Id);
            else
            {
                var param = new PriceCollectionGetAllProductsParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,PLI_Id = PLI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetAllProducts/", param);
            }
        }

        /// <summary>
        /// The two nullable flags go through as null when unset, while PCR_Mandatory always has a
        /// value. In remote mode the bool result is false when no ResultModel comes back.
        /// </summary>
        public bool SavePriceCollectionProduct(int OFF_Id, int PCO_Id, int PRO_Id, bool? PCR_UseAsProduct, bool? PCR_UseAsPackageType, bool PCR_Mandatory)
        {
            if (LocalCall)
                return ServerReference.SavePriceCollectionProduct(OFF_Id, PCO_Id, PRO_Id, PCR_UseAsProduct, PCR_UseAsPackageType, PCR_Mandatory);
            else
            {
                var param = new PriceCollectionSavePriceCollectionProductParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,PRO_Id = PRO_Id
                  ,PCR_UseAsProduct = PCR_UseAsProduct
                  ,PCR_UseAsPackageType = PCR_UseAsPackageType
                  ,PCR_Mandatory = PCR_Mandatory
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/SavePriceCollectionProduct/", param);
            }
        }

        /// <summary>
        /// Checks by PLI_Id. As with every call here, a server exception in remote mode surfaces as
        /// an InvalidOperationException rather than as a false result.
        /// </summary>
        public bool CheckResourcePriceList(int OFF_Id, int PLI_Id)
        {
            if (LocalCall)
                return ServerReference.CheckResourcePriceList(OFF_Id, PLI_Id);
            else
            {
                var param = new PriceCollectionCheckResourcePriceListParameter
                {
                   OFF_Id = OFF_Id
                  ,PLI_Id = PLI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollection/CheckResourcePriceList/", param);
            }
        }

        /// <summary>
        /// Needs only OFF_Id; GetCurrencies below has the same shape.
        /// </summary>
        public DataSet GetTaxRates(int OFF_Id)
        {
            if (LocalCall)
                return ServerReference.GetTaxRates(OFF_Id);
            else
            {
                var param = new PriceCollectionGetTaxRatesParameter
                {
                   OFF_Id = OFF_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetTaxRates/", param);
            }
        }

        /// <summary>
        /// Like GetTaxRates, it sends OFF_Id plus ParentId_Transport, and it returns null when the
        /// remote answer holds no ResultModel.
        /// </summary>
        public DataSet GetCurrencies(int OFF_Id)
        {
            if (LocalCall)
                return ServerReference.GetCurrencies(OFF_Id);
            else
            {
                var param = new PriceCollectionGetCurrenciesParameter
                {
                   OFF_Id = OFF_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollection/GetCurrencies/", param);
            }
        }
    }
}
