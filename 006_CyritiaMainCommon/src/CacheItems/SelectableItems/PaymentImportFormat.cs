/*
 * Selectable item for a payment import format, read from DataSet rows. GetAll and GetSingle both
 * call GetPaymentImportFormats, passing 0 for all formats or the requested id, and Load reads
 * PAF_Id and PAF_Name from a DataRow.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PaymentImportFormat : Implementation.SelectableItem
{
    #region Properties

    public int PAF_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged();
            }
        }
    }

    public string PAF_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged();
            }
        }
    }
    #endregion // Properties

    #region Methods

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        // Passes 0 as the id, so GetSingle with id 0 sends this same request.
        return cacheDataSource.GetPaymentImportFormats(OFF_Id, 0);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPaymentImportFormats(OFF_Id, id);
    }

    public override void Load(DataRow dr)
    {
        PAF_Id   = (int)dr["PAF_Id"];
        // The name goes through Util.CheckForNullableString, while the id above is cast directly
        // and throws on DBNull.
        PAF_Name = Util.CheckForNullableString(dr["PAF_Name"]);
    }
    #endregion // Methods

}
