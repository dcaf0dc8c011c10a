/*
 * Caches system users per office id, so after a successful load the data source is not queried
 * again for that office.
 */
using Cyritia.Main.Model;
using System.Collections.Concurrent;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
  [ClassAccess(AOB_AccessObject.DispatchShipments)]
  [ClassAccess(AOB_AccessObject.OrderReception)]
  public class UserImplementation : IUserAction
  {
    private readonly ConcurrentDictionary<int, UserData> _cache = [];
    protected readonly IUserDataFactory _userDataFactory;

    public UserImplementation(IUserDataFactory userDataFactory) => _userDataFactory = userDataFactory;

    /// <summary>
    /// A failed load is returned without being cached, so the next call for that office tries
    /// again. Two concurrent first calls may both load, and the later write wins.
    /// </summary>
    public UserData GetSystemUsers(int OFF_Id)
    {
      if (!_cache.ContainsKey(OFF_Id))
      {
        var userData = _userDataFactory.Create();
        if (userData.Load(OFF_Id))
        {
          _cache[OFF_Id] = userData;
        }
        else
        {
          return userData; // do NOT cache
        }
      }
      return _cache[OFF_Id];
    }

    public int GetTerminalApplicationUSR_Id(int OFF_Id) => GetSystemUsers(OFF_Id).OFF_USR_Id_TerminalApplication;
  }
}
