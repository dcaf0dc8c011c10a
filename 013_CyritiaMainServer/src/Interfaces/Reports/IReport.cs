/*
 * Declares report definitions. The DataSet reads and SaveData work on raw values, and beside them
 * sit the usual Report members: new, single, search, save, delete, active flag, default and
 * ordering.
 */
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Reports
{
    public interface IReport
    {
        DataSet GetAll(int OFF_Id, bool ShowInactive);
        DataSet GetOfficeImages(int OFF_Id);
        /// <summary>
        /// The Old reads return DataSets by REP_Id.
        /// </summary>
        DataSet GetAllSingleOld(int OFF_Id, int REP_Id);
        DataSet GetDataOld(int OFF_Id, int REP_Id);

        /// <summary>
        /// SaveData takes the subject and data as strings, a saveOldVersion flag and a user_id, and
        /// returns bool.
        /// </summary>
        bool SaveData(int OFF_Id, int REP_Id,
            string REP_Subject, string REP_Data,
            bool saveOldVersion, int user_id);

        Report GetNew(int OFF_Id);
        List<Report> SetDefault(int OFF_Id, int REP_Id);
        bool SetActive(int OFF_Id, int REP_Id, bool REP_Active);
        bool CheckDelete(int OFF_Id, int REP_Id);
        bool Delete(int OFF_Id, int REP_Id);
        bool ChangeOrder(int OFF_Id, int REP_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Report> Search(int OFF_Id, bool activeOnly);
        Report GetSingle(int OFF_Id, int REP_Id);
        void Save(Report? mod);
    }
}
