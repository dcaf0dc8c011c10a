/*
 * Declares the operations on ServiceList models identified by SEL_Id. These cover creating a new
 * model, search, single fetch, save, activation, default selection, ordering and checked deletion.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IServiceList
    {
        ServiceList GetNew(int OFF_Id);
        /// <summary>
        /// Unlike most setters here, SetDefault returns a List&lt;ServiceList&gt; rather than a
        /// bool.
        /// </summary>
        List<ServiceList> SetDefault(int OFF_Id, int SEL_Id);
        bool SetActive(int OFF_Id, int SEL_Id, bool SEL_Active);
        bool CheckDelete(int OFF_Id, int SEL_Id);
        bool Delete(int OFF_Id, int SEL_Id);
        bool ChangeOrder(int OFF_Id, int SEL_Id, bool Up);
        /// <summary>
        /// The falling flag chooses the direction of the alphabetical ordering.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<ServiceList> Search(int OFF_Id, bool activeOnly);
        ServiceList GetSingle(int OFF_Id, int SEL_Id);
        void Save(ServiceList mod);
    }
}
