/*
 * Forwards price item and sub item operations either to an in-process server object or over REST,
 * and chooses between them by LocalCall on every call. On the local path each method gives its
 * arguments unchanged to the same-named method of the server object. On the remote path it copies
 * them into a parameter object of its own type, adds ParentId as ParentId_Transport, and hands it
 * to RestCall with a fixed route. ParentId is the only shared state: the setter always stores it
 * but forwards it only when LocalCall is true, and remote requests read the stored value at call
 * time, so it should be set before the operations.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Proxy for price items and their sub items; a local call goes to the server object,
    /// otherwise the same arguments and ParentId go out as a REST request.
    /// </summary>
    public class PriceItem : CallerBase, IChildK2ServerComponent, IPriceItem
    {
        #region Server Reference

        /// <summary>
        /// Casts UntypedServerReference to the price item server class on every access. A different
        /// type throws InvalidCastException; a null reference yields null, so the next member call
        /// throws NullReferenceException.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.PriceItem ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.PriceItem)UntypedServerReference; } }

        /// <summary>
        /// Builds the price item server object from the inherited ConnectionSettings and
        /// CyritiaLogger; ParentId is not passed here and reaches that object only through the
        /// ParentId setter.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.PriceItem(ConnectionSettings, CyritiaLogger);
        }

        #endregion

        /// <summary>
        /// Kept here as well, because a remote call has no server object to hold it and sends it
        /// with every request.
        /// </summary>
        private int _parentId;

        public int ParentId
        {
            // Returns the stored copy, not the server object's value, whichever path is in use.
            get
            {
                return _parentId;
            }
            // Setting ParentId with LocalCall false changes only the stored value; the server
            // object gets the value only from a set made while LocalCall is true.
            set
            {
                _parentId = value;
                // With LocalCall true the value goes through ServerReference, so the cast rules of
                // that property apply to this setter as well.
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }

        /// <summary>
        /// The id here is named PCC_Id, the same name the calculation proxy uses; only the
        /// parameter types and routes tell the two apart.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.CheckDelete(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceItemCheckDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceItem/CheckDelete/", param);
            }
        }

        /// <summary>
        /// Delete calls neither CheckDelete nor DeleteSubItems; a caller wanting those must make
        /// each call itself.
        /// </summary>
        public bool Delete(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceItemDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceItem/Delete/", param);
            }
        }

        /// <summary>
        /// Keyed by the same PCC_Id as Delete, but it has its own route and parameter type.
        /// </summary>
        public bool DeleteSubItems(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.DeleteSubItems(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceItemDeleteSubItemsParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceItem/DeleteSubItems/", param);
            }
        }

        /// <summary>
        /// Lists by PLI_Id; GetAllSubItems lists by PCC_Id, and GetAllPriceItems takes both.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int PLI_Id)
        {
            if (LocalCall)
                return ServerReference.GetAll(OFF_Id, PLI_Id);
            else
            {
                var param = new PriceItemGetAllParameter
                {
                   OFF_Id = OFF_Id
                  ,PLI_Id = PLI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetAll/", param);
            }
        }

        /// <summary>
        /// Reads the sub items of one PCC_Id; it pairs with SaveSubItem and DeleteSubItems, which
        /// also take PCC ids.
        /// </summary>
        public DataSet GetAllSubItems(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllSubItems(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceItemGetAllSubItemsParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetAllSubItems/", param);
            }
        }

        /// <summary>
        /// The only read here that takes both PCC_Id and PLI_Id; on the remote path both are sent
        /// along with ParentId_Transport.
        /// </summary>
        public DataSet GetAllPriceItems(int OFF_Id, int PCC_Id, int PLI_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceItems(OFF_Id, PCC_Id, PLI_Id);
            else
            {
                var param = new PriceItemGetAllPriceItemsParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PLI_Id = PLI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetAllPriceItems/", param);
            }
        }

        /// <summary>
        /// Returns a DataSet for one PCC_Id from the server object or from RestCall&lt;DataSet&gt;,
        /// with no filtering in the proxy.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllSingle(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceItemGetAllSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetAllSingle/", param);
            }
        }

        /// <summary>
        /// PCC_Active is forwarded as is, so switching an item off and on is the same call with a
        /// different flag.
        /// </summary>
        public bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active)
        {
            if (LocalCall)
                return ServerReference.SetActive(OFF_Id, PCC_Id, PCC_Active);
            else
            {
                var param = new PriceItemSetActiveParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PCC_Active = PCC_Active
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceItem/SetActive/", param);
            }
        }

        /// <summary>
        /// Takes no flag: only the ids reach the server, which decides the effect.
        /// </summary>
        public bool SetDefault(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.SetDefault(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceItemSetDefaultParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceItem/SetDefault/", param);
            }
        }

        /// <summary>
        /// Example: with ParentId 9 and LocalCall false, SetName(1, 4, name) sends OFF_Id 1, PCC_Id
        /// 4, the name and ParentId_Transport 9 to /EconomyPriceListsPriceItem/SetName/.
        /// </summary>
        public bool SetName(int OFF_Id, int PCC_Id, string PCC_Name)
        {
            if (LocalCall)
                return ServerReference.SetName(OFF_Id, PCC_Id, PCC_Name);
            else
            {
                var param = new PriceItemSetNameParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PCC_Name = PCC_Name
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceItem/SetName/", param);
            }
        }

        /// <summary>
        /// Unlike the other item calls, the id here is named ItemId on both paths rather than
        /// PCC_Id.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            else
            {
                var param = new PriceItemChangeOrderAlphaParameter
                {
                   OFF_Id = OFF_Id
                  ,ItemId = ItemId
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceItem/ChangeOrderAlpha/", param);
            }
        }

        /// <summary>
        /// up is only forwarded; the proxy never reads it.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PCC_Id, bool up)
        {
            if (LocalCall)
                return ServerReference.ChangeOrder(OFF_Id, PCC_Id, up);
            else
            {
                var param = new PriceItemChangeOrderParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,up = up
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceItem/ChangeOrder/", param);
            }
        }

        /// <summary>
        /// Takes the same arguments as GetAllSingle but stays a separate call, with a separate
        /// route and parameter type.
        /// </summary>
        public DataSet GetSingle(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetSingle(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceItemGetSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetSingle/", param);
            }
        }

        /// <summary>
        /// Forwards every argument, by position to the server method and by name into the parameter
        /// object. Adding or reordering a parameter means changing the signature, the server call
        /// and the parameter object together. Because of the long runs of adjacent int and bool
        /// arguments, a swapped pair still compiles.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int PCC_PLI_Id, int PCC_PCO_Id, int PCC_PIY_Id, int PCC_PRG_Id, int PCC_PCP_Id, int PCC_RPC_Id, int PCC_STY_Id, int PCC_PWD_Id, int PCC_WCA_Id, int PCC_PZC_Id, int PCC_TAX_Id, int PCC_PAE_Id, int PCC_RPS_Id, int PCC_CUR_Id, string PCC_Code, string PCC_Name, string PCC_Descr, string PCC_ForceZipFrom, string PCC_ForceZipTo, decimal? PCC_MinimumPrice, decimal? PCC_MaximumPrice, decimal? PCC_DefaultQuantity, bool PCC_UseTotalDistance, bool PCC_UseTotalTime, bool PCC_AcceptFailure, bool PCC_NoFuelExtra, bool PCC_NoFuelExtraResource, bool PCC_NoFuelExtraOnResourceCopy, bool PCC_NoCurrencyExtra, bool PCC_NoCurrencyExtraOnResourceCopy, bool PCC_ConstructionServiceItem, bool PCC_NotResourceConstructionService, bool PCC_ExemptFromDiscount, bool PCC_ExemptFromDiscountResource, bool PCC_ResourceMandatory, bool PCC_UseBestPrice, bool PCC_UseWorstPrice, bool PCC_UseStepPrice, bool PCC_UseMainPrice, bool PCC_UseMainPriceQuantity, bool PCC_ForceMaterialSite, bool PCC_IndividualPresentation, bool PCC_IndividualPresentationOnSupplierBill, bool PCC_Invoice, bool PCC_Credit, bool PCC_AvailInternet, bool PCC_AvailableInMobileDevice, bool PCC_TollFee, bool PCC_AutomaticCost, int? PCC_ServiceTimeFirstStopSeconds, int? PCC_ServiceTimeAdditionalStopSeconds)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, PCC_Id, PCC_PLI_Id, PCC_PCO_Id, PCC_PIY_Id, PCC_PRG_Id, PCC_PCP_Id, PCC_RPC_Id, PCC_STY_Id, PCC_PWD_Id, PCC_WCA_Id, PCC_PZC_Id, PCC_TAX_Id, PCC_PAE_Id, PCC_RPS_Id, PCC_CUR_Id, PCC_Code, PCC_Name, PCC_Descr, PCC_ForceZipFrom, PCC_ForceZipTo, PCC_MinimumPrice, PCC_MaximumPrice, PCC_DefaultQuantity, PCC_UseTotalDistance, PCC_UseTotalTime, PCC_AcceptFailure, PCC_NoFuelExtra, PCC_NoFuelExtraResource, PCC_NoFuelExtraOnResourceCopy, PCC_NoCurrencyExtra, PCC_NoCurrencyExtraOnResourceCopy, PCC_ConstructionServiceItem, PCC_NotResourceConstructionService, PCC_ExemptFromDiscount, PCC_ExemptFromDiscountResource, PCC_ResourceMandatory, PCC_UseBestPrice, PCC_UseWorstPrice, PCC_UseStepPrice, PCC_UseMainPrice, PCC_UseMainPriceQuantity, PCC_ForceMaterialSite, PCC_IndividualPresentation, PCC_IndividualPresentationOnSupplierBill, PCC_Invoice, PCC_Credit, PCC_AvailInternet, PCC_AvailableInMobileDevice, PCC_TollFee, PCC_AutomaticCost, PCC_ServiceTimeFirstStopSeconds, PCC_ServiceTimeAdditionalStopSeconds);
            else
            {
                // The three decimal? values and the two int? values may be null and travel as null
                // on both paths; the proxy supplies no default for them.
                var param = new PriceItemSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PCC_PLI_Id = PCC_PLI_Id
                  ,PCC_PCO_Id = PCC_PCO_Id
                  ,PCC_PIY_Id = PCC_PIY_Id
                  ,PCC_PRG_Id = PCC_PRG_Id
                  ,PCC_PCP_Id = PCC_PCP_Id
                  ,PCC_RPC_Id = PCC_RPC_Id
                  ,PCC_STY_Id = PCC_STY_Id
                  ,PCC_PWD_Id = PCC_PWD_Id
                  ,PCC_WCA_Id = PCC_WCA_Id
                  ,PCC_PZC_Id = PCC_PZC_Id
                  ,PCC_TAX_Id = PCC_TAX_Id
                  ,PCC_PAE_Id = PCC_PAE_Id
                  ,PCC_RPS_Id = PCC_RPS_Id
                  ,PCC_CUR_Id = PCC_CUR_Id
                  ,PCC_Code = PCC_Code
                  ,PCC_Name = PCC_Name
                  ,PCC_Descr = PCC_Descr
                  ,PCC_ForceZipFrom = PCC_ForceZipFrom
                  ,PCC_ForceZipTo = PCC_ForceZipTo
                  ,PCC_MinimumPrice = PCC_MinimumPrice
                  ,PCC_MaximumPrice = PCC_MaximumPrice
                  ,PCC_DefaultQuantity = PCC_DefaultQuantity
                  ,PCC_UseTotalDistance = PCC_UseTotalDistance
                  ,PCC_UseTotalTime = PCC_UseTotalTime
                  ,PCC_AcceptFailure = PCC_AcceptFailure
                  ,PCC_NoFuelExtra = PCC_NoFuelExtra
                  ,PCC_NoFuelExtraResource = PCC_NoFuelExtraResource
                  ,PCC_NoFuelExtraOnResourceCopy = PCC_NoFuelExtraOnResourceCopy
                  ,PCC_NoCurrencyExtra = PCC_NoCurrencyExtra
                  ,PCC_NoCurrencyExtraOnResourceCopy = PCC_NoCurrencyExtraOnResourceCopy
                  ,PCC_ConstructionServiceItem = PCC_ConstructionServiceItem
                  ,PCC_NotResourceConstructionService = PCC_NotResourceConstructionService
                  ,PCC_ExemptFromDiscount = PCC_ExemptFromDiscount
                  ,PCC_ExemptFromDiscountResource = PCC_ExemptFromDiscountResource
                  ,PCC_ResourceMandatory = PCC_ResourceMandatory
                  ,PCC_UseBestPrice = PCC_UseBestPrice
                  ,PCC_UseWorstPrice = PCC_UseWorstPrice
                  ,PCC_UseStepPrice = PCC_UseStepPrice
                  ,PCC_UseMainPrice = PCC_UseMainPrice
                  ,PCC_UseMainPriceQuantity = PCC_UseMainPriceQuantity
                  ,PCC_ForceMaterialSite = PCC_ForceMaterialSite
                  ,PCC_IndividualPresentation = PCC_IndividualPresentation
                  ,PCC_IndividualPresentationOnSupplierBill = PCC_IndividualPresentationOnSupplierBill
                  ,PCC_Invoice = PCC_Invoice
                  ,PCC_Credit = PCC_Credit
                  ,PCC_AvailInternet = PCC_AvailInternet
                  ,PCC_AvailableInMobileDevice = PCC_AvailableInMobileDevice
                  ,PCC_TollFee = PCC_TollFee
                  ,PCC_AutomaticCost = PCC_AutomaticCost
                  ,PCC_ServiceTimeFirstStopSeconds = PCC_ServiceTimeFirstStopSeconds
                  ,PCC_ServiceTimeAdditionalStopSeconds = PCC_ServiceTimeAdditionalStopSeconds
                  ,ParentId_Transport = ParentId
                };
                // Returns the int from RestCall<int>; the route is a literal and does not follow a
                // rename of Save.
                return RestCall<int>("/EconomyPriceListsPriceItem/Save/", param);
            }
        }

        /// <summary>
        /// Sends PCI_PCC_Id, PCI_PCC_Id_SubItem and PCI_Order unchanged. The proxy neither checks
        /// that the two ids differ nor adjusts PCI_Order, and it returns the int as the server or
        /// RestCall&lt;int&gt; gives it.
        /// </summary>
        public int SaveSubItem(int OFF_Id, int PCI_PCC_Id, int PCI_PCC_Id_SubItem, int PCI_Order)
        {
            if (LocalCall)
                return ServerReference.SaveSubItem(OFF_Id, PCI_PCC_Id, PCI_PCC_Id_SubItem, PCI_Order);
            else
            {
                var param = new PriceItemSaveSubItemParameter
                {
                   OFF_Id = OFF_Id
                  ,PCI_PCC_Id = PCI_PCC_Id
                  ,PCI_PCC_Id_SubItem = PCI_PCC_Id_SubItem
                  ,PCI_Order = PCI_Order
                  ,ParentId_Transport = ParentId
                };
                return RestCall<int>("/EconomyPriceListsPriceItem/SaveSubItem/", param);
            }
        }

        /// <summary>
        /// This call and the three lookup calls below take only OFF_Id. They still send
        /// ParentId_Transport on the remote path, as every parameter object in this class does.
        /// </summary>
        public DataSet GetAllProductGroups(int OFF_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllProductGroups(OFF_Id);
            else
            {
                var param = new PriceItemGetAllProductGroupsParameter
                {
                   OFF_Id = OFF_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetAllProductGroups/", param);
            }
        }

        /// <summary>
        /// Same shape as GetAllProductGroups, on its own route and with its own parameter type.
        /// </summary>
        public DataSet GetAllTaxRates(int OFF_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllTaxRates(OFF_Id);
            else
            {
                var param = new PriceItemGetAllTaxRatesParameter
                {
                   OFF_Id = OFF_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetAllTaxRates/", param);
            }
        }

        public DataSet GetAllCurrencies(int OFF_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllCurrencies(OFF_Id);
            else
            {
                var param = new PriceItemGetAllCurrenciesParameter
                {
                   OFF_Id = OFF_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetAllCurrencies/", param);
            }
        }

        /// <summary>
        /// Like the other lookups, returns a DataSet from the server object or from
        /// RestCall&lt;DataSet&gt;, with no filtering in the proxy.
        /// </summary>
        public DataSet GetAllResourcePricingSettings(int OFF_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllResourcePricingSettings(OFF_Id);
            else
            {
                var param = new PriceItemGetAllResourcePricingSettingsParameter
                {
                   OFF_Id = OFF_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceItem/GetAllResourcePricingSettings/", param);
            }
        }
    }
}
