/*
 * Declares wrong location log queries. A main and a sub search mode select the filtering, and
 * further lookups cover employees and hubs. SetStatus toggles the WLL_Active flag of one entry.
 */
using System;
using System.Data;
using static Cyritia.Main.Model.Orders.WrongLocationLog;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IWrongLocationLog
    {
        /// <summary>
        /// Showinactive widens the result beyond active entries.
        /// </summary>
        DataSet GetAll(int OFF_Id, MainSearchMode MainMode, SubSearchMode SubMode, int EMP_Id, int HUB_Id, string SearchString, DateTime DateFrom, DateTime DateTo, bool Showinactive);
        bool SetStatus(int OFF_Id, int WLL_Id, bool WLL_Active);
        DataSet GetEmployees(int OFF_Id);
        DataSet GetHubs(int OFF_Id);
    }
}
