/*
 * Contract for Region records per OFF_Id, keyed by REG_Id, with no SetDefault call but with a
 * DataSet export for Excel.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IRegion
    {
        Region GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int REG_Id, bool REG_Active);
        bool CheckDelete(int OFF_Id, int REG_Id);
        bool Delete(int OFF_Id, int REG_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int REG_Id, bool up);
        List<Region> Search(int OFF_Id, bool activeOnly);
        Region GetSingle(int OFF_Id, int REG_Id);
        /// <summary>
        /// Returns a DataSet and takes only OFF_Id.
        /// </summary>
        System.Data.DataSet GetAllForExcelExport(int OFF_Id);
        void Save(Region mod);
    }
}
