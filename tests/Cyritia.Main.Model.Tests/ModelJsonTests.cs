using System.Data;
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Model.Tests;

/// <summary>
/// A model as the server sends it: a date and a DataSet, travelling as its base type.
/// </summary>
public class DatedDataModel : ModelBase
{
    public LocalDate Date { get; set; }
    public DataSet Data { get; set; }
}

public class ModelJsonTests
{
    private static DatedDataModel Sample()
    {
        var table = new DataTable("Rows");
        table.Columns.Add("Id", typeof(int));
        table.Columns.Add("Name", typeof(string));
        table.Rows.Add(7, "seven");
        var ds = new DataSet("Set");
        ds.Tables.Add(table);
        return new DatedDataModel { OFF_Id = 3, Date = new LocalDate(2024, 2, 29), Data = ds };
    }

    private static void AssertSame(ModelBase back)
    {
        var model = Assert.IsType<DatedDataModel>(back);
        Assert.Equal(3, model.OFF_Id);
        Assert.Equal(new LocalDate(2024, 2, 29), model.Date);
        // The converters write tables by position (Table0, ...), not by name.
        var row = model.Data.Tables[0].Rows[0];
        Assert.Equal(7, Convert.ToInt32(row["Id"]));
        Assert.Equal("seven", row["Name"]);
    }

    [Fact]
    public void SystemTextJson_round_trip_keeps_derived_type_date_and_dataset()
    {
        var options = Json.JsonSerializingSettings.GetOptions();

        var json = System.Text.Json.JsonSerializer.Serialize<ModelBase>(Sample(), options);

        Assert.Contains("\"$type\"", json);
        AssertSame(System.Text.Json.JsonSerializer.Deserialize<ModelBase>(json, options)!);
    }

    [Fact]
    public void Newtonsoft_round_trip_keeps_derived_type_date_and_dataset()
    {
        var settings = NewtosoftJson.JsonSerializingSettings.GetSetting();

        var json = Newtonsoft.Json.JsonConvert.SerializeObject(Sample(), typeof(ModelBase), settings);

        Assert.Contains("\"$type\"", json);
        AssertSame(Newtonsoft.Json.JsonConvert.DeserializeObject<ModelBase>(json, settings)!);
    }
}
