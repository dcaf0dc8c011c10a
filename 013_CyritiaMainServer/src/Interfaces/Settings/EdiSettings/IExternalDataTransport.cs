using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.EdiSettings
{
    /// <summary>
    /// Manages an office's external data transports with new, search, single, save, activate, order
    /// and delete members; Save returns nothing.
    /// </summary>
    public interface IExternalDataTransport
    {
        ExternalDataTransport GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int ETP_Id, bool ETP_Active);
        bool CheckDelete(int OFF_Id, int ETP_Id);
        bool Delete(int OFF_Id, int ETP_Id);
        bool ChangeOrder(int OFF_Id, int ETP_Id, bool Up);
        /// <summary>
        /// Reorders the whole list at once, so it takes no ETP_Id.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<ExternalDataTransport> Search(int OFF_Id, bool activeOnly);
        ExternalDataTransport GetSingle(int OFF_Id, int ETP_Id);
        void Save(ExternalDataTransport mod);
    }
}
