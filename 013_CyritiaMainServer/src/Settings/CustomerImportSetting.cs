/*
 * Lists and batch-saves customer import key and value settings for one OFF_Id through
 * IDatabaseAccess. The public Save walks a list and sends each model to the private Save or Delete
 * according to its SaveAction.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
    public class CustomerImportSetting(IDatabaseAccess databaseAccess) : ICustomerImportSetting, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        [MethodAccess(AOB_AccessObject.CustomerImportSettings, ACL_AccessLevel.Read)]
        public List<Model.CustomerImportSetting> GetAll(int OFF_Id) => _databaseAccess.ExecuteModels<Model.CustomerImportSetting>("k2_cis_get_all",
                "OFF_Id", OFF_Id
            );

        [MethodAccess(AOB_AccessObject.CustomerImportSettings, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public bool Save(int OFF_Id, List<Model.CustomerImportSetting> models)
        {
            // Starts true and is ANDed with each result, so one failure makes the batch false. &=
            // still evaluates the right side, so later models are still processed after a failure.
            // Example: Save ok, Delete fails, Save ok gives true & false & true = false.
            var success = true;
            foreach (var mod in models)
            {
                // Models whose SaveAction is neither Save nor Delete are skipped and do not change
                // the result.
                switch (mod.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        success &= Save(OFF_Id, mod);
                        break;
                    case ModelBase.SaveActions.Delete:
                        success &= Delete(OFF_Id, mod);
                        break;
                }
            }
            return success;
        }

        /// <summary>
        /// The OFF_Id argument is sent; the model's own OFF_Id is not used.
        /// </summary>
        private bool Delete(int OFF_Id, Model.CustomerImportSetting model) =>
         _databaseAccess.ExecuteNonQuery(
                "k2_cis_delete",
                "OFF_Id", OFF_Id,
                "CIS_Id", model.CIS_Id
            );

        [ReferenceIdValue]
        private bool Save(int OFF_Id, Model.CustomerImportSetting model)
        {
            // CIS_Id goes through NullIfZeroOrEmpty, while key and value are sent as they are.
            var CIS_Id = _databaseAccess.ExecuteScalar(
                 "k2_cis_save",
                "OFF_Id", OFF_Id,
                "CIS_Id", _databaseAccess.NullIfZeroOrEmpty(model.CIS_Id),
                "CIS_Key", model.CIS_Key,
                "CIS_Value", model.CIS_Value
            ).CheckForNullInteger();
            // A returned 0 counts as failure and leaves model.CIS_Id as it was; any other value is
            // written back to the model.
            if (CIS_Id != 0)
            {
                model.CIS_Id = CIS_Id;
                return true;
            }
            else
                return false;
        }

    }
}
