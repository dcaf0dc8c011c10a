/*
 * Manages an office's web style sheets with new, search, single, save, activate, order, default
 * and delete members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface IWebStyleSheet
    {
        WebStyleSheet GetNew(int OFF_Id);
        /// <summary>
        /// Returns the list of style sheets rather than a bool.
        /// </summary>
        List<WebStyleSheet> SetDefault(int OFF_Id, int WSS_Id);
        bool SetActive(int OFF_Id, int WSS_Id, bool WSS_Active);
        bool CheckDelete(int OFF_Id, int WSS_Id);
        bool Delete(int OFF_Id, int WSS_Id);
        bool ChangeOrder(int OFF_Id, int WSS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<WebStyleSheet> Search(int OFF_Id, bool activeOnly);
        WebStyleSheet GetSingle(int OFF_Id, int WSS_Id);
        void Save(WebStyleSheet mod);
    }
}
