/*
 * Holds one row that ties a PLP_PLT_Id to a PLP_PRO_Id, with an active flag. The row's id and flag
 * live in the inherited Id and Active, and the two other ids in private fields. Load fills all
 * four by direct casts from a DataRow, so a DBNull in any column throws. GetAll and GetSingle
 * fetch the rows of an office or one row by id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
  public class PriceListServiceTypeProduct : SelectableItem
  {
    private int _PLP_PLT_Id;
    private int _PLP_PRO_Id;

    public int PLP_Id
    {
      get => Id;

      private set
      {
        if( Id != value )
        {
          Id = value;
          OnPropertyChanged( "PLP_Id" );
        }
      }
    }

    public int PLP_PLT_Id
    {
      get => _PLP_PLT_Id;

      private set
      {
        if( _PLP_PLT_Id != value )
        {
          _PLP_PLT_Id = value;
          OnPropertyChanged( "PLP_PLT_Id" );
        }
      }
    }

    public int PLP_PRO_Id
    {
      get => _PLP_PRO_Id;

      private set
      {
        if( _PLP_PRO_Id != value )
        {
          _PLP_PRO_Id = value;
          OnPropertyChanged( "PLP_PRO_Id" );
        }
      }
    }

    public bool PLP_Active
    {
      // Reads and writes the inherited Active, so both names always show the same flag.
      get => Active;

      private set
      {
        if( Active != value )
        {
          Active = value;
          OnPropertyChanged( "PLP_Active" );
        }
      }
    }

    public override DataSet GetAll( int OFF_Id )
    {
      return _cacheDataSource.GetPriceListServiceTypeProducts( OFF_Id );
    }

    public override DataSet GetSingle( int OFF_Id, int id )
    {
      return _cacheDataSource.GetPriceListServiceTypeProducts( OFF_Id, id );
    }

    public override void Load( DataRow dr )
    {
      // No parent id is stored: PLP_PLT_Id goes to a field of its own, not to ParentId, so there
      // is no parent-keyed GetAll.
      OFF_Id = (int)dr[ "OFF_Id" ];

      PLP_Id = (int)dr[ "PLP_Id" ];
      PLP_PLT_Id = (int)dr[ "PLP_PLT_Id" ];
      PLP_PRO_Id = (int)dr[ "PLP_PRO_Id" ];
      PLP_Active = (bool)dr[ "PLP_Active" ];
    }
  }
}
