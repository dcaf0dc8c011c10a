/*
 * Turns one row of price-list service-type product data into a selectable cache item. Each
 * property setter raises a change notification only when the value actually differs. GetAll and
 * GetSingle make the same cache call, with GetAll passing 0 where GetSingle passes the requested
 * id. Load then copies the returned row's columns into the properties.
 */
using Cyritia.Main.Server.Interfaces;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.DataItems;



public class PriceListServiceTypeProduct : SelectableItem
{

    private int _PLP_PLT_Id;
    /// <summary>
    /// PLP_Id keeps its value in the inherited Id instead of a field of its own, so reading either
    /// one gives the same number.
    /// </summary>
    public int PLP_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(PLP_Id)); } } }
    public int PLP_PLT_Id { get { return _PLP_PLT_Id; } private set { if (_PLP_PLT_Id != value) { _PLP_PLT_Id = value; OnPropertyChanged(nameof(PLP_PLT_Id)); } } }

    private int _PLP_PRO_Id;
    public int PLP_PRO_Id { get { return _PLP_PRO_Id; } private set { if (_PLP_PRO_Id != value) { _PLP_PRO_Id = value; OnPropertyChanged(nameof(PLP_PRO_Id)); } } }

    private bool? _PLP_UseAsProduct;
    public bool? PLP_UseAsProduct { get { return _PLP_UseAsProduct; } private set { if (_PLP_UseAsProduct != value) { _PLP_UseAsProduct = value; OnPropertyChanged(nameof(PLP_UseAsProduct)); } } }

    private bool? _PLP_UseAsPackageType;
    public bool? PLP_UseAsPackageType { get { return _PLP_UseAsPackageType; } private set { if (_PLP_UseAsPackageType != value) { _PLP_UseAsPackageType = value; OnPropertyChanged(nameof(PLP_UseAsPackageType)); } } }

    private bool? _PLP_Mandatory;
    public bool? PLP_Mandatory { get { return _PLP_Mandatory; } private set { if (_PLP_Mandatory != value) { _PLP_Mandatory = value; OnPropertyChanged(nameof(PLP_Mandatory)); } } }




    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetPriceListServiceTypeProducts(OFF_Id, 0) ;
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPriceListServiceTypeProducts(OFF_Id, id);
    }

    public override void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PLP_Id = (int)dr["PLP_Id"];
        // The int columns are unboxed with a direct cast, so a DBNull or non-int value in any of
        // them throws InvalidCastException and stops the load partway.
        PLP_PLT_Id = (int)dr["PLP_PLT_Id"];
        PLP_PRO_Id = (int)dr["PLP_PRO_Id"];
        // The three flag columns are nullable and go through CheckForNullableBool rather than a
        // cast, unlike the id columns above.
        PLP_UseAsProduct = Utility.Util.CheckForNullableBool(dr["PLP_UseAsProduct"]);
        PLP_UseAsPackageType = Utility.Util.CheckForNullableBool(dr["PLP_UseAsPackageType"]);
        PLP_Mandatory = Utility.Util.CheckForNullableBool(dr["PLP_Mandatory"]);
    }






}
