/*
 * Reads and writes consignment type records and their auto consignment column settings through the
 * injected IDatabaseAccess, passing OFF_Id on each call. GetNew builds an unsaved model with
 * defaults and eleven preset column rows. GetSingle loads a record from a two-table result, and
 * Search maps the first table of a result into a list through FillModelList. Save must write the
 * header first, because the CNT_Id it returns is stamped onto every column row before that row is
 * saved or deleted.
 */
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    public class ConsignmentType(IDatabaseAccess databaseAccess) : IEditorDataAccess, IConsignmentType, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once from the primary constructor, shared by every method and exposed through
        /// DatabaseAccess.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Read)]
        public Model.ConsignmentType GetNew(int OFF_Id)
        {
            // Defaults for a new record are CNT_Credit true, CNT_Invoice false and CNT_MinimumCost
            // 0. No CNT_Id is set here, so Save later receives the model's default value for it.
            var mod = new Model.ConsignmentType() { OFF_Id = OFF_Id, CNT_Credit = true, CNT_Invoice = false, CNT_MinimumCost = 0 };
            // The local helper captures mod and appends a column row with only CTC_OCC_Id set,
            // cast from the enum to int; CTC_CNT_Id is left for Save to stamp.
            void addAutoConsignmentColumn(OCC_OrderCheckColumnControl column)
            {
                mod.ConsignmentTypeAutoConsignmentColumnControlSettingsIncluded.Add(
                    new ConsignmentTypeAutoConsignmentColumnControlSetting
                    {
                        CTC_OCC_Id = (int)column,
                    });
            }

            // Eleven rows are preset, one for each listed OCC_OrderCheckColumnControl value, so a
            // new type starts with these eleven rows in its list.
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_Brutto);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_Brutto2);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_Brutto3);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_CBM);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_CBM2);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_CBM3);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_SingleUnits);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_An);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_An2);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_An3);
            addAutoConsignmentColumn(OCC_OrderCheckColumnControl.CCS_LDM);

            return mod;
        }

        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int CNT_Id, bool CNT_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cnt_set_active",
                "OFF_Id", OFF_Id,
                "CNT_Id", CNT_Id,
                "CNT_Active", CNT_Active
            );
        }

        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int CNT_Id)
        {
            // True only when the scalar, after CheckForNullInteger, equals 0; any other value
            // makes this false.
            return _databaseAccess.ExecuteScalar("k2_cnt_check_delete",
                "OFF_Id", OFF_Id,
                "CNT_Id", CNT_Id

            ).CheckForNullInteger() == 0;
        }


        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int CNT_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cnt_delete",
                "OFF_Id", OFF_Id,
                "CNT_Id", CNT_Id
            );
        }

        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Update)]
        public void SetDefault(int OFF_Id, int CNT_Id)
        {
            var res = _databaseAccess.ExecuteDataSet("k2_cnt_set_default",
                "OFF_Id", OFF_Id,
                "CNT_Id", CNT_Id);
        }

        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Order)]
        public bool ChangeOrder(int OFF_Id, int CNT_Id, bool Up)
        {
            return false;
        }


        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Order)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Read)]
        public List<Model.ConsignmentType> Search(int OFF_Id, bool activeOnly)
        {

            // activeOnly is only passed on; this method does no filtering of its own.
            var ds = _databaseAccess.ExecuteDataSet("k2_cnt_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly
            );
            return FillModelList(ds);
        }

        /// <summary>
        /// Maps each row of the first table with LoadAsSearchResult and ignores any other table; an
        /// empty table gives an empty list.
        /// </summary>
        private static List<Model.ConsignmentType> FillModelList(DataSet ds)
        {
            List<Model.ConsignmentType> result = [];
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                var consignmentType = new Model.ConsignmentType();
                consignmentType.LoadAsSearchResult(r);
                result.Add(consignmentType);
            }
            return result;
        }

        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Read)]
        public Model.ConsignmentType GetSingle(int OFF_Id, int CNT_Id)
        {

            // The call runs even when CNT_Id is 0, because the second table is read in both
            // branches below, so the result must always have at least two tables.
            var ds = _databaseAccess.ExecuteDataSet("k2_cnt_get_single",
                "OFF_Id", OFF_Id,
                "CNT_Id", CNT_Id
            );

            var cnt = new Model.ConsignmentType();
            // CNT_Id 0 means a new record: only OFF_Id is set and the first table is not read. For
            // any other id, Rows[0] must exist or indexing throws.
            if (CNT_Id == 0)
            {
                cnt.OFF_Id = OFF_Id;
            }
            else
            {
                cnt.Load(ds.Tables[0].Rows[0]);

            }
            // Every row of the second table becomes one column setting on the result, for new and
            // existing records alike.
            foreach (DataRow r in ds.Tables[1].Rows)
            {
                ConsignmentTypeAutoConsignmentColumnControlSetting autoConsignmentColumn = new();
                autoConsignmentColumn.Load(r);
                cnt.ConsignmentTypeAutoConsignmentColumnControlSettingsIncluded.Add(autoConsignmentColumn);
            }

            return cnt;
        }


        [MethodAccess(AOB_AccessObject.ConsignmentType, ACL_AccessLevel.Save)]
        [ReferenceIdValue]
        public void Save(Model.ConsignmentType mod)
        {
            // The header is saved first and its returned id is written back to mod. The (int) cast
            // throws if the scalar is null or not an int, so the call must return the id.
            // CNT_DEL_Id_Template and CNT_CCS_Id_Emission go through NullIfZeroOrEmpty, unlike the
            // other ids.
            mod.CNT_Id = (int)_databaseAccess.ExecuteScalar("k2_cnt_save",
                "OFF_Id", mod.OFF_Id,
                "CNT_Id", mod.CNT_Id,
                "CNT_Name", mod.CNT_Name,
                "CNT_REP_Id_FreightBill", mod.CNT_REP_Id_FreightBill,
                "CNT_OSE_Id", mod.CNT_OSE_Id,
                "CNT_PCA_Id_FreightBill", mod.CNT_PCA_Id_FreightBill,
                "CNT_PCA_Id_PackageId", mod.CNT_PCA_Id_PackageId,
                "CNT_DEL_Id_Template", _databaseAccess.NullIfZeroOrEmpty(mod.CNT_DEL_Id_Template),
                "CNT_CUS_Id_DispatchingConsignment", mod.CNT_CUS_Id_DispatchingConsignment,
                "CNT_CCS_Id", mod.CNT_CCS_Id,
                "CNT_CCS_Id_Emission", _databaseAccess.NullIfZeroOrEmpty(mod.CNT_CCS_Id_Emission),
                "CNT_LowestChildCount", mod.CNT_LowestChildCount,
                "CNT_MinimumCost", mod.CNT_MinimumCost,
                "CNT_CreateNewAddresses", mod.CNT_CreateNewAddresses,
                "CNT_UseCustomerPrice", mod.CNT_UseCustomerPrice,
                "CNT_SummarizeCustomerPrice", mod.CNT_SummarizeCustomerPrice,
                "CNT_ConsignmentShipmentsShareUpdate", mod.CNT_ConsignmentShipmentsShareUpdate,
                "CNT_PropagateAddressChanges", mod.CNT_PropagateAddressChanges,
                "CNT_ResetStatusOnUnconsign", mod.CNT_ResetStatusOnUnconsign,
                "CNT_AddStartAddressFromLatestVehicleDeliveryAddress", mod.CNT_AddStartAddressFromLatestVehicleDeliveryAddress,
                "CNT_Credit", mod.CNT_Credit,
                "CNT_Invoice", mod.CNT_Invoice,
                "CNT_InvoiceInstead", mod.CNT_InvoiceInstead
            );
            // Runs after the header save, so a new record's fresh CNT_Id reaches every column row,
            // including rows being deleted.
            foreach (ConsignmentTypeAutoConsignmentColumnControlSetting autoConsignmentColumn in mod.ConsignmentTypeAutoConsignmentColumnControlSettingsIncluded)
            {
                autoConsignmentColumn.CTC_CNT_Id = mod.CNT_Id;
                // Rows whose SaveAction is neither Save nor Delete are skipped, although their
                // CTC_CNT_Id was still updated above.
                switch (autoConsignmentColumn.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The id returned for the column row is written back onto it.
                        autoConsignmentColumn.CTC_Id = (int)_databaseAccess.ExecuteScalar("k2_cnt_save_column",
                            "OFF_Id", mod.OFF_Id,
                            "CTC_Id", autoConsignmentColumn.CTC_Id,
                            "CTC_OCC_Id", autoConsignmentColumn.CTC_OCC_Id,
                            "CTC_CNT_Id", autoConsignmentColumn.CTC_CNT_Id
                        );
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_cnt_delete_column",
                            "OFF_Id", autoConsignmentColumn.OFF_Id,
                            "CTC_Id", autoConsignmentColumn.CTC_Id
                        );
                        // Resetting CTC_Id to 0 marks the row as no longer stored, so a later Save
                        // of it sends 0 as its id.
                        autoConsignmentColumn.CTC_Id = 0;
                        break;
                }
            }
        }
    }
}
