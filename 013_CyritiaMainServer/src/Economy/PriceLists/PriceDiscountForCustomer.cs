/*
 * Offers customer-level discount operations that take and return plain values instead of models.
 * GetAll returns the raw dataset of one customer's discounts on a price list, Save stores a
 * discount from individual arguments and returns its id, and Delete removes one discount by id.
 * Each method is a single stored-procedure call on the injected IDatabaseAccess, so no state is
 * kept between calls.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class PriceDiscountForCustomer : IPriceDiscountForCustomer, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public PriceDiscountForCustomer(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// The DataSet is returned unchanged, so callers depend on the procedure's table and column
        /// layout.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Global, ACL_AccessLevel.View)]
        public DataSet GetAll(int OFF_Id, int PLI_Id, int CUS_Id)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_pdi_get_all_for_customer",
                "OFF_Id", OFF_Id,
                "PLI_Id", PLI_Id,
                "CUS_Id", CUS_Id);
        }

        /// <summary>
        /// Unlike PriceDiscount.Save, this passes no order value. OFF_Id, PDI_Id, PLI_Id and PPT_Id
        /// are sent unchanged, every other id is first passed through NullIfZeroOrEmpty, and the
        /// nullable bounds, factors and fixed amounts go through as given.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Global, ACL_AccessLevel.View)]
        public int Save(
            int OFF_Id,
            int PDI_Id,
            int PLI_Id,
            int PPT_Id,
            int CUS_Id,
            int CUC_Id,
            int DCT_Id,
            int PST_Id,
            int PVT_Id,
            int PAT_Id,
            int PET_Id,
            int PZO_Id_From,
            int PZO_Id_To,
            int CUS_Id_From,
            int CUS_Id_To,
            int PCO_Id,
            int PCC_Id,
            int STY_Id,
            int TAR_Id,
            decimal? PDI_MinimumWeight,
            decimal? PDI_MaximumWeight,
            decimal? PDI_MinimumDistance,
            decimal? PDI_MaximumDistance,
            string PDI_Name,
            decimal? PDI_PFactorPrice,
            decimal? PDI_PFactorKickBack,
            decimal? PDI_PFactorDriverExtra,
            decimal? PDI_FixedPrice,
            decimal? PDI_FixedKickBack,
            decimal? PDI_FixedDriverExtra,
            decimal? PDI_AdjustPrice)
        {
            // The scalar from the procedure, converted by Util.CheckForNullInteger, is the
            // method's result.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                "k2_pdi_save",
                "OFF_Id", OFF_Id,
                "PDI_Id", PDI_Id,
                "PLI_Id", PLI_Id,
                "PPT_Id", PPT_Id,
                "CUS_Id", _databaseAccess.NullIfZeroOrEmpty(CUS_Id),
                "CUC_Id", _databaseAccess.NullIfZeroOrEmpty(CUC_Id),
                "DCT_Id", _databaseAccess.NullIfZeroOrEmpty(DCT_Id),
                "PST_Id", _databaseAccess.NullIfZeroOrEmpty(PST_Id),
                "PVT_Id", _databaseAccess.NullIfZeroOrEmpty(PVT_Id),
                "PAT_Id", _databaseAccess.NullIfZeroOrEmpty(PAT_Id),
                "PET_Id", _databaseAccess.NullIfZeroOrEmpty(PET_Id),
                "PZO_Id_From", _databaseAccess.NullIfZeroOrEmpty(PZO_Id_From),
                "PZO_Id_To", _databaseAccess.NullIfZeroOrEmpty(PZO_Id_To),
                "CUS_Id_From", _databaseAccess.NullIfZeroOrEmpty(CUS_Id_From),
                "CUS_Id_To", _databaseAccess.NullIfZeroOrEmpty(CUS_Id_To),
                "PCO_Id", _databaseAccess.NullIfZeroOrEmpty(PCO_Id),
                "PCC_Id", _databaseAccess.NullIfZeroOrEmpty(PCC_Id),
                "STY_Id", _databaseAccess.NullIfZeroOrEmpty(STY_Id),
                "TAR_Id", _databaseAccess.NullIfZeroOrEmpty(TAR_Id),
                "PDI_MinimumWeight", PDI_MinimumWeight,
                "PDI_MaximumWeight", PDI_MaximumWeight,
                "PDI_MinimumDistance", PDI_MinimumDistance,
                "PDI_MaximumDistance", PDI_MaximumDistance,
                "PDI_Name", PDI_Name,
                "PDI_PFactorPrice", PDI_PFactorPrice,
                "PDI_PFactorKickBack", PDI_PFactorKickBack,
                "PDI_PFactorDriverExtra", PDI_PFactorDriverExtra,
                "PDI_FixedPrice", PDI_FixedPrice,
                "PDI_FixedKickBack", PDI_FixedKickBack,
                "PDI_FixedDriverExtra", PDI_FixedDriverExtra,
                "PDI_AdjustPrice", PDI_AdjustPrice));
        }

        /// <summary>
        /// Uses the same delete procedure as PriceDiscount.Save and returns the database layer's
        /// success flag.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Global, ACL_AccessLevel.View)]
        public bool Delete(int OFF_Id, int PDI_Id)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pdi_delete",
                "OFF_Id", OFF_Id,
                "PDI_Id", PDI_Id);
        }
    }
}
