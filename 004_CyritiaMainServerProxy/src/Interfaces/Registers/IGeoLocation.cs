/*
 * Declares GeoLocation records scoped by OFF_Id and addressed by GLO_Id. It has a transaction
 * trio, GetNew, SetActive, CheckDelete, Delete, two ordering calls, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IGeoLocation
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        GeoLocation GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int GLO_Id, bool GLO_Active);

        bool CheckDelete(int OFF_Id, int GLO_Id);

        bool Delete(int OFF_Id, int GLO_Id);

        bool ChangeOrder(int OFF_Id, int GLO_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        /// <summary>
        /// Search filters by GLO_APA_Id and a keyWord string rather than by an activeOnly flag.
        /// </summary>
        List<GeoLocation> Search(int OFF_Id, int GLO_APA_Id, string keyWord);

        GeoLocation GetSingle(int OFF_Id, int GLO_Id);

        void Save(GeoLocation mod);
    }
}
