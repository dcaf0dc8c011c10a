/*
 * Builds two small .dacpac packages of the same ORD_Order table in a temporary folder. It then
 * checks the change scripts CompareDatabases writes from them: an index entry and an ALTER script
 * for the added column, and a summary line for the removed one. The folder is deleted in finally,
 * whether or not the assertions pass.
 */
using Cyritia.Main.Update.Compare;
using Microsoft.SqlServer.Dac;
using Microsoft.SqlServer.Dac.Model;

namespace Cyritia.Main.Update.Tests;

public class CompareDatabasesTests
{
    // Two packages built in memory: the new version adds ORD_Note and drops ORD_Old.
    [Fact]
    public void CreateSimplifiedChangeScripts_WritesAlterScriptForAddedColumn()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var previous = BuildDacpac(dir, "previous", "[ORD_Old] int NULL");
            var next = BuildDacpac(dir, "next", "[ORD_Note] nvarchar(100) NULL");
            var output = Path.Combine(dir, "out");

            Assert.True(new CompareDatabases().CreateSimplifiedChangeScripts(previous, next, output));

            // The script file is named after table, column and ALTER, and index.xml must list it
            // by that name.
            Assert.Contains("<file>ORD_Order.ORD_Note.ALTER.sql</file>", File.ReadAllText(Path.Combine(output, "index.xml")));
            Assert.Contains("alter table ORD_Order add [ORD_Note] nvarchar(100) NULL",
                File.ReadAllText(Path.Combine(output, "ORD_Order.ORD_Note.ALTER.sql")));
            Assert.Contains("REMOVED COLUMN ORD_Order.ORD_Old", File.ReadAllText(Path.Combine(output, "summary.txt")));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Writes name.dacpac with ORD_Id and ORD_Name plus one differing column, modelled for SQL
    /// Server 2019 (Sql150).
    /// </summary>
    private static string BuildDacpac(string dir, string name, string column)
    {
        using var model = new TSqlModel(SqlServerVersion.Sql150, new TSqlModelOptions());
        model.AddObjects($"CREATE TABLE [dbo].[ORD_Order] ([ORD_Id] int NOT NULL, [ORD_Name] nvarchar(50) NULL, {column})");
        var path = Path.Combine(dir, name + ".dacpac");
        DacPackageExtensions.BuildPackage(path, model, new PackageMetadata());
        return path;
    }
}
