/*
 * Holds one auto-trail rule: an address pattern (country, zip code, city, street) attached to a
 * parent trail. The GetAll and GetSingle overrides tell the cache which GetAutoTrailRules query to
 * run, and Load copies each returned row into the properties. MatchesAddress then tests a concrete
 * address against the rule. A blank rule field acts as a wildcard, zip codes match as a string
 * range or a wildcard pattern, and city and street match as wildcard patterns.
 */
using System;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class AutoTrailRule : DataItem
    {
        #region private var's

        protected readonly ICache _cache;
        private int _ATR_COU_Id;
        private string _ATR_ZipCode;
        private string _ATR_City;
        private string _ATR_Street;
        private bool _ATR_Sender;

        #endregion

        #region public properties

        public int ATR_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("ATR_Id"); } } }
        public int ATR_TRA_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("ATR_TRA_Id"); } } }
        public int TRA_Id => ATR_TRA_Id;
        public string ATR_ZipCode { get { return _ATR_ZipCode; } private set { if (_ATR_ZipCode != value) { _ATR_ZipCode = value; OnPropertyChanged("ATR_ZipCode"); } } }
        public int ATR_COU_Id { get { return _ATR_COU_Id; } private set { if (_ATR_COU_Id != value) { _ATR_COU_Id = value; OnPropertyChanged("ATR_COU_Id"); } } }
        public string ATR_City { get { return _ATR_City; } private set { if (_ATR_City != value) { _ATR_City = value; OnPropertyChanged("ATR_City"); } } }
        public string ATR_Street { get { return _ATR_Street; } private set { if (_ATR_Street != value) { _ATR_Street = value; OnPropertyChanged("ATR_Street"); } } }
        public bool ATR_Sender { get { return _ATR_Sender; } private set { if (_ATR_Sender != value) { _ATR_Sender = value; OnPropertyChanged("ATR_Sender"); } } }
        /// <summary>
        /// Looked up through the cache on every access, keyed by the parent trail id; no trail
        /// reference is stored on the rule.
        /// </summary>
        public Trail Trail => _cache.Trails.GetSingle(OFF_Id, ATR_TRA_Id, true);

        #endregion

        #region CachedDataItem methods

        public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetAutoTrailRules(OFF_Id, null, null);
        }

        public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // parentKey becomes a list of trail ids used as the trail filter, so rules of several
            // trails come back in one DataSet.
            var tra_Ids = Util.GetIdListFromKey(parentKey);
            return cacheDataSource.GetAutoTrailRules(OFF_Id, tra_Ids, null);
        }

        public override System.Data.DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetAutoTrailRules(OFF_Id, null, Util.GetIdListFromId(id));
        }

        #endregion

        public AutoTrailRule(ICache cache)
        {
            _cache = cache;
        }

        /// <summary>
        /// Fills only the address parts; the ids and OFF_Id keep their defaults and ATR_Sender
        /// stays false.
        /// </summary>
        public AutoTrailRule(ICache cache, int COU_Id, String zipCode, String city, String street)
        {
            this._cache = cache;
            this.ATR_COU_Id = COU_Id;
            this.ATR_ZipCode = zipCode;
            this.ATR_City = city;
            this.ATR_Street = street;
        }

        #region CachedDataItem methods

        /// <summary>
        /// OFF_Id, the two ids and ATR_Sender are cast directly, so a DBNull in those columns
        /// throws InvalidCastException; the address columns go through the Util null helpers.
        /// </summary>
        public override void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ATR_Id = (int) dr["ATR_Id"];
            ATR_TRA_Id = (int)dr["ATR_TRA_Id"];
            ParentId = ATR_TRA_Id;
            ATR_COU_Id = Util.CheckForNullInteger(dr["ATR_COU_Id"]);
            ATR_ZipCode = Util.CheckForNullString(dr["ATR_ZipCode"]);
            ATR_City = Util.CheckForNullString(dr["ATR_City"]);
            ATR_Street = Util.CheckForNullString(dr["ATR_Street"]);
            ATR_Sender = (bool)dr["ATR_Sender"];
        }

        /// <summary>
        /// The country must always match exactly; a rule with only a country set matches every
        /// address in that country.
        /// </summary>
        public bool MatchesAddress(int COU_Id, string zipcode, string city, string street)
        {
            // see if country matches
            if (ATR_COU_Id != COU_Id)
            {
                return false;
            }
            // do zipcodes match
            if (!string.IsNullOrWhiteSpace(ATR_ZipCode) && !MatchesZipCode(zipcode))
            {
                return false;
            }
            // city matches
            if (!string.IsNullOrWhiteSpace(ATR_City) && !IsLike(ATR_City, city))
            {
                return false;
            }
            // street matches
            if (!string.IsNullOrWhiteSpace(ATR_Street) && !IsLike(ATR_Street, street))
            {
                return false;
            }
            return true;
        }

        private bool MatchesZipCode(string zipcode)
        {
            if (ATR_ZipCode.Contains("-"))
            {
                // a range
                var values = ATR_ZipCode.Split("-".ToCharArray(), 2);
                // The rule zip is split at the first hyphen only, so "1000-1999" gives the bounds
                // "1000" and "1999". Bounds are compared as strings, not numbers: "1500" falls in
                // range, and so does "15".
                return String.Compare(zipcode, values[0], true) >= 0 && String.Compare(zipcode, values[1]) <= 0;
            }

            // Without a hyphen the rule zip is a wildcard pattern, e.g. "10*" matches "1045".
            return IsLike(ATR_ZipCode, zipcode);
        }

        /// <summary>
        /// Turns a wildcard pattern into an anchored regex. Backslashes are doubled first so the
        /// escapes added later stay single, and ? is replaced before * so the ? inside the inserted
        /// lazy .*? survives. Example: "Main St*" becomes ^Main\sSt.*?$, which matches "main
        /// street" since case is ignored by default.
        /// </summary>
        private static bool IsLike(string pattern, string text, bool caseSensitive = false)
        {
            pattern = pattern.Replace("\\", "\\\\");
            pattern = "^" + pattern;
            pattern = pattern.Replace(".", "\\.");
            pattern = pattern.Replace("?", ".");
            pattern = pattern.Replace("*", ".*?");
            pattern = pattern.Replace(" ", "\\s");
            pattern = pattern + "$";

            return new Regex(pattern, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase).IsMatch(text);
        }

        #endregion
    }

}
