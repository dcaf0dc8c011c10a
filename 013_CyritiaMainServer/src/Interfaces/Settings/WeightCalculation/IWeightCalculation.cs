/*
 * Manages an office's weight calculations with new, search, single, save, activate, order, default
 * and delete members.
 */
namespace Cyritia.Main.Server.Interfaces.Settings.WeightCalculation
{
    public interface IWeightCalculation
    {
        /// <summary>
        /// The model type is written fully qualified in every member.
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
        /// Returns the list of weight calculations rather than a bool.
        /// </summary>
        List<Cyritia.Main.Model.WeightCalculation> SetDefault(int OFF_Id, int WCA_Id);
    }
}
