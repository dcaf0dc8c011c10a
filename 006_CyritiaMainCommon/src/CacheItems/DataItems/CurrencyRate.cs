/*
 * Holds one currency rate as a change-notifying item filled from a cache row, with fetch methods
 * choosing which rows the server cache returns for the office. The rate id lives in the base Id
 * and the source currency in ParentId, so rates are grouped under the currency they convert from;
 * private setters raise OnPropertyChanged only on a real change.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached currency rate of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class CurrencyRate : DataItem
    {
        private int _CRA_CUR_Id_To;
        private decimal _CRA_Rate;
        private int _CRA_Unit;
        private LocalDate _CRA_Date;

        public int CRA_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CRA_Id"); } } }
        public int CRA_CUR_Id_From { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("CRA_CUR_Id_From"); } } }
        public int CRA_CUR_Id_To { get { return _CRA_CUR_Id_To; } private set { if (_CRA_CUR_Id_To != value) { _CRA_CUR_Id_To = value; OnPropertyChanged("CRA_CUR_Id_To"); } } }
        /// <summary>
        /// The rate is quoted per CRA_Unit units of the source currency.
        /// </summary>
        public decimal CRA_Rate { get { return _CRA_Rate; } private set { if (_CRA_Rate != value) { _CRA_Rate = value; OnPropertyChanged("CRA_Rate"); } } }
        public int CRA_Unit { get { return _CRA_Unit; } private set { if (_CRA_Unit != value) { _CRA_Unit = value; OnPropertyChanged("CRA_Unit"); } } }
        public LocalDate CRA_Date { get { return _CRA_Date; } private set { if (_CRA_Date != value) { _CRA_Date = value; OnPropertyChanged("CRA_Date"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            // Every column except CRA_Date is unboxed directly and throws InvalidCastException on
            // DBNull; the date goes through Util.CheckForNullLocalDate into a non-nullable
            // LocalDate.
            CRA_Id = (int)dr["CRA_Id"];
            CRA_CUR_Id_From = (int)dr["CRA_CUR_Id_From"];
            CRA_CUR_Id_To = (int)dr["CRA_CUR_Id_To"];
            CRA_Rate = (decimal)dr["CRA_Rate"];
            CRA_Unit = (int)dr["CRA_Unit"];
            CRA_Date = Util.CheckForNullLocalDate(dr["CRA_Date"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetCurrencyRates(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The source currency id is read from parentKey with Util.GetIdFromKey and passed as
            // the second argument; GetSingle instead passes the id third, with 0 in the second.
            return cacheDataSource.GetCurrencyRates(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetCurrencyRates(OFF_Id, 0, id);
        }
    }
}
