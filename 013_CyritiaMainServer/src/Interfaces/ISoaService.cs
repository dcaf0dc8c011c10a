namespace Cyritia.Main.Server.Interfaces;

/// <summary>
/// Marks an interface as a service the server offers to its clients.
/// </summary>
public interface ISoaService
{
}
