/*
 * Creates working sessions that all share the logger given to the factory, so callers need not
 * supply one.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
  public class WorkingSessionFactory : IWorkingSessionFactory
  {
    private readonly ICyritiaLogger _cyritiaLogger;

    public WorkingSessionFactory(ICyritiaLogger cyritiaLogger)
    {
      _cyritiaLogger = cyritiaLogger;
    }

    public WorkingSession Create()
    {
      return new WorkingSession(_cyritiaLogger);
    }
  }
}
