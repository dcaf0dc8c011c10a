using System.Data;
using System.Reflection;
using Cyritia.Main.Server;

namespace Cyritia.Main.FileStorage.PollerService.Tests;

/// <summary>
/// Stands in for SQL Server at IDatabaseAccess: records each procedure call and answers it with the
/// test's tables for that procedure (none: no tables; a scalar is the first cell); the helpers that
/// need no database (LoadModels, NullIfZeroOrEmpty, GetIdDataTable) run on the real DatabaseAccess.
/// </summary>
public class TestDatabase : DispatchProxy
{
    public List<(string Procedure, object[] Args)> Calls { get; } = [];
    Func<string, DataTable[]?> _answer = _ => null;
    readonly DatabaseAccess _real = new(null, null);

    public static (IDatabaseAccess access, TestDatabase db) Create(Func<string, DataTable[]?> answer)
    {
        var access = Create<IDatabaseAccess, TestDatabase>();
        var db = (TestDatabase)(object)access;
        db._answer = answer;
        return (access, db);
    }

    /// <summary>The file storage and POD procedures called, in order (not the cache and order loads).</summary>
    public string FileAndPodCalls() => string.Join(" ", Calls.Select(c => c.Procedure).Where(p => p.StartsWith("k2_fs") || p.Contains("_pod")));

    /// <summary>The values passed under the name, one for each call of the procedure.</summary>
    public object?[] Values(string procedure, string name) =>
        Calls.Where(c => c.Procedure == procedure).Select(c => c.Args[Array.IndexOf(c.Args, name) + 1]).ToArray();

    public object? Arg(string procedure, string name) => Values(procedure, name).Single();

    DataSet Answer(object?[] args)
    {
        var procedure = args.OfType<string>().First();
        lock (Calls) Calls.Add((procedure, (object[])args[^1]!));
        var ds = new DataSet();
        foreach (var table in _answer(procedure) ?? [])
            ds.Tables.Add().Merge(table);
        return ds;
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        switch (method!.Name)
        {
            case "ExecuteDataSet":
                return Answer(args!);
            case "ExecuteScalar":
                return Answer(args!).Tables.Cast<DataTable>().FirstOrDefault()?.Rows[0][0];
            case "ExecuteNonQuery":
                Answer(args!);
                return true;
            case "ExecuteModels":
                return typeof(IDatabaseAccess).GetMethod("LoadModels", [typeof(DataSet)])!.MakeGenericMethod(method.GetGenericArguments()).Invoke(_real, [Answer(args!)]);
            default:
                return method.Invoke(_real, args);
        }
    }
}
