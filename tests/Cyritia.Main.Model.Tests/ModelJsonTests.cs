/*
 * Tests for the model layer's JSON settings and row loading. For both System.Text.Json and
 * Newtonsoft, a derived model serialized as ModelBase must come back with its type, NodaTime date
 * and DataSet, and DataTable columns of arrays, nested tables and DBNull must survive a round
 * trip. The Newtonsoft settings must refuse a column header type and a $type they do not expect. A
 * Delivery must keep packages shared with its load carrier as one object. Model classes filled
 * from a DataRow are checked for null columns, kept ids and change tracking.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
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
    /// <summary>
    /// One table with an int column and a string column and a single row; AssertSame checks OFF_Id
    /// 3 and both cells.
    /// </summary>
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

    /// <summary>
    /// One data row with a column for each name, typed by its value.
    /// </summary>
    private static DataRow Row(params (string Name, object Value)[] cells)
    {
        // Column types come from each value's runtime type, so ints, strings and bools reach Load
        // typed as in a real query, and in the order given.
        var table = new DataTable();
        foreach (var (name, value) in cells)
            table.Columns.Add(name, value.GetType());
        // Rows.Add returns the DataRow it created from the values.
        return table.Rows.Add(cells.Select(cell => cell.Value).ToArray());
    }

    private static void AssertSame(ModelBase back)
    {
        // Fails unless the reader rebuilt DatedDataModel from the type marker and not a bare
        // ModelBase.
        var model = Assert.IsType<DatedDataModel>(back);
        Assert.Equal(3, model.OFF_Id);
        Assert.Equal(new LocalDate(2024, 2, 29), model.Date);
        // The converters write tables by position (Table0, ...), not by name.
        var row = model.Data.Tables[0].Rows[0];
        // Convert.ToInt32 accepts whatever integer type the reader produced for the cell.
        Assert.Equal(7, Convert.ToInt32(row["Id"]));
        Assert.Equal("seven", row["Name"]);
    }

    [Fact]
    public void SystemTextJson_round_trip_keeps_derived_type_date_and_dataset()
    {
        var options = Json.JsonSerializingSettings.GetOptions();

        // Serialized under the declared type ModelBase, so only a type marker can carry the
        // derived type.
        var json = System.Text.Json.JsonSerializer.Serialize<ModelBase>(Sample(), options);

        Assert.Contains("\"$type\"", json);
        AssertSame(System.Text.Json.JsonSerializer.Deserialize<ModelBase>(json, options)!);
    }

    [Fact]
    public void Newtonsoft_round_trip_keeps_derived_type_date_and_dataset()
    {
        var settings = NewtosoftJson.JsonSerializingSettings.GetSetting();

        // typeof(ModelBase) is the declared type here too, so Newtonsoft must write $type to keep
        // the derived class.
        var json = Newtonsoft.Json.JsonConvert.SerializeObject(Sample(), typeof(ModelBase), settings);

        Assert.Contains("\"$type\"", json);
        AssertSame(Newtonsoft.Json.JsonConvert.DeserializeObject<ModelBase>(json, settings)!);
    }

    /// <summary>
    /// A table with number-array columns and a nested table, and a row of nulls, written and read
    /// back by the converters of each JSON library.
    /// </summary>
    [Theory]
    [InlineData("Newtonsoft")]
    [InlineData("System.Text.Json")]
    public void Array_columns_read_back_as_written(string library)
    {
        var table = new DataTable("Rows");
        table.Columns.Add("Ints", typeof(int[]));
        table.Columns.Add("Doubles", typeof(double[]));
        table.Columns.Add("Nested", typeof(DataTable));
        var nested = new DataTable();
        nested.Columns.Add("Id", typeof(int));
        nested.Rows.Add(7);
        // The second entry of the double array is 2.0; the nested table is a cell value of its
        // own.
        table.Rows.Add(new[] { 1, 2 }, new[] { 1.5, 2 }, nested);
        // A row that is DBNull in every column, including the array and table columns.
        table.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value);
        var ds = new DataSet();
        ds.Tables.Add(table);

        DataSet back;
        // The same DataSet goes through whichever library the theory row names.
        if (library == "Newtonsoft")
        {
            var settings = NewtosoftJson.JsonSerializingSettings.GetSetting();
            back = Newtonsoft.Json.JsonConvert.DeserializeObject<DataSet>(Newtonsoft.Json.JsonConvert.SerializeObject(ds, settings), settings)!;
        }
        else
        {
            var options = Json.JsonSerializingSettings.GetOptions();
            back = System.Text.Json.JsonSerializer.Deserialize<DataSet>(System.Text.Json.JsonSerializer.Serialize(ds, options), options)!;
        }

        var row = back.Tables[0].Rows[0];
        Assert.Equal(new[] { 1, 2 }, row["Ints"]);
        Assert.Equal(new[] { 1.5, 2 }, row["Doubles"]);
        // Assert.Equal on a boxed cell needs the value to come back as an int, unlike the Convert
        // in AssertSame.
        Assert.Equal(7, ((DataTable)row["Nested"]).Rows[0]["Id"]);
        // Every cell of the null row must read back as DBNull.
        Assert.All(back.Tables[0].Rows[1].ItemArray, cell => Assert.Equal(DBNull.Value, cell));
    }

    [Fact]
    public void Newtonsoft_column_header_naming_a_type_no_writer_writes_is_not_read()
    {
        var settings = NewtosoftJson.JsonSerializingSettings.GetSetting();

        // The header pairs a column name with a type after "|"; the reader must throw on
        // System.Version instead of creating such a column.
        Assert.Throws<Newtonsoft.Json.JsonSerializationException>(() =>
            Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>("[{\"When|System.Version\":\"1.2\"}]", settings));
    }

    [Fact]
    public void Newtonsoft_type_name_of_a_type_the_project_does_not_send_is_not_bound()
    {
        var settings = NewtosoftJson.JsonSerializingSettings.GetSetting();

        // A $type naming StringBuilder inside a SimpleSqlParameters value must be refused with an
        // exception and not bound.
        Assert.Throws<Newtonsoft.Json.JsonSerializationException>(() =>
            Newtonsoft.Json.JsonConvert.DeserializeObject<SimpleSqlParameters>("{\"Value\":{\"$type\":\"System.Text.StringBuilder, System.Private.CoreLib\"}}", settings));
    }

    [Fact]
    public void Order_read_back_keeps_the_packages_of_its_load_carrier()
    {
        var package = new Package();
        var carrier = new LoadCarrier { Packages = [package] };
        // One package object sits both in the delivery's list and in the carrier's list.
        var delivery = new Delivery { Packages = [package, new Package()], LoadCarriers = [carrier] };
        var options = Json.JsonSerializingSettings.GetOptions();

        var back = System.Text.Json.JsonSerializer.Deserialize<Delivery>(System.Text.Json.JsonSerializer.Serialize(delivery, options), options)!;

        // After the round trip the carrier must hold the same instance as the delivery's first
        // package, not a copy.
        Assert.Same(back.Packages[0], Assert.Single(back.LoadCarriers[0].Packages));
    }

    [Fact]
    public void Attachment_row_without_order_references_loads()
    {
        var table = new DataTable();
        foreach (var (name, type) in new[] {
            ("OFF_Id", typeof(int)), ("DEA_Id", typeof(int)), ("DEA_DEL_Id", typeof(int)), ("DEA_FSF_Id", typeof(int)),
            ("DEA_FFT_Id", typeof(int)), ("DEA_Comment", typeof(string)), ("DEA_TextData", typeof(string)),
            ("DEA_CreateTime", typeof(DateTime)), ("DEA_Guid", typeof(Guid)), ("DEA_NoExport", typeof(bool)),
            ("DEA_ShowOnWeb", typeof(bool)), ("DEA_IncludeWithInvoice", typeof(bool)), ("DEA_OrderId", typeof(string)),
            ("DEA_FreightBill", typeof(string)), ("DEA_ExternalId", typeof(string)), ("DEA_PackageId", typeof(string)),
            ("FSF_OriginalFileName", typeof(string)) })
            table.Columns.Add(name, type);
        // DataTable stores each null as DBNull, so the six columns from DEA_ShowOnWeb to
        // DEA_PackageId arrive as database nulls.
        var row = table.Rows.Add(1, 5, 10, 20, 1, "", "", DateTime.Now, Guid.NewGuid(), false, null, null, null, null, null, null, "scan.pdf");

        var attachment = new DeliveryAttachment();
        attachment.Load(row);

        // A DBNull column must load as null, not an empty string.
        Assert.Null(attachment.DEA_OrderId);
        Assert.Null(attachment.DEA_FreightBill);
    }

    [Fact]
    public void Order_agreement_product_row_keeps_its_agreement_id()
    {
        var product = new OrderAgreementProduct();
        // Only the columns Load reads are supplied, typed int, string and bool.
        product.Load(Row(("OFF_Id", 1), ("OAP_OAG_Id", 4), ("OAP_PRO_Id", 9), ("OAP_Id", 2), ("OAP_Code", "P"), ("OAP_Default", true)));

        Assert.Equal(4, product.OAP_OAG_Id);
    }

    [Fact]
    public void Import_setting_search_result_keeps_its_id()
    {
        var setting = new CustomerImportSetting();
        // A search result row holds just the office and the setting id.
        setting.LoadAsSearchResult(Row(("OFF_Id", 1), ("CIS_Id", 6)));

        Assert.Equal(6, setting.CIS_Id);
    }

    [Fact]
    public void Customs_information_row_reports_a_later_change()
    {
        var texts = new[] { "Agent", "Passage", "EORI", "Transporter", "City", "CustomsNumber", "Terms", "RegNo", "Phone", "Nationality", "DriverName" };
        var info = new DeliveryCustomsInformation();
        // The spread adds the 11 DCI_ text columns to the three ids, 14 columns in all; the cast
        // to object makes every tuple (string, object).
        info.Load(Row([("OFF_Id", 1), ("DCI_Id", 3), ("DEL_Id", 8), .. texts.Select(text => ("DCI_" + text, (object)""))]));

        // The only value changed after loading, from an empty string to "Agent".
        info.DCI_Agent = "Agent";

        // GetChanges must report exactly one change, under the column name.
        Assert.Equal("DCI_Agent", Assert.Single(info.GetChanges<DeliveryCustomsInformation>()).Name);
    }
}
