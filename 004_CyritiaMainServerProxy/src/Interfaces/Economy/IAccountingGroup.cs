/*
 * Declares saving price accounting groups and their accounts either field by field, each returning
 * an int, or as a PriceAccountingGroup model. It also declares loading that model and deleting one
 * account row. PAA_ACC_Id is the only nullable input.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface IAccountingGroup
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();


        int Save(int OFF_Id, int PAG_Id, string PAG_Name, string PAG_Descr, bool PAG_Automatic);

        int SavePriceAccountingAccount(int OFF_Id, int PAA_Id, int PAA_PAG_Id, int PAA_TAX_Id, int? PAA_ACC_Id);

        bool DeletePriceAccountingAccount(int OFF_Id, int PAA_Id);

        PriceAccountingGroup GetSingleModel(int OFF_Id, int PAG_Id);

        int SavePriceAccountingGroup(PriceAccountingGroup pag);

     
    }

}
