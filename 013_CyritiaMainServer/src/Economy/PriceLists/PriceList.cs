/*
 * Stores prices that belong to a price list with one stored-procedure call per method on the
 * injected IDatabaseAccess, each returning the database layer's success flag.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class PriceList : IPriceList, IDatabaseAccesssProperty
    {
        #region "Constructor(s)"

        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public PriceList(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        #endregion "Constructor(s)"

        #region "Save(s)"

        /// <summary>
        /// Links a delivery option on a price list to the price calculation given as DOP_PCC_Id,
        /// with all four ids passed unchanged.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Global, ACL_AccessLevel.View)]
        public bool SaveDeliveryOptionPrice(int OFF_Id, int PLI_Id, int DEO_Id, int DOP_PCC_Id)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pli_save_delivery_option_price_old",
                "OFF_Id", OFF_Id,
                "PLI_Id", PLI_Id,
                "DEO_Id", DEO_Id,
                "DOP_PCC_Id", DOP_PCC_Id);
        }

        /// <summary>
        /// PAP_Price is nullable and passed on as given, while the included quantity and the three
        /// flags always carry a value.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Global, ACL_AccessLevel.View)]
        public bool SaveAddServicePrice(int OFF_Id, int PLI_Id, int PAT_Id, int PAP_RPC_Id, decimal? PAP_Price, decimal PAP_IncludedQuantity, bool PAP_NoFuelExtra, bool PAP_NoCurrencyExtra, bool PAP_ExemptFromDiscount)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pli_save_add_service_price",
                "OFF_Id", OFF_Id,
                "PLI_Id", PLI_Id,
                "PAT_Id", PAT_Id,
                "PAP_RPC_Id", PAP_RPC_Id,
                "PAP_Price", PAP_Price,
                "PAP_IncludedQuantity", PAP_IncludedQuantity,
                "PAP_NoFuelExtra", PAP_NoFuelExtra,
                "PAP_NoCurrencyExtra", PAP_NoCurrencyExtra,
                "PAP_ExemptFromDiscount", PAP_ExemptFromDiscount);
        }

        #endregion "Save(s)"
    }
}
