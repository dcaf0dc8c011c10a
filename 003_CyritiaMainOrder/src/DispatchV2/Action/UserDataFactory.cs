/*
 * Builds a new UserData each time it is asked, sharing the user data source and logger given here,
 * so callers need not wire these dependencies themselves.
 */
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Action
{
  public class UserDataFactory : IUserDataFactory
  {
    private readonly IUser _userDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;

    public UserDataFactory(IUser userDataSource, ICyritiaLogger cyritiaLogger)
    {
      _userDataSource = userDataSource;
      _cyritiaLogger = cyritiaLogger;
    }

    public UserData Create() => new(_userDataSource, _cyritiaLogger);
  }
}
