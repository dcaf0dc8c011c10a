/*
 * Declares currency maintenance in two styles. The calls ending in Old, together with
 * GetCurrencySettings, return DataSets, while the model-based calls return Currency objects. Rates
 * are saved as a CurrencyRate through SaveRate, separately from Save.
 */
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface ICurrency
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetAllOld(int OFF_Id, bool activeOnly);
        DataSet GetAllSingleOld(int OFF_Id, int CUR_Id);
        DataSet GetCurrencySettings(int OFF_Id, int CUR_Id);


        Currency GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int CUR_Id, bool CUR_Active);
        bool CheckDelete(int OFF_Id, int CUR_Id);
        bool Delete(int OFF_Id, int CUR_Id);
        bool ChangeOrder(int OFF_Id, int CUR_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Takes two currency ids, a NodaTime LocalDate and a decimal ValueFrom, and returns a
        /// decimal.
        /// </summary>
        decimal ApplyExchange(int OFF_Id, int CUR_Id_From, int CUR_Id_To, LocalDate CurrencyDate, decimal ValueFrom);
        List<Currency> Search(int OFF_Id, bool activeOnly);

        Currency GetSingle(int OFF_Id, int CUR_Id);

        void Save(Currency mod);
        void SaveRate(CurrencyRate mod);
    }
}
