/*
 * Selectable item for a package scan type, read from DataSet rows rather than typed models. GetAll
 * and GetSingle both call GetPackageScanTypes, with 0 for all types or a specific id for one, and
 * Load reads the id and name columns from a DataRow.
 */
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Compared between bar codes - order numbers (hopefully scanned before package).
/// </summary>
public class PackageScanType : Implementation.SelectableItem
{
    #region Properties

    public int PSY_Id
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

    public string PSY_Name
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
        // Passes 0 as the id, so GetSingle called with id 0 makes exactly this same request.
        return cacheDataSource.GetPackageScanTypes(OFF_Id, 0);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPackageScanTypes(OFF_Id, id);
    }

    public override void Load(DataRow dr)
    {
        // Both direct casts throw InvalidCastException when a column holds DBNull.
        // PaymentImportFormat instead passes its name through Util.CheckForNullableString.
        PSY_Id   = (int)dr["PSY_Id"];
        PSY_Name = (string)dr["PSY_Name"];
    }
    #endregion // Methods

}
