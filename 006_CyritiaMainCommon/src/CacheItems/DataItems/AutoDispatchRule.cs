/*
 * Holds one auto-dispatch rule row from the cache data source and decides whether an address falls
 * under it. Load fills the private-set properties from a DataRow, and GetAll and GetSingle fetch
 * the DataSets those rows come from, filtered by office and optionally by route ids or by rule id.
 * CopyThis clones a loaded rule with shifted PlusDays. MatchesZipCode tests the caller's country,
 * zip code, city and street against the rule's fields, each unset field letting any value pass.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
  public class AutoDispatchRule : DataItem
  {
    private AUT_AutoDispatchRuleType _AUD_AUT_Id;
    /// <summary>
    /// MatchesZipCode counts any value above zero as a hub being set; zero or below leaves the rule
    /// open to zip matching.
    /// </summary>
    private int _AUD_HUB_Id;
    private int _AUD_COU_Id;
    /// <summary>
    /// Kept in SQL LIKE form with '%' and '_'; MatchesZipCode converts it to an anchored regular
    /// expression on every call.
    /// </summary>
    private string _AUD_Like;
    private string _AUD_Start;
    private string _AUD_Stop;
    private string _AUD_City;
    private string _AUD_Street;
    private LocalTime? _AUD_Time;
    private LocalTime? _AUD_DeadlineTime;
    private int? _AUD_DayDifference;
    private int? _AUD_PlusDays;
    private bool _isSeparator;

    public int AUD_Id
    {
      get => Id;

      private set
      {
        // Only a real change stores the value and raises the notification, so reloading identical
        // data stays silent; every other setter here follows the same pattern.
        if( Id != value )
        {
          Id = value;
          OnPropertyChanged( "AUD_Id" );
        }
      }
    }

    public int AUD_ROU_Id
    {
      // The route id is kept in the inherited ParentId, and GetAll with a parent key filters by
      // route ids, so rules are grouped under their route.
      get => ParentId;

      private set
      {
        if( ParentId != value )
        {
          ParentId = value;
          OnPropertyChanged( "AUD_ROU_Id" );
        }
      }
    }

    /// <summary>
    /// Read-only alias of AUD_ROU_Id; CopyThis reads it to fill the copy's route.
    /// </summary>
    public int ROU_Id => AUD_ROU_Id;

    public AUT_AutoDispatchRuleType AUD_AUT_Id
    {
      get => _AUD_AUT_Id;

      private set
      {
        if( _AUD_AUT_Id != value )
        {
          _AUD_AUT_Id = value;
          OnPropertyChanged( "AUD_AUT_Id" );
        }
      }
    }

    public int AUD_HUB_Id
    {
      get => _AUD_HUB_Id;

      private set
      {
        if( _AUD_HUB_Id != value )
        {
          _AUD_HUB_Id = value;
          OnPropertyChanged( "AUD_HUB_Id" );
        }
      }
    }

    public int AUD_COU_Id
    {
      get => _AUD_COU_Id;

      private set
      {
        if( _AUD_COU_Id != value )
        {
          _AUD_COU_Id = value;
          OnPropertyChanged( "AUD_COU_Id" );
        }
      }
    }

    public string AUD_Like
    {
      get => _AUD_Like;

      private set
      {
        if( _AUD_Like != value )
        {
          _AUD_Like = value;
          OnPropertyChanged( "AUD_Like" );
        }
      }
    }

    public string AUD_Start
    {
      get => _AUD_Start;

      private set
      {
        if( _AUD_Start != value )
        {
          _AUD_Start = value;
          OnPropertyChanged( "AUD_Start" );
        }
      }
    }

    public string AUD_Stop
    {
      get => _AUD_Stop;

      private set
      {
        if( _AUD_Stop != value )
        {
          _AUD_Stop = value;
          OnPropertyChanged( "AUD_Stop" );
        }
      }
    }

    public string AUD_City
    {
      get => _AUD_City;

      private set
      {
        if( _AUD_City != value )
        {
          _AUD_City = value;
          OnPropertyChanged( "AUD_City" );
        }
      }
    }

    public string AUD_Street
    {
      get => _AUD_Street;

      private set
      {
        if( _AUD_Street != value )
        {
          _AUD_Street = value;
          OnPropertyChanged( "AUD_Street" );
        }
      }
    }

    public LocalTime? AUD_Time
    {
      get => _AUD_Time;

      private set
      {
        if( _AUD_Time != value )
        {
          _AUD_Time = value;
          OnPropertyChanged( "AUD_Time" );
        }
      }
    }

    public LocalTime? AUD_DeadlineTime
    {
      get => _AUD_DeadlineTime;

      private set
      {
        if( _AUD_DeadlineTime != value )
        {
          _AUD_DeadlineTime = value;
          OnPropertyChanged( "AUD_DeadlineTime" );
        }
      }
    }

    public int? AUD_DayDifference
    {
      get => _AUD_DayDifference;

      private set
      {
        if( _AUD_DayDifference != value )
        {
          _AUD_DayDifference = value;
          OnPropertyChanged( "AUD_DayDifference" );
        }
      }
    }

    public int? AUD_PlusDays
    {
      get => _AUD_PlusDays;

      private set
      {
        if( _AUD_PlusDays != value )
        {
          _AUD_PlusDays = value;
          OnPropertyChanged( "AUD_PlusDays" );
        }
      }
    }

    public bool IsSeparator
    {
      get => _isSeparator;

      private set
      {
        if( _isSeparator != value )
        {
          _isSeparator = value;
          OnPropertyChanged( "IsSeparator" );
        }
      }
    }

    public string ROU_Name
    {
      get
      {
        // A route id of zero or below means no route and gives an empty name without any cache
        // lookup.
        if( AUD_ROU_Id > 0 )
        {
          return Cache.Routes.GetName( OFF_Id, AUD_ROU_Id );
        }
        return "";
      }
    }

    public Route Route
    {
      get
      {
        if( AUD_ROU_Id > 0 )
        {
          // Looked up in the shared route cache by office and route id on each access; the rule
          // itself holds no route reference.
          return Cache.Routes.GetSingle( OFF_Id, AUD_ROU_Id, true );
        }
        return null;
      }
    }

    /// <summary>
    /// Gives the same text as Name: the rule time in short form, or empty when the rule has no
    /// time.
    /// </summary>
    public string Header
    {
      get
      {
        if( AUD_Time.HasValue )
        {
          return AUD_Time.Value.ToShortTimeString();
        }
        return "";
      }
    }

    public override string Name
    {
      get
      {
        if( AUD_Time.HasValue )
        {
          return AUD_Time.Value.ToShortTimeString();
        }
        return "";
      }
    }

    public override DataSet GetAll( int OFF_Id )
    {
      return _cacheDataSource.GetAutoDispatchRules( OFF_Id );
    }

    public override DataSet GetAll( int OFF_Id, string parentKey )
    {
      // The parent key becomes a list of route ids, so one call can fetch the rules of several
      // routes at once.
      List<int> ROU_Ids = Util.GetIdListFromKey( parentKey );

      return _cacheDataSource.GetAutoDispatchRules( OFF_Id, ROU_Ids );
    }

    public override DataSet GetSingle( int OFF_Id, int id )
    {
      // The id is wrapped in a one-item list and the route filter is passed as null, reusing the
      // same data source query as GetAll.
      List<int> ids = Util.GetIdListFromId( id );

      return _cacheDataSource.GetAutoDispatchRules( OFF_Id, null, ids );
    }

    public override void Load( DataRow dr )
    {
      // Office, rule and route ids and the rule type are cast directly, so the row must hold
      // values there; a DBNull in any of them makes the cast throw, while the remaining columns go
      // through the CheckForNull helpers.
      OFF_Id = (int)dr[ "OFF_Id" ];

      AUD_Id = (int)dr[ "AUD_Id" ];
      AUD_ROU_Id = (int)dr[ "AUD_ROU_Id" ];
      AUD_AUT_Id = (AUT_AutoDispatchRuleType)dr[ "AUD_AUT_Id" ];
      AUD_COU_Id = dr[ "AUD_COU_Id" ].CheckForNullInteger();
      AUD_HUB_Id = dr[ "AUD_HUB_Id" ].CheckForNullInteger();
      AUD_Like = dr[ "AUD_Like" ].CheckForNullableString();
      AUD_Start = dr[ "AUD_Start" ].CheckForNullableString();
      AUD_Stop = dr[ "AUD_Stop" ].CheckForNullableString();
      AUD_City = dr[ "AUD_City" ].CheckForNullableString();
      AUD_Street = dr[ "AUD_Street" ].CheckForNullableString();
      AUD_Time = dr[ "AUD_Time" ].CheckForNullableLocalTime();
      AUD_DeadlineTime = dr[ "AUD_DeadlineTime" ].CheckForNullableLocalTime();
      AUD_DayDifference = dr[ "AUD_DayDifference" ].CheckForNullableInteger();
      AUD_PlusDays = dr[ "AUD_PlusDays" ].CheckForNullableInteger();
    }

    /// <summary>
    /// Copies the rule and shifts AUD_PlusDays by extraPlusDays; with no PlusDays set the sum stays
    /// null, since null plus an int is null.
    /// </summary>
    public AutoDispatchRule CopyThis( int extraPlusDays )
    {
      // The copy carries the same AUD_Id and OFF_Id as the source; the private setters work here
      // because the initializer runs inside the class. Example: PlusDays 1 with extraPlusDays 2
      // gives the copy 3.
      var copy = new AutoDispatchRule
      {
        OFF_Id = OFF_Id,
        AUD_Id = AUD_Id,
        AUD_ROU_Id = ROU_Id,
        AUD_AUT_Id = AUD_AUT_Id,
        AUD_COU_Id = AUD_COU_Id,
        AUD_HUB_Id = AUD_HUB_Id,
        AUD_Like = AUD_Like,
        AUD_Start = AUD_Start,
        AUD_Stop = AUD_Stop,
        AUD_City = AUD_City,
        AUD_Street = AUD_Street,
        AUD_Time = AUD_Time,
        AUD_DeadlineTime = AUD_DeadlineTime,
        AUD_DayDifference = AUD_DayDifference,
        AUD_PlusDays = AUD_PlusDays + extraPlusDays,
        IsSeparator = IsSeparator,
      };

      if( Route != null )
      {
        copy.AUD_Time = AUD_Time;
      }

      return copy;
    }

    /// <summary>
    /// Tests in order: no hub may be set (a rule with a hub is a terminal rule), the country must
    /// equal, the zip code must lie within AUD_Start and AUD_Stop, then city and street must equal
    /// and the zip code must match AUD_Like when the rule sets them; null leaves each unconstrained.
    /// </summary>
    public bool MatchesZipCode( int COU_Id, string zipcode, string city, string street )
    {
      if( AUD_HUB_Id > 0 )
      {
        return false;
      }
      // Plain equality with no wildcard, so a rule whose country is 0 matches only a caller
      // passing 0.
      if( AUD_COU_Id != COU_Id )
      {
        return false;
      }
      // The interval bounds are compared as text, ignoring case.
      if( AUD_Start != null && string.Compare( zipcode, AUD_Start, StringComparison.OrdinalIgnoreCase ) < 0 )
      {
        // Reached when the zip code sorts before AUD_Start; a null zip code also lands here, since
        // string.Compare ranks null below any string.
        return false;
      }
      if( AUD_Stop != null && string.Compare( zipcode, AUD_Stop, StringComparison.OrdinalIgnoreCase ) > 0 )
      {
        // Text order is not numeric order: with Stop "1999", zip "999" ends here because '9' sorts
        // after '1', while "10000" passes because '0' sorts before '9'.
        return false;
      }
      // City and street use plain string equality, so unlike the zip tests they are
      // case-sensitive.
      if( AUD_City != null && AUD_City != city )
      {
        return false;
      }
      if( AUD_Street != null && AUD_Street != street )
      {
        return false;
      }
      // The Like pattern takes SQL wildcards over the whole zip code: '%' is any run of
      // characters, '_' any one character.
      if( AUD_Like != null && !Regex.IsMatch( zipcode ?? "", "^" + Regex.Escape( AUD_Like ).Replace( "%", ".*" ).Replace( "_", "." ) + "$", RegexOptions.IgnoreCase ) )
      {
        // Regex.Escape leaves '%' and '_' alone because they are not regex symbols, so the Replace
        // calls still find them. Example: Like "12%" becomes ^12.*$, which matches "12345" but not
        // "312"; a null zip code is tested as empty text, so a pattern such as "%" lets it
        // through.
        return false;
      }
      // Every field the rule sets has matched the caller's values.
      return true;
    }
  }
}
