/*
 * Declares the operations on GeoLocation records, addressed by GLO_Id. The members cover new,
 * single, search, save, delete, active flag and ordering.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IGeoLocation
    {
        GeoLocation GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int GLO_Id, bool GLO_Active);
        bool CheckDelete(int OFF_Id, int GLO_Id);
        bool Delete(int OFF_Id, int GLO_Id);
        bool ChangeOrder(int OFF_Id, int GLO_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Search filters by GLO_APA_Id and a keyWord string and has no activeOnly flag.
        /// </summary>
        List<GeoLocation> Search(int OFF_Id, int GLO_APA_Id, string keyWord);
        GeoLocation GetSingle(int OFF_Id, int GLO_Id);

        void Save(GeoLocation? mod);
    }
}
