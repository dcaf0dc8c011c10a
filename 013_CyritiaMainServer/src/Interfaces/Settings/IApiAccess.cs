/*
 * Declares the operations on ApiAccess records, addressed by AAA_Id. The members cover new,
 * single, search, save, delete, active flag, default and ordering, with OFF_Id first except in
 * Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface IApiAccess
    {
        ApiAccess GetNew(int OFF_Id);
        List<ApiAccess> SetDefault(int OFF_Id, int AAA_Id);
        bool SetActive(int OFF_Id, int AAA_Id, bool AAA_Active);
        bool CheckDelete(int OFF_Id, int AAA_Id);
        bool Delete(int OFF_Id, int AAA_Id);
        bool ChangeOrder(int OFF_Id, int AAA_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<ApiAccess> Search(int OFF_Id, bool activeOnly);
        ApiAccess GetSingle(int OFF_Id, int AAA_Id);
        void Save(ApiAccess? mod);
    }
}
