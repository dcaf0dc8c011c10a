/*
 * Declares bill addition type maintenance: new, default, activation, deletion with a pre-check,
 * ordering, search, fetch and save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IBillAdditionType
    {
        BillAdditionType GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns the list of types rather than a bool.
        /// </summary>
        List<BillAdditionType> SetDefault(int OFF_Id, int BAT_Id);
        bool SetActive(int OFF_Id, int BAT_Id, bool BAT_Active);
        bool CheckDelete(int OFF_Id, int BAT_Id);
        bool Delete(int OFF_Id, int BAT_Id);
        bool ChangeOrder(int OFF_Id, int BAT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<BillAdditionType> Search(int OFF_Id, bool activeOnly);
        BillAdditionType GetSingle(int OFF_Id, int BAT_Id);
        void Save(BillAdditionType mod);
    }
}
