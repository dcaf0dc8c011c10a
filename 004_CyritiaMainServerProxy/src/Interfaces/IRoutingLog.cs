/*
 * Declares saving, reading and searching routing logs. Search takes a required date range plus
 * nullable vehicle, employee, manual and multi filters.
 */
using Cyritia.Main.Model;

using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IRoutingLog
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        void Save(RoutingLog model);

        RoutingLog GetRoutingLog(int OFF_Id, int ROL_Id);
        List<RoutingLog> Search(int OFF_Id, int? VHC_Id, int? EMP_Id, bool? ROL_Manual, bool? ROL_IsMulti, DateTime from, DateTime to);
    }
}
