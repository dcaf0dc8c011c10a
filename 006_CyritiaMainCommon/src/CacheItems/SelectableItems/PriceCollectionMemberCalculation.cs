/*
 * Holds one row that links a PCM_PCO_Id to a PCM_PCC_Id, with an active flag. Load copies the four
 * columns from a DataRow through direct casts, so none of them may be DBNull. GetAll fetches every
 * such row of an office and GetSingle one row by id. As in the other cache items, each private
 * setter raises a change notification only when its value changes.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
  public class PriceCollectionMemberCalculation : SelectableItem
  {
    private int _PCM_PCO_Id;
    private int _PCM_PCC_Id;

    public int PCM_Id
    {
      get => Id;

      private set
      {
        if( Id != value )
        {
          Id = value;
          OnPropertyChanged( "PCM_Id" );
        }
      }
    }

    public int PCM_PCO_Id
    {
      get => _PCM_PCO_Id;

      private set
      {
        if( _PCM_PCO_Id != value )
        {
          _PCM_PCO_Id = value;
          OnPropertyChanged( "PCM_PCO_Id" );
        }
      }
    }

    public int PCM_PCC_Id
    {
      get => _PCM_PCC_Id;

      private set
      {
        if( _PCM_PCC_Id != value )
        {
          _PCM_PCC_Id = value;
          OnPropertyChanged( "PCM_PCC_Id" );
        }
      }
    }

    public bool PCM_Active
    {
      // Backed by the inherited Active instead of a field of its own, so PCM_Active and Active
      // always read the same value.
      get => Active;

      private set
      {
        if( Active != value )
        {
          Active = value;
          OnPropertyChanged( "PCM_Active" );
        }
      }
    }

    public override DataSet GetAll( int OFF_Id )
    {
      return _cacheDataSource.GetPriceCollectionMemberCalculations( OFF_Id );
    }

    public override DataSet GetSingle( int OFF_Id, int id )
    {
      return _cacheDataSource.GetPriceCollectionMemberCalculations( OFF_Id, id );
    }

    public override void Load( DataRow dr )
    {
      OFF_Id = (int)dr[ "OFF_Id" ];

      PCM_Id = (int)dr[ "PCM_Id" ];
      PCM_PCO_Id = (int)dr[ "PCM_PCO_Id" ];
      PCM_PCC_Id = (int)dr[ "PCM_PCC_Id" ];
      PCM_Active = (bool)dr[ "PCM_Active" ];
    }
  }
}
