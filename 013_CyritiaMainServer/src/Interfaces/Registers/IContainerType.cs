/*
 * Declares the container type register, with the same members as the container register: blank
 * model, default and active flags, guarded deletion, ordering, search, single fetch and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IContainerType
    {
        ContainerType GetNew(int OFF_Id);
        /// <summary>
        /// Returns List&lt;ContainerType&gt; rather than a bool.
        /// </summary>
        List<ContainerType> SetDefault(int OFF_Id, int COT_Id);
        bool SetActive(int OFF_Id, int COT_Id, bool COT_Active);
        bool CheckDelete(int OFF_Id, int COT_Id);
        bool Delete(int OFF_Id, int COT_Id);
        bool ChangeOrder(int OFF_Id, int COT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<ContainerType> Search(int OFF_Id, bool activeOnly);
        ContainerType GetSingle(int OFF_Id, int COT_Id);
        void Save(ContainerType mod);
    }
}
