/*
 * Manages an office's external data formats through the usual new, search, single, save, activate,
 * order and delete members, plus fixed formats and EDV data.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.EdiSettings
{
    public interface IExternalDataFormat
    {
        ExternalDataFormat GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int EDF_Id, bool EDF_Active);
        bool CheckDelete(int OFF_Id, int EDF_Id);
        bool Delete(int OFF_Id, int EDF_Id);
        bool ChangeOrder(int OFF_Id, int EDF_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<ExternalDataFormat> Search(int OFF_Id, bool activeOnly);
        /// <summary>
        /// Returns the data for one EDV_Id as a single string.
        /// </summary>
        string GetEDV_Data(int OFF_Id, int EDV_Id);
        ExternalDataFormat GetSingle(int OFF_Id, int EDF_Id);
        /// <summary>
        /// Saves a fixed format from separate fields instead of a model and returns an int.
        /// </summary>
        int SaveFixedFormat(int OFF_Id, int EFI_Id, int EFI_EIT_Id, string EFI_Name, string EFI_TransformTemplate, string EFI_ExampleFile);
        /// <summary>
        /// Beyond the model, the caller passes storePreviousVersion and the acting USR_Id.
        /// </summary>
        void Save(ExternalDataFormat mod, bool storePreviousVersion, int USR_Id);
    }
}
