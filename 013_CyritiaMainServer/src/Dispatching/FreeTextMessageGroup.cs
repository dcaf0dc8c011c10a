/*
 * Loads, saves and deletes a free-text message group together with its resource rows, converting
 * between DataSet rows and the model classes. GetSingle builds the model from two result tables.
 * Save writes the group first and then handles each resource according to its SaveAction, stamping
 * the group id returned by the database onto every resource.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Dispatching
{
    public class FreeTextMessageGroup : IFreeTextMessageGroup, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public FreeTextMessageGroup(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Write)]
        public Cyritia.Main.Model.FreeTextMessageGroup GetSingle(int OFF_Id, int FMG_Id)
        {
            var retds = _databaseAccess.ExecuteDataSet("k2_fmg_get_single",
                "OFF_Id", OFF_Id,
                "FMG_Id", FMG_Id);

            var mod = new Cyritia.Main.Model.FreeTextMessageGroup();

            // An id of zero means a new group, so only the office id is set and the first table is
            // not read. The procedure must still return a second table, because the resource loop
            // below reads Tables[1] in both cases.
            if (FMG_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(retds.Tables[0].Rows[0]);
            }

            foreach (DataRow row in retds.Tables[1].Rows)
            {
                var mod2 = new FreeTextMessageGroupResource();
                mod2.Load(row);
                mod.FreeTextMessageGroupResources.Add(mod2);
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.FreeTextMessageGroup mod)
        {
            // The group is saved before its resources because the scalar returned here becomes
            // FMG_Id, so a new group has its id before any resource is linked to it. That scalar
            // must be an int for the unboxing cast to succeed.
            mod.FMG_Id = (int)_databaseAccess.ExecuteScalar("k2_fmg_save",
                "OFF_Id", mod.OFF_Id,
                "FMG_Id", mod.FMG_Id,
                "FMG_Name", mod.FMG_Name);

            foreach (var subMod in mod.FreeTextMessageGroupResources)
            {
                subMod.FMR_FMG_Id = mod.FMG_Id;

                // Only the Save and Delete actions touch the database, and resources with any
                // other action are skipped. Saved resources get their id back from the procedure,
                // while deleted ones stay in the collection.
                switch (subMod.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        subMod.FMR_Id = (int)_databaseAccess.ExecuteScalar("k2_fmg_save_resource",
                            "OFF_Id", subMod.OFF_Id,
                            "FMR_Id", subMod.FMR_Id,
                            "FMR_FMG_Id", subMod.FMR_FMG_Id,
                            "FMR_OFF_Id_Resource", subMod.FMR_OFF_Id_Resource,
                            "FMR_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(subMod.FMR_VHC_Id),
                            "FMR_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(subMod.FMR_EMP_Id));
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_fmg_delete_resource",
                            "OFF_Id", subMod.OFF_Id,
                            "FMR_Id", subMod.FMR_Id);
                        break;
                }
            }
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Delete)]
        public void Delete(
            int OFF_Id,
            int FMG_Id)
        {
            _databaseAccess.ExecuteScalar("k2_fmg_delete",
                "OFF_Id", OFF_Id,
                "FMG_Id", FMG_Id);
        }
    }
}
