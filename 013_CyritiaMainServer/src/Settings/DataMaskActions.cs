/*
 * Lists, saves and applies data masking actions for an OFF_Id through stored procedures. GetAll
 * maps the result rows straight to models through ExecuteModels. SaveModels makes one procedure
 * call per model, and ApplyActiveActions runs a single long procedure.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Settings
{
    public class DataMaskActions : IDataMaskActions, IDatabaseAccesssProperty
    {
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
        private readonly IDatabaseAccess _databaseAccess;
        public DataMaskActions(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.DataMaskActions, ACL_AccessLevel.ReadOnly)]
        public List<Model.DataMaskAction> GetAll(int OFF_Id)
        {
            return _databaseAccess.ExecuteModels<Model.DataMaskAction>("k2_dma_get_all", "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.DataMaskActions, ACL_AccessLevel.ReadWrite)]
        public bool SaveModels(List<Model.DataMaskAction> models)
        {
            // The non-short-circuiting &= ensures that SaveModel runs for every model, even after
            // one fails. For example, results true, false and true save all three models but
            // return false; an empty list returns true.
            var saved = true;
            foreach (var model in models)
            {
                saved &= SaveModel(model);
            }
            return saved;
        }

        [MethodAccess(AOB_AccessObject.DataMaskActions, ACL_AccessLevel.ReadWrite)]
        public bool SaveModel(Model.DataMaskAction mod)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dma_save",
                "OFF_Id", mod.OFF_Id,
                "DMA_Id", mod.DMA_Id,
                "DMD_ReplacementWord", mod.DMD_ReplacementWord,
                "DMD_MaskDataOlderThanDays", mod.DMD_MaskDataOlderThanDays,
                "DMD_Active", mod.DMD_Active);
        }

        [MethodAccess(AOB_AccessObject.DataMaskActions, ACL_AccessLevel.ReadWrite)]
        public bool ApplyActiveActions(int OFF_Id)
        {
            // Sets the command timeout for this one call to 36000 seconds, which is ten hours.
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings
            {
                TimeoutSeconds = 36000
            },
            "k2_dma_apply_active_actions",
            "OFF_Id", OFF_Id);
        }
    }
}
