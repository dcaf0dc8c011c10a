/*
 * Manages an office's zone direction codes with new, search, single, save, activate, order,
 * default and delete members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface IZoneDirectionCode
    {
        ZoneDirectionCode GetNew(int OFF_Id);
        /// <summary>
        /// Returns the list of zone direction codes rather than a bool.
        /// </summary>
        List<ZoneDirectionCode> SetDefault(int OFF_Id, int ZDC_Id);
        bool SetActive(int OFF_Id, int ZDC_Id, bool ZDC_Active);
        bool CheckDelete(int OFF_Id, int ZDC_Id);
        bool Delete(int OFF_Id, int ZDC_Id);
        bool ChangeOrder(int OFF_Id, int ZDC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<ZoneDirectionCode> Search(int OFF_Id, bool activeOnly);
        ZoneDirectionCode GetSingle(int OFF_Id, int ZDC_Id);
        void Save(ZoneDirectionCode mod);
    }
}
