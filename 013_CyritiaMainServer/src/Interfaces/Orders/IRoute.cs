/*
 * Declares the route register: a blank model, default and active flags, guarded deletion, manual
 * or alphabetical ordering, search, single fetch and save, plus several exports. Every member
 * takes OFF_Id first except Save, which takes the whole Route model instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IRoute
    {
        Route GetNew(int OFF_Id);
        /// <summary>
        /// Returns List&lt;Route&gt; rather than the bool that SetActive returns.
        /// </summary>
        List<Route> SetDefault(int OFF_Id, int ROU_Id);
        bool SetActive(int OFF_Id, int ROU_Id, bool ROU_Active);
        bool CheckDelete(int OFF_Id, int ROU_Id);
        bool Delete(int OFF_Id, int ROU_Id);
        /// <summary>
        /// Moves one route a single step, with Up giving the direction. ChangeOrderAlpha below
        /// reorders by name instead, with falling giving the direction.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int ROU_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Either date bound may be null. ROG_Id and REG_Id are plain ints.
        /// </summary>
        List<Route> Search(int OFF_Id, string searchText, DateTime? fromDate, DateTime? toDate, string searchMode, bool activeOnly, int ROG_Id, int REG_Id);
        Route GetSingle(int OFF_Id, int ROU_Id);
        void Save(Route mod);
        /// <summary>
        /// The general, line-haul, delivery, pickup and schedule exports return DataSet. The
        /// delivery-option and route-group exports return List&lt;Route&gt;.
        /// </summary>
        DataSet GetAllForExcelExportGeneral(int OFF_Id);
        DataSet GetAllForExcelExportLineHaul(int OFF_Id);
        DataSet GetAllForExcelExportDelivery(int OFF_Id);
        DataSet GetAllForExcelExportPickup(int OFF_Id);
        DataSet GetAllForExcelExportSchedules(int OFF_Id);
        List<Route> GetAllForExcelExportDeliveryOptions(int OFF_Id);
        List<Route> GetAllForExcelExportRouteGroups(int OFF_Id);
    }
}
