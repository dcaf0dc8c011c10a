/*
 * Adds, reads and searches routing log entries, each method making one stored-procedure call on
 * the IDatabaseAccess given to the constructor and mapping the result onto Model.RoutingLog.
 */
using System;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data;
using System.Collections.Generic;

namespace Cyritia.Main.Server
{
    public class RoutingLog : IRoutingLog, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public RoutingLog(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Model.RoutingLog is qualified because a bare RoutingLog here would name this class.
        /// </summary>
        [MethodAccess(AOB_AccessObject.RuttLoggLog, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(Model.RoutingLog model)
        {
            // The id from k2_rol_add_log passes through Util.CheckForNullInteger before it is
            // stored in ROL_Id. Only the vehicle and employee ids go through NullIfZeroOrEmpty.
            model.ROL_Id = Util.CheckForNullInteger(
                _databaseAccess.ExecuteScalar(
                    "k2_rol_add_log",
                    "OFF_Id", model.OFF_Id,
                    "ROL_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(model.ROL_VHC_Id),
                    "ROL_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(model.ROL_EMP_Id),
                    "ROL_Manual", model.ROL_Manual,
                    "ROL_IsMulti", model.ROL_IsMulti,
                    "ROL_Input", model.ROL_Input,
                    "ROL_Output", model.ROL_Output,
                    "ROL_Duration", model.ROL_Duration
                )
            );
        }

        [MethodAccess(AOB_AccessObject.RuttLoggLog, ACL_AccessLevel.Read)]
        public Model.RoutingLog? GetRoutingLog(int OFF_Id, int ROL_Id)
        {
            // Only this call sets a 60-second timeout. The result is nullable, so callers must
            // handle a missing row.
            return _databaseAccess.ExecuteModel<Model.RoutingLog>(
                new ExecuteSettings() { TimeoutSeconds = 60 },
                "k2_rol_get_log",
                "OFF_Id", OFF_Id,
                "ROL_Id", ROL_Id
            );
        }

        [MethodAccess(AOB_AccessObject.RuttLoggLog, ACL_AccessLevel.Read)]
        public List<Model.RoutingLog> Search(int OFF_Id, int VHC_Id, int EMP_Id, bool? ROL_Manual, bool? ROL_IsMulti, DateTime from, DateTime to)
        {
            // The parameter names here differ from Save's (Manual, Multi, from, to). The nullable
            // ROL_Manual and ROL_IsMulti are passed as given.
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_rol_search", "OFF_Id", OFF_Id,
                "ROL_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "ROL_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "Manual", ROL_Manual, "Multi", ROL_IsMulti, "from", from, "to", to
            );

            List<Model.RoutingLog> models = new List<Model.RoutingLog>();
            // When Util.DataSetEmpty reports no data the list stays empty, so Search returns an
            // empty list rather than null.
            if (!Util.DataSetEmpty(ds))
            {
                // Only the first table is read, and each row fills a new model through Load, in
                // row order.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Model.RoutingLog model = new Model.RoutingLog();
                    model.Load(dr);
                    models.Add(model);
                }
            }

            return models;
        }
    }
}
