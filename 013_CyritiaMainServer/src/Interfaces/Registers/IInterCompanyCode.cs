/*
 * Declares the operations on InterCompanyCode records, addressed by ICC_Id. Every member except
 * Save takes OFF_Id first, and SetDefault returns the record list rather than bool.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IInterCompanyCode
    {
        InterCompanyCode GetNew(int OFF_Id);
        List<InterCompanyCode> SetDefault(int OFF_Id, int ICC_Id);
        bool SetActive(int OFF_Id, int ICC_Id, bool ICC_Active);
        bool CheckDelete(int OFF_Id, int ICC_Id);
        bool Delete(int OFF_Id, int ICC_Id);
        bool ChangeOrder(int OFF_Id, int ICC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<InterCompanyCode> Search(int OFF_Id, bool activeOnly);
        InterCompanyCode GetSingle(int OFF_Id, int ICC_Id);
        void Save(InterCompanyCode? mod);
    }
}
