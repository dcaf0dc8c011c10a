/*
 * Holds one service-type entry of a consignment group, loaded from a DataRow with an order and a
 * start and end time. The entry's id sits in the inherited Id and the group's id in ParentId, and
 * each setter raises a change notification only when its value changes. GetAll fetches all entries
 * of an office or only those of one group, and GetSingle fetches one entry by id.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
  public class ConsignmentGroupServiceType : DataItem
  {
    private int _CGS_PST_Id;
    private int _CGS_Order;
    /// <summary>
    /// Times of day with no date part.
    /// </summary>
    private LocalTime _CGS_StartTime;
    private LocalTime _CGS_EndTime;

    public int CGS_Id
    {
      get => Id;

      private set
      {
        if( Id != value )
        {
          Id = value;
          OnPropertyChanged( "CGS_Id" );
        }
      }
    }

    public int CGS_CGR_Id
    {
      get => ParentId;

      private set
      {
        if( ParentId != value )
        {
          ParentId = value;
          OnPropertyChanged( "CGS_CGR_Id" );
        }
      }
    }

    public int CGS_PST_Id
    {
      get => _CGS_PST_Id;

      private set
      {
        if( _CGS_PST_Id != value )
        {
          _CGS_PST_Id = value;
          OnPropertyChanged( "CGS_PST_Id" );
        }
      }
    }

    public int CGS_Order
    {
      get => _CGS_Order;

      private set
      {
        if( _CGS_Order != value )
        {
          _CGS_Order = value;
          OnPropertyChanged( "CGS_Order" );
        }
      }
    }

    public LocalTime CGS_StartTime
    {
      get => _CGS_StartTime;

      private set
      {
        if( _CGS_StartTime != value )
        {
          _CGS_StartTime = value;
          OnPropertyChanged( "CGS_StartTime" );
        }
      }
    }

    public LocalTime CGS_EndTime
    {
      get => _CGS_EndTime;

      private set
      {
        if( _CGS_EndTime != value )
        {
          _CGS_EndTime = value;
          OnPropertyChanged( "CGS_EndTime" );
        }
      }
    }

    public override void Load( DataRow dr )
    {
      // The id columns and CGS_Order are cast directly, so a DBNull there makes the cast throw;
      // the two times go through CheckForNullLocalTime and, unlike AutoDispatchRule's times, feed
      // non-nullable LocalTime properties.
      OFF_Id = (int)dr[ "OFF_Id" ];

      CGS_Id = (int)dr[ "CGS_Id" ];
      CGS_CGR_Id = (int)dr[ "CGS_CGR_Id" ];
      CGS_PST_Id = (int)dr[ "CGS_PST_Id" ];
      CGS_Order = (int)dr[ "CGS_Order" ];
      CGS_StartTime = dr[ "CGS_StartTime" ].CheckForNullLocalTime();
      CGS_EndTime = dr[ "CGS_EndTime" ].CheckForNullLocalTime();
    }

    public override DataSet GetAll( int OFF_Id )
    {
      return _cacheDataSource.GetConsignmentGroupServiceTypes( OFF_Id );
    }

    public override DataSet GetAll( int OFF_Id, string parentKey )
    {
      // The parent key is read as one group id, unlike AutoDispatchRule, which reads a list of
      // route ids from its key.
      var CGR_Id = Util.GetIdFromKey( parentKey );

      return _cacheDataSource.GetConsignmentGroupServiceTypes( OFF_Id, CGR_Id );
    }

    public override DataSet GetSingle( int OFF_Id, int id )
    {
      // The group filter is passed as null, so the lookup goes by office and entry id alone.
      return _cacheDataSource.GetConsignmentGroupServiceTypes( OFF_Id, null, id );
    }
  }
}
