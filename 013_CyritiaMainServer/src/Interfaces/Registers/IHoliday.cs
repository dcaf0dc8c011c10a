/*
 * Declares the operations on Holiday records, addressed by HOL_Id. The members cover new, single,
 * search, save, delete, active flag, default and ordering.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IHoliday
    {
        Holiday GetNew(int OFF_Id);
        List<Holiday> SetDefault(int OFF_Id, int HOL_Id);
        bool SetActive(int OFF_Id, int HOL_Id, bool HOL_Active);
        bool CheckDelete(int OFF_Id, int HOL_Id);
        bool Delete(int OFF_Id, int HOL_Id);
        bool ChangeOrder(int OFF_Id, int HOL_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Search takes a string searchMode, a nullable DateTime dateFrom and a name along with
        /// activeOnly, so it can run without a start date.
        /// </summary>
        List<Holiday> Search(int OFF_Id, string searchMode, DateTime? dateFrom, string name, bool activeOnly);
        Holiday GetSingle(int OFF_Id, int HOL_Id);
        void Save(Holiday? mod);
    }
}
