/*
 * Declares currency maintenance with both DataSet reads and typed reads, plus rate saving and a
 * conversion call.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface ICurrency
    {
        /// <summary>
        /// The two Old members and GetCurrencySettings return DataSet, while Search and GetSingle
        /// return typed models.
        /// </summary>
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
        /// Converts ValueFrom between two currency ids for a NodaTime.LocalDate and returns a
        /// decimal.
        /// </summary>
        decimal ApplyExchange(int OFF_Id, int CUR_Id_From, int CUR_Id_To, NodaTime.LocalDate CurrencyDate, decimal ValueFrom);
        List<Currency> Search(int OFF_Id, bool activeOnly);
        Currency GetSingle(int OFF_Id, int CUR_Id);
        void Save(Currency mod);
        void SaveRate(CurrencyRate mod);
    }
}
