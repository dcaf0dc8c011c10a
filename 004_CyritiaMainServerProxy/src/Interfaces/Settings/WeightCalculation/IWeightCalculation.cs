/*
 * Declares server-proxy calls for WeightCalculation models, including a SetDefault member that
 * returns a list.
 */
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.WeightCalculation
{
    public interface IWeightCalculation
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        /// <summary>
        /// The model type is written as Cyritia.Main.Model.WeightCalculation because the file has
        /// no using for that namespace. An unqualified WeightCalculation would also resolve to the
        /// enclosing namespace of the same name.
        /// </summary>
        Cyritia.Main.Model.WeightCalculation GetNew(int OFF_Id);
        List<Cyritia.Main.Model.WeightCalculation> Search(int OFF_Id, bool ActiveOnly);
        Cyritia.Main.Model.WeightCalculation GetSingle(int OFF_Id, int WCA_Id);
        void Save(Cyritia.Main.Model.WeightCalculation mod);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int WCA_Id);
        bool Delete(int OFF_Id, int WCA_Id);
        bool SetActive(int OFF_Id, int WCA_Id, bool WCA_Active);
        /// <summary>
        /// SetDefault returns a List of the model rather than a bool.
        /// </summary>
        List<Cyritia.Main.Model.WeightCalculation> SetDefault(int OFF_Id, int WCA_Id);
    }
}
