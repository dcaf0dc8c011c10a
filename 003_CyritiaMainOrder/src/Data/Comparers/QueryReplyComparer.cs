/*
 * Sorts query replies: non-null before null, replies of the comparer's office before others, then
 * by creation date, then by query set id as text, and last by the position of the reply's query
 * within its set in the cache for the comparer's office. Each step only decides when the earlier
 * ones tie.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata.Ecma335;
using static System.Collections.Specialized.BitVector32;

namespace Cyritia.Main.Order.Data.Comparers
{
  public class QueryReplyComparer : Comparer<QueryReply>
  {
    #region Constructors

    public QueryReplyComparer(ICache cache, int OFF_Id)
    {
      _cache = cache;
      _OFF_Id = OFF_Id;
    }

    #endregion

    private int _OFF_Id { get; set; }

    #region Private/Protected Fields
    protected readonly ICache _cache;
    #endregion

    public override int Compare(QueryReply x, QueryReply y)
    {
      if (x == null && y == null) return 0;
      // After the both-null check, a single null reply goes after the non-null one.
      int n = GetNullIndicator(x, y);
      if (n != 0) return n;

      // Example with office 7: a reply from office 7 comes before one from office 3, whatever
      // their dates.
      if (x.OFF_Id == _OFF_Id && y.OFF_Id != _OFF_Id) return -1;
      if (x.OFF_Id != _OFF_Id && y.OFF_Id == _OFF_Id) return 1;

      // Dates are compared as values; ids are compared as text, not as values, so the order
      // follows the string form, e.g. id "10" sorts before "9".
      int dateDiff = Comparer<object>.Default.Compare(x.QUR_CreateDate, y.QUR_CreateDate);
      if (dateDiff != 0) return dateDiff;

      // Two replies without a query set count as equal once their dates match.
      if (x.QuerySet == null && y.QuerySet == null) return 0;
      int qsn = GetNullIndicator(x.QuerySet, y.QuerySet);
      if (qsn != 0) return qsn;
      int qsDiff = string.Compare(x.QuerySet.Id.ToString(), y.QuerySet.Id.ToString());
      if (qsDiff != 0) return qsDiff;

      //Bundle query in the correct order 
      var queryItems = _cache.QuerySetQueries.GetAll(_OFF_Id);
      QuerySetQuery firstQuerySetQuery = queryItems.FirstOrDefault(q => q.QSQ_QUS_Id == x.QuerySet.Id && q.QSQ_QUE_Id == x.QUR_QUE_Id);
      QuerySetQuery secondQuerySetQuery = queryItems.FirstOrDefault(q => q.QSQ_QUS_Id == y.QuerySet.Id && q.QSQ_QUE_Id == y.QUR_QUE_Id);

      // A reply whose query is not found in its set sorts after one that is found.
      if (firstQuerySetQuery == null && secondQuerySetQuery == null) return 0;
      if (firstQuerySetQuery == null && secondQuerySetQuery != null) return 1;
      if (firstQuerySetQuery != null && secondQuerySetQuery == null) return -1;

      // The lower QSQ_Id comes first; the sign of the difference is the result.
      return firstQuerySetQuery.QSQ_Id - secondQuerySetQuery.QSQ_Id;
    }

    #region Private methods
    /// <summary>
    /// Non-null sorts before null; returns 0 when both are null or both are set.
    /// </summary>
    private int GetNullIndicator<T>(T x, T y)
    {
      if (x != null && y == null) return -1;
      if (x == null && y != null) return 1;
      return 0;
    }
    #endregion
  }
}
