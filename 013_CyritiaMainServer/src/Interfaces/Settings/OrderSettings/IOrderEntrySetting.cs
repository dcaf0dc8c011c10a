/*
 * Manages an office's order entry settings with new, search, single, save, activate, order,
 * default and delete members.
 */
using Cyritia.Main.Model.Settings.OrderSettings;

namespace Cyritia.Main.Server.Interfaces.Settings.OrderSettings
{
    public interface IOrderEntrySetting
    {
        OrderEntrySetting GetNew(int OFF_Id);
        List<OrderEntrySetting> SetDefault(int OFF_Id, int OSE_Id);
        bool SetActive(int OFF_Id, int OSE_Id, bool OSE_Active);
        bool ChangeOrder(int OFF_Id, int OSE_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int OSE_Id);
        bool Delete(int OFF_Id, int OSE_Id);
        List<OrderEntrySetting> Search(int OFF_Id, bool activeOnly);
        OrderEntrySetting GetSingle(int OFF_Id, int OSE_Id);
        /// <summary>
        /// Returns the saved model instead of void.
        /// </summary>
        OrderEntrySetting Save(OrderEntrySetting mod);
    }
}
