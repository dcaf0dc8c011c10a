using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    /// <summary>
    /// Declares the operations on AddressSetting records and their rows, addressed by ADS_Id. The
    /// members cover new, single, search, save, delete, active flag, default and ordering.
    /// </summary>
    public interface IAddressSetting
    {
        AddressSetting GetNew(int OFF_Id);
        List<AddressSetting> SetDefault(int OFF_Id, int ADS_Id);
        bool SetActive(int OFF_Id, int ADS_Id, bool ADS_Active);
        bool CheckDelete(int OFF_Id, int ADS_Id);
        bool Delete(int OFF_Id, int ADS_Id);
        bool ChangeOrder(int OFF_Id, int ADS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<AddressSetting> Search(int OFF_Id, bool activeOnly);
        AddressSetting GetSingle(int OFF_Id, int ADS_Id);
        /// <summary>
        /// Rows come back as List&lt;AddressSettingRow&gt; for one ADS_Id.
        /// </summary>
        List<AddressSettingRow> GetRows(int OFF_Id, int ADS_Id);
        void Save(AddressSetting? mod);
        /// <summary>
        /// SaveRows takes IList and the ADS_Id separately, so the parent id travels beside the rows
        /// rather than on Save.
        /// </summary>
        void SaveRows(IList<AddressSettingRow> models, int ADS_Id);
    }
}
