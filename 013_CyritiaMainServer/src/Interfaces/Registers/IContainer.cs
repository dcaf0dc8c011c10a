/*
 * Declares the container register: blank model, default and active flags, guarded deletion, manual
 * or alphabetical ordering, search, single fetch and save. Save takes the Container model instead
 * of OFF_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IContainer
    {
        Container GetNew(int OFF_Id);
        /// <summary>
        /// Returns List&lt;Container&gt; rather than a bool.
        /// </summary>
        List<Container> SetDefault(int OFF_Id, int CON_Id);
        bool SetActive(int OFF_Id, int CON_Id, bool CON_Active);
        bool CheckDelete(int OFF_Id, int CON_Id);
        bool Delete(int OFF_Id, int CON_Id);
        bool ChangeOrder(int OFF_Id, int CON_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Container> Search(int OFF_Id, bool activeOnly);
        Container GetSingle(int OFF_Id, int CON_Id);
        void Save(Container mod);
    }
}
