/*
 * Reads control data for forms through two k2_fuc_* stored procedures and returns their DataSets
 * unchanged. Both methods send OFF_Id, and neither adds validation or error handling.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Server
{
    /// <summary>
    /// Definuje přístup k datům závislostí prvků na formulářích
    /// </summary>
    public class FormFlow : IFormFlow, IDatabaseAccesssProperty
    {
        #region Access
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public FormFlow(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #endregion

        [MethodAccess(AOB_AccessObject.FormFlow, ACL_AccessLevel.Read)]
        public DataSet GetFormsControls(int OFF_Id, FOR_Form FOR_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_fuc_get_controls_for_form",
                "OFF_Id", OFF_Id,
                "FOR_Id", FOR_Id
                );
        }

        [MethodAccess(AOB_AccessObject.FormFlow, ACL_AccessLevel.Read)]
        public DataSet GetControls(int OFF_Id, int FOS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_fuc_get_controls",
                "OFF_Id", OFF_Id,
                "FOR_Id", FOS_Id
                );
        }
    }
}
