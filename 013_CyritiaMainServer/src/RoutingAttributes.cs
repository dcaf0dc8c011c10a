/*
 * Saves or deletes routing attribute rows via stored procedures, one database call per model in
 * list order, using the IDatabaseAccess given to the constructor and exposed by DatabaseAccess.
 */
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Collections.Generic;

namespace Cyritia.Main.Server
{
    public class RoutingAttributes : IRoutingAttributes, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public RoutingAttributes(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Seven MethodAccess attributes, all at Write level for different access objects; how they
        /// combine is up to whatever reads them.
        /// </summary>
        [MethodAccess(AOB_AccessObject.KartorV2Rutter, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.KartorV2Optimering, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.Konfiguration, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.Planering, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.Nightrun, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.HandheldPlus, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(List<RoutingAttribute> models)
        {
            // There is no batching: if a call throws, earlier models stay applied and later ones
            // are not processed.
            foreach (var model in models)
            {
                // A SaveAction other than Save or Delete matches no case, and the model is
                // skipped.
                switch (model.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The scalar from k2_rat_save is unboxed to int and written back to
                        // RAT_Id, so a null or non-int result makes the cast throw. Only the seven
                        // foreign ids go through NullIfZeroOrEmpty.
                        model.RAT_Id = (int)_databaseAccess.ExecuteScalar(
                            "k2_rat_save",
                            "OFF_Id", model.OFF_Id, "RAT_Id", model.RAT_Id,
                            "RAT_PST_Id", _databaseAccess.NullIfZeroOrEmpty(model.RAT_PST_Id),
                            "RAT_PVT_Id", _databaseAccess.NullIfZeroOrEmpty(model.RAT_PVT_Id),
                            "RAT_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(model.RAT_VHC_Id),
                            "RAT_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(model.RAT_EMP_Id),
                            "RAT_VHT_Id", _databaseAccess.NullIfZeroOrEmpty(model.RAT_VHT_Id),
                            "RAT_COU_Id", _databaseAccess.NullIfZeroOrEmpty(model.RAT_COU_Id),
                            "RAT_DEO_Id", _databaseAccess.NullIfZeroOrEmpty(model.RAT_DEO_Id),
                            "RAT_Active", model.IsActive,
                            "RAT_Key", model.RAT_Key, "RAT_Value", model.RAT_Value
                        );
                        break;
                    case ModelBase.SaveActions.Delete:
                        // Delete sends only OFF_Id and RAT_Id and leaves the model unchanged.
                        _databaseAccess.ExecuteNonQuery(
                            "k2_rat_delete",
                            "OFF_Id", model.OFF_Id, "RAT_Id", model.RAT_Id
                        );
                        break;
                }
            }
        }
    }
}
