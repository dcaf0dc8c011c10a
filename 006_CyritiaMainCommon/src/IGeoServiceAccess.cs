/*
 * Hands out the geo service for an office id and can clear it.
 */
namespace Cyritia.Main.Common
{
    public interface IGeoServiceAccess
    {
        IGeoService GetGeoServiceForOffice(int OFF_Id);
        void ClearService(int OFF_Id);
    }
}
