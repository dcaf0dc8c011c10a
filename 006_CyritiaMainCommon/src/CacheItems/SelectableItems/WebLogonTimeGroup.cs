/*
 * Holds one web logon time group row with an id, name and active flag, all kept in the inherited
 * Id, Name and Active with no fields of its own. Load fills them by direct casts from a DataRow,
 * so a DBNull in any column makes the cast throw. GetAll and GetSingle fetch the rows of an office
 * or one row by id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
  public class WebLogonTimeGroup : SelectableItem
  {
    public int WLG_Id
    {
      get => Id;

      private set
      {
        if( Id != value )
        {
          Id = value;
          OnPropertyChanged( "WLG_Id" );
        }
      }
    }

    public string WLG_Name
    {
      // Reads and writes the inherited Name, so the base Name property shows the group name.
      get => Name;

      private set
      {
        if( Name != value )
        {
          Name = value;
          OnPropertyChanged( "WLG_Name" );
        }
      }
    }

    public bool WLG_Active
    {
      get => Active;

      private set
      {
        if( Active != value )
        {
          Active = value;
          OnPropertyChanged( "WLG_Active" );
        }
      }
    }

    public override DataSet GetAll( int OFF_Id )
    {
      return _cacheDataSource.GetWebLogonTimeGroups( OFF_Id );
    }

    public override DataSet GetSingle( int OFF_Id, int id )
    {
      return _cacheDataSource.GetWebLogonTimeGroups( OFF_Id, id );
    }

    public override void Load( DataRow dr )
    {
      OFF_Id = (int)dr[ "OFF_Id" ];

      WLG_Id = (int)dr[ "WLG_Id" ];
      WLG_Name = (string)dr[ "WLG_Name" ];
      WLG_Active = (bool)dr[ "WLG_Active" ];
    }
  }
}
