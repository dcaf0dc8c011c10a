/*
 * Maps one check digit calculation row of an office onto the base Id and Name. It fetches such
 * rows from the server cache, either all rows of an office or one row by id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached check digit calculation of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class CheckDigitCalculation : SelectableItem
    {

        public int CDC_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CDC_Id"); } } }
        public string CDC_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("CDC_Name"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CDC_Id = (int)dr["CDC_Id"];
            // The name is read through Util.CheckForNullString rather than a cast. OFF_Id and
            // CDC_Id above are cast directly and throw InvalidCastException on DBNull.
            CDC_Name = Util.CheckForNullString(dr["CDC_Name"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetCheckDigitCalculations(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetCheckDigitCalculations(OFF_Id, id);
        }
    }
}
