/*
 * Reads a customer group's discounts on a price list as a raw dataset and deletes single
 * discounts, each with one stored-procedure call on the injected IDatabaseAccess.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class PriceDiscountForGroup : IPriceDiscountForGroup, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public PriceDiscountForGroup(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Global, ACL_AccessLevel.View)]
        public DataSet GetAll(int OFF_Id, int PLI_Id, int CUC_Id)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_pdi_get_all_for_group",
                "OFF_Id", OFF_Id,
                "PLI_Id", PLI_Id,
                "CUC_Id", CUC_Id);
        }

        /// <summary>
        /// Same procedure as PriceDiscountForCustomer.Delete: only the office and discount id are
        /// sent, and the group is not passed.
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
