/*
 * Deletes, saves and updates text fields of an external data format; only Delete reports a bool.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.EdiSettings
{
    public interface IExternalDataFormatTextField
    {
        bool Delete(int OFF_Id, int EFF_Id);
        void Save(ExternalDataFormatTextField mod);
        void Update(ExternalDataFormatTextField mod);
    }
}
