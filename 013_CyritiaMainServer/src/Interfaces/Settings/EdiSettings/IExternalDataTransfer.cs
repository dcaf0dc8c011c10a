using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.EdiSettings
{
    /// <summary>
    /// Manages an office's external data transfers with new, search, single, save, activate, order
    /// and delete members.
    /// </summary>
    public interface IExternalDataTransfer
    {
        ExternalDataTransfer GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int EDT_Id, bool EDT_Active);
        bool CheckDelete(int OFF_Id, int EDT_Id);
        bool Delete(int OFF_Id, int EDT_Id);
        bool ChangeOrder(int OFF_Id, int EDT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<ExternalDataTransfer> Search(int OFF_Id, bool activeOnly);
        ExternalDataTransfer GetSingle(int OFF_Id, int EDT_Id);
        void Save(ExternalDataTransfer mod);
        /// <summary>
        /// Saves the example file separately from Save, taking the same model type.
        /// </summary>
        void SaveExampleFile(ExternalDataTransfer mod);
    }
}
