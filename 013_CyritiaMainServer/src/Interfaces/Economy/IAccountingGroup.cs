/*
 * Declares saving price accounting groups and their accounts. Save returns an int, and the account
 * link can be deleted.
 */
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IAccountingGroup
    {
        int Save(int OFF_Id, int PAG_Id, string PAG_Name, string PAG_Descr, Boolean PAG_Automatic);
        int SavePriceAccountingAccount(int OFF_Id, int PAA_Id, int PAA_PAG_Id, int PAA_TAX_Id, int PAA_ACC_Id);
        bool DeletePriceAccountingAccount(int OFF_Id, int PAA_Id);
        /// <summary>
        /// The object form of Save, taking a PriceAccountingGroup instead of separate fields.
        /// </summary>
        int SavePriceAccountingGroup(PriceAccountingGroup pag);
    }
}
