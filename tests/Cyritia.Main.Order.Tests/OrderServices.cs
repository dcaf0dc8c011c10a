using System.Data;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Tests;

/// <summary>
/// The registrations the poller service makes in web-API mode, so the tests get Order's classes
/// as the program joins them. No server is reached: the caches hand back nothing for id 0.
/// </summary>
static class OrderServices
{
    /// <param name="replace">Registers test stand-ins after the program's own, so they win.</param>
    public static ServiceProvider Create(Action<IServiceCollection>? replace = null)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSingleton<IConnectionSettings, ConnectionSettingsImplementation>();
        // The API logger's options and key provider, as the program registers them in web-API mode.
        services.AddSingleton<Common.ApiLogger.ICyritiaApiLoggerOptions, Common.ApiLogger.CyritiaApiLoggerOptions>();
        services.AddTransientWithLazy<Common.ApiLogger.ICyritiaApiLoggerKeyProvider, Common.ApiLogger.CyritiaApiLoggerKeyProvider>();
        AdjustedTime.ServicesConfiguration.RegisterServices(services);
        Api.Model.ServicesConfiguration.RegisterServices(services);
        Common.ServicesConfiguration.RegisterServices(services, true);
        FileStorage.Retriever.Core.ServicesConfiguration.RegisterServices(services);
        GisProvider.ServicesConfiguration.RegisterServices(services);
        Logic.ServicesConfiguration.RegisterServices(services);
        Message.Server.Library.ServicesConfiguration.RegisterServices(services);
        Order.ServicesConfiguration.RegisterServices(services);
        Report.ServicesConfiguration.RegisterServices(services);
        Server.ServicesConfiguration.RegisterServices(services, true);
        ServerProxy.ServicesConfiguration.RegisterServices(services, false);
        Utility.ServicesConfiguration.RegisterServices(services);
        replace?.Invoke(services);
        var sp = services.BuildServiceProvider();
        // Web-API mode: every optional step off; this sets the terminology provider the caches use.
        Common.CyritiaConfigurationServicesConfiguration.CyritiaInitialize(sp, false, false, false, false, false, false, false, null, null, null);
        return sp;
    }

    /// <summary>One client-cache list of office 1, for <c>Common.ICache.LoadData</c>.</summary>
    public static ResultContainer Items(Model.RefreshDataMessage.DataTypes type, params CacheItemModelBase[] items)
    {
        foreach (var item in items)
            item.OFF_Id = 1;
        return new ResultContainer { OFF_Id = 1, DataType = type, Items = [.. items] };
    }

    /// <summary>A server table with one row of the parts' properties (none without parts).</summary>
    public static DataSet Row(params object[] parts)
    {
        var table = new DataTable();
        foreach (var (name, type, value) in parts.SelectMany(o => o.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0)
                     .Select(p => (p.Name, p.PropertyType, p.GetValue(o)))))
            if (!table.Columns.Contains(name))
                table.Columns.Add(name, Nullable.GetUnderlyingType(type) ?? type).DefaultValue = value ?? (type == typeof(string) ? "" : DBNull.Value);
        if (parts.Length > 0)
            table.Rows.Add(table.NewRow());
        return new DataSet { Tables = { table } };
    }

    /// <summary>The server knows one office, 1 unless the test gives another, the default.</summary>
    public static IServiceCollection OfficeOne(IServiceCollection s, Model.Office? office = null) => s
        .AddSingleton(ServerStandIn.For<Server.Interfaces.ICache>((name, _) => name == nameof(Server.Interfaces.ICache.GetOffices) ? OfficeRow(office ?? new Model.Office { OFF_Id = 1 }) : null))
        .AddSingleton(ServerStandIn.For<Server.Interfaces.IConnectionStringOfficeAndTerminologyDataDB>((_, _) =>
            new Model.SimpleOfficeAndTerminologyData { Offices = [new() { OFF_Id = 1, OFF_Default = true }], Terminologies = [] }));

    /// <summary>An office row as the server's office query gives it: the office's columns, and the images,
    /// guids and numbers the cache item reads beside them.</summary>
    public static DataSet OfficeRow(Model.Office office) => Row(office, new
    {
        OFF_Guid = Guid.NewGuid(), SYS_Guid = Guid.NewGuid(), OFF_OvtNumber = "", OFF_VatNumber = "",
        OFF_HasBackgroundInternetImage = false, OFF_HasInternetImage = false, OFF_HasLargeImage = false, OFF_HasSmallImage = false,
        OFF_BackgroundInternetImage = (byte[]?)null, OFF_InternetImage = (byte[]?)null, OFF_LargeImage = (byte[]?)null, OFF_SmallImage = (byte[]?)null,
    });
}

/// <summary>
/// Stands in for a server interface: records each call and answers from the test's data by method
/// name; where the test gives nothing, a value type comes back at its default, anything else null.
/// </summary>
public class ServerStandIn : DispatchProxy
{
    public readonly List<(string Name, object?[] Args)> Calls = [];
    Func<string, object?[], object?> _answer = (_, _) => null;

    public static T For<T>(Func<string, object?[], object?>? answer = null) where T : class
    {
        var proxy = Create<T, ServerStandIn>();
        ((ServerStandIn)(object)proxy)._answer = answer ?? ((_, _) => null);
        return proxy;
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        Calls.Add((method!.Name, args ?? []));
        return _answer(method.Name, args ?? []) ?? (method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null);
    }
}
