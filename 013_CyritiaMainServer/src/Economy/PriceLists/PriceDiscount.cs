/*
 * Saves and lists price discounts through stored procedures on the injected IDatabaseAccess,
 * working on the model type imported as PriceDiscountModel. Save walks the given models and stores
 * or deletes each one according to its SaveAction, then writes the resulting id back into the
 * model. GetAll returns an office's discounts, filtered by the optional price list, customer group
 * and customer ids, each loaded from a data row.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Utility;
using PriceDiscountModel = Cyritia.Main.Model.PriceDiscount;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class PriceDiscount : Interfaces.Economy.PriceLists.IPriceDiscount, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public PriceDiscount(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Each model gets its own call with no shared transaction, and models with any other
        /// SaveAction are skipped. After the loop, saved models hold their stored ids and deleted
        /// ones hold 0.
        /// </summary>
        [ReferenceIdValue]
        [MethodAccess(AOB_AccessObject.Prices_QuotationDiscount, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.Prices_Prices, ACL_AccessLevel.Edit)]
        public void Save(List<PriceDiscountModel> models)
        {
            foreach (var priceDiscount in models)
            {
                switch (priceDiscount.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The procedure's scalar is cast straight to int and becomes PDI_Id, so it
                        // must return the row id.
                        priceDiscount.PDI_Id = (int)_databaseAccess.ExecuteScalar(
                            "k2_pdi_save_new",
                            "OFF_Id", priceDiscount.OFF_Id,
                            "PDI_Id", priceDiscount.PDI_Id,
                            "PDI_PLI_Id", priceDiscount.PDI_PLI_Id,
                            "PDI_PPT_Id", priceDiscount.PDI_PPT_Id,
                            "PDI_CUS_Id", priceDiscount.PDI_CUS_Id,
                            "PDI_CUC_Id", priceDiscount.PDI_CUC_Id,
                            "PDI_DCT_Id", priceDiscount.PDI_DCT_Id,
                            "PDI_PST_Id", priceDiscount.PDI_PST_Id,
                            "PDI_PVT_Id", priceDiscount.PDI_PVT_Id,
                            "PDI_PAT_Id", priceDiscount.PDI_PAT_Id,
                            "PDI_PET_Id", priceDiscount.PDI_PET_Id,
                            "PDI_PZO_Id_From", priceDiscount.PDI_PZO_Id_From,
                            "PDI_PZO_Id_To", priceDiscount.PDI_PZO_Id_To,
                            "PDI_CUS_Id_From", priceDiscount.PDI_CUS_Id_From,
                            "PDI_CUS_Id_To", priceDiscount.PDI_CUS_Id_To,
                            "PDI_PCO_Id", priceDiscount.PDI_PCO_Id,
                            "PDI_PCC_Id", priceDiscount.PDI_PCC_Id,
                            "PDI_STY_Id", priceDiscount.PDI_STY_Id,
                            "PDI_TAR_Id", priceDiscount.PDI_TAR_Id,
                            "PDI_Order", priceDiscount.PDI_Order,
                            "PDI_MinimumWeight", priceDiscount.PDI_MinimumWeight,
                            "PDI_MaximumWeight", priceDiscount.PDI_MaximumWeight,
                            "PDI_MinimumDistance", priceDiscount.PDI_MinimumDistance,
                            "PDI_MaximumDistance", priceDiscount.PDI_MaximumDistance,
                            "PDI_Name", priceDiscount.PDI_Name,
                            "PDI_PFactorPrice", priceDiscount.PDI_PFactorPrice,
                            "PDI_PFactorKickBack", priceDiscount.PDI_PFactorKickBack,
                            "PDI_PFactorDriverExtra", priceDiscount.PDI_PFactorDriverExtra,
                            "PDI_FixedPrice", priceDiscount.PDI_FixedPrice,
                            "PDI_FixedKickBack", priceDiscount.PDI_FixedKickBack,
                            "PDI_FixedDriverExtra", priceDiscount.PDI_FixedDriverExtra,
                            "PDI_AdjustPrice", priceDiscount.PDI_AdjustPrice);
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery(
                            "k2_pdi_delete",
                            "OFF_Id", priceDiscount.OFF_Id,
                            "PDI_Id", priceDiscount.PDI_Id);
                        // Clearing the id marks the model as no longer stored.
                        priceDiscount.PDI_Id = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Listed under four access objects at View level. PLI_Id, CUC_Id and CUS_Id are handed to
        /// the procedure as given, nulls included, and only the first result table is read.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Prices_QuotationDiscount, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Prices_Prices, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.SaleQuotation_GetCosts, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Referral_GetCosts, ACL_AccessLevel.View)]
        public List<PriceDiscountModel> GetAll(int OFF_Id, int? PLI_Id, int? CUC_Id, int? CUS_Id)
        {
            var dataSet = _databaseAccess.ExecuteDataSet(
                "k2_pdi_get_all",
                "OFF_Id", OFF_Id,
                "PLI_Id", PLI_Id,
                "CUC_Id", CUC_Id,
                "CUS_Id", CUS_Id);
            var list = new List<PriceDiscountModel>();
            foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows)
            {
                var priceDiscount = new PriceDiscountModel();
                priceDiscount.Load(dataRow);
                list.Add(priceDiscount);
            }

            return list;
        }
    }
}
