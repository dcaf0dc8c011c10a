/*
 * Declares geo zone maintenance. Zones belong to a GZC_Id collection, gain zip codes one call at a
 * time, lose them by GZZ_Id, and are copied one at a time through Copy or per collection through
 * CopyRoot.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IGeoZone
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int GZO_Id, string GZO_Name);

        DataSet GetAllSingle(int OFF_Id, int GZO_Id);

        DataSet GetSingle(int OFF_Id, int GZO_Id);

        DataSet GetAllZoneDirectionCodes(int OFF_Id);

        int SaveGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int GZZ_COU_Id, string ZipCode, string GZZ_ZipCity);

        /// <summary>
        /// GZO_Color is int?, so null can be passed instead of a number; 0 counts as a value, not
        /// as an absence.
        /// </summary>
        int Save(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int GZO_ZDC_Id, int? GZO_Color, string GZO_Code, string GZO_Name, string GZO_Descr);

        bool CheckDelete(int OFF_Id, int GZO_Id);

        bool Delete(int OFF_Id, int GZO_Id);

        bool ChangeOrderAlpha(int OFF_Id, int GZC_Id);

        bool ChangeOrder(int OFF_Id, int GZO_Id, bool Up);

        bool SetActive(int OFF_Id, int GZO_Id, bool GZO_Active);

        bool SetDefault(int OFF_Id, int GZO_Id);

        int Copy(int OFF_Id, int GZO_Id, int GZC_Id_To);

        DataSet GetOwnedZipcodes(int OFF_Id, int GZO_Id);

        /// <summary>
        /// KeyWord and SearchMode are free strings, so the compiler does not limit the mode to any
        /// fixed set of values.
        /// </summary>
        DataSet GetAllZipCodes(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string KeyWord, string SearchMode);

        DataSet GetAll(int OFF_Id, int GZC_Id);

        bool CopyRoot(int OFF_Id, int GZC_Id_From, int GZC_Id_To);

        bool ChangeOrderDrag(int OFF_Id, int GZO_Id_Move, int GZO_Id_Target);
        bool DeleteGeoZoneZipCode(int OFF_Id, int GZZ_Id);
    }
}
