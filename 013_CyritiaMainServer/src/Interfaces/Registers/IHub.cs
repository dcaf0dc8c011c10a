/*
 * Declares the operations on Hub records, addressed by HUB_Id. The members cover new, single,
 * search, save, delete, active flag, default and ordering, plus an export.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IHub
    {
        Hub GetNew(int OFF_Id);
        List<Hub> SetDefault(int OFF_Id, int HUB_Id);
        bool SetActive(int OFF_Id, int HUB_Id, bool HUB_Active);
        bool CheckDelete(int OFF_Id, int HUB_Id);
        bool Delete(int OFF_Id, int HUB_Id);
        bool ChangeOrder(int OFF_Id, int HUB_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Hub> Search(int OFF_Id, bool activeOnly);
        Hub GetSingle(int OFF_Id, int HUB_Id);
        void Save(Hub? mod);
        /// <summary>
        /// The Excel export comes back as an untyped DataSet rather than a list of Hub.
        /// </summary>
        DataSet GetAllForExcelExport(int OFF_Id);
    }
}
