/*
 * Contract for TaxRate records per OFF_Id, with the usual maintenance calls plus a DataSet listing
 * and calls that take an old TAX_Id, a new one and a starting date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface ITaxRate
    {
        DataSet GetAllOld(int OFF_Id, Boolean ActiveOnly);
        Boolean ChangeOrder(int OFF_Id, int TAX_Id, Boolean Up);
        Boolean ChangeTaxRate(int OFF_Id, int OldTAX_Id, int NewTAX_ID, DateTime DateFrom);
        /// <summary>
        /// Same arguments as ChangeTaxRate, but returns a list of Delivery models instead of a
        /// Boolean.
        /// </summary>
        List<Delivery> ChangeTaxRatePricesOld(int OFF_Id, int OldTAX_Id, int NewTAX_ID, DateTime DateFrom);
        TaxRate GetNew(int OFF_Id);
        List<TaxRate> SetDefault(int OFF_Id, int TAX_Id);
        bool SetActive(int OFF_Id, int TAX_Id, bool TAX_Active);
        bool CheckDelete(int OFF_Id, int TAX_Id);
        bool Delete(int OFF_Id, int TAX_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<TaxRate> Search(int OFF_Id, bool activeOnly);
        TaxRate GetSingle(int OFF_Id, int TAX_Id);
        void Save(TaxRate mod);
    }
}
