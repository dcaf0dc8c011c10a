/*
 * Runs the e-mail order importer end to end against a local HTTP listener that answers the token,
 * order-intake completion and file-save paths, and gives every other path a plain text completion.
 * The service provider gets a Logic client aimed at the listener, file storage aimed at the same
 * port, and a two-entry country cache for office 1. The test then checks that the result of
 * AnalyzeAsync, once applied, fills in the references, both addresses, the packages, the
 * attachment and the training entry id on the delivery.
 */
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common.Tests;
using Cyritia.Main.Logic;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.EmailOrderAi;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Tests;

public class EmailOrderImportTests
{
    /// <summary>
    /// Gives the StsTokenProvider fixed client credentials, so its token request goes to the
    /// listener's /token path.
    /// </summary>
    sealed class Credentials : IStsCredentialProvider
    {
        public StsCredentials GetCredentials() => new() { ClientId = "client", ClientSecret = "secret" };
    }

    // The AI service's answer for the e-mail: two ends, two packages, both references.
    const string Answer = """
        Here is the order: {"DEL_SenderReference": "PO-4711", "DEL_ReceiverReference": "R-99",
          "StartAddress": {"ADR_Company": "Acme AB", "ADR_Street": "Hamngatan", "ADR_StreetNo": "3", "ADR_ZipCode": "11147", "ADR_City": "Stockholm", "ADR_CountryCode": "SE"},
          "EndAddress": {"ADR_Company": "Beta AS", "ADR_ZipCode": "0150", "ADR_City": "Oslo", "ADR_CountryCode": "Norway"},
          "Packages": [{"PAC_Quantity": 2, "PAC_Weight": 120.5, "PAC_PackageType": "EUR", "PAC_PackageId": "P1"}, {}, {"PAC_Quantity": 1, "PAC_Weight": 30}]}
        """;

    /// <summary>
    /// Builds the JSON body of a completion reply. When atdId is given it is sent as atD_Id, and
    /// the test expects that value to end up as the delivery's FAQ_ATD_Id.
    /// </summary>
    static string Completion(string content, int? atdId = null) => JsonSerializer.Serialize(new { content, model = "m", tokensUsed = 1, atD_Id = atdId });

    [Fact]
    public async Task ImportedAnswer_GivesTheDeliveryItsAddressesPackagesAndReferences()
    {
        // Any path not listed gets a completion with no JSON in it, so any other AI call made
        // during the analysis gets an answer instead of a failed request.
        using var listener = new LocalListener(r => r.Path switch
        {
            "/token" => """{"access_token":"tok","scope":"ai"}""",
            "/ai/completions/order-intake" => Completion(Answer, 42),
            "/Files/SaveFileAsync" => """{"OFF_Id":1,"FSF_Id":9}""",
            _ => Completion("No lookup needed.")
        });
        using var sp = OrderServices.Create(s => s.AddSingleton<ILogicClient>(
            new LogicClient(new StsTokenProvider(listener.BaseUrl), new Credentials(), listener.BaseUrl)));
        // File storage is aimed at the listener, so filing the e-mail text reaches
        // /Files/SaveFileAsync, and that reply's FSF_Id of 9 is what the attachment is expected to
        // carry.
        sp.GetRequiredService<Common.ICyritiaConfigurationInitialization>().InitializeFileStorageAccess("127.0.0.1", listener.Port.ToString(), "key");
        // The answer gives the start country as the code "SE" and the end country as the name
        // "Norway". The asserts expect ids 46 and 47, so a country must resolve by its code and by
        // its name.
        sp.GetRequiredService<Common.ICache>().LoadData([OrderServices.Items(Model.RefreshDataMessage.DataTypes.Countries,
            new Model.Cache.Country { Id = 46, Code = "SE", Name = "Sweden" }, new Model.Cache.Country { Id = 47, Code = "NO", Name = "Norway" })], null, null);
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        // The delivery's start and end addresses become the same objects as the new shipment's
        // from and to addresses, and this is done before the importer is created for the delivery.
        var shi = del.AddShipment();
        (del.StartAddress, del.EndAddress) = (shi.AddressFrom, shi.AddressTo);
        var importer = sp.GetRequiredService<IEmailOrderAiImporterFactory>().Create(1, del);
        importer.EmailText = "Please fetch 2 pallets at Acme AB, Hamngatan 3, Stockholm, for Beta AS in Oslo. Our ref PO-4711.";

        // AnalyzeAsync sends the e-mail text in the order-intake request, which the last assert
        // checks, and Apply writes its result onto the delivery the factory was given.
        importer.Apply(await importer.AnalyzeAsync());

        Assert.Equal(("PO-4711", "R-99"), (del.DEL_SenderReference, del.DEL_ReceiverReference));
        var from = del.StartAddress;
        // The answer has no address line, yet ADR_AddrLine1 is expected to hold the company name.
        Assert.Equal(("Acme AB", "Acme AB", "Hamngatan", "3", "11147", "Stockholm", 46),
            (from.ADR_Company, from.ADR_AddrLine1, from.ADR_Street, from.ADR_StreetNo, from.ADR_ZipCode, from.ADR_City, from.ADR_COU_Id));
        var to = del.EndAddress;
        Assert.Equal(("Beta AS", "0150", "Oslo", 47), (to.ADR_Company, to.ADR_ZipCode, to.ADR_City, to.ADR_COU_Id));
        // The empty package in the answer is skipped.
        Assert.Equal([(2, 120.5m, "EUR", "P1"), (1, 30m, "", "")],
            del.Packages.Select(p => (p.PAC_Quantity, p.PAC_Weight, p.PAC_PackageType, p.PAC_PackageId)));
        // The e-mail text is filed as an attachment, and the training entry is kept for the save.
        Assert.Equal(9, del.Attachments.Single().DEA_FSF_Id);
        // The 42 comes from the atD_Id of the order-intake completion.
        Assert.Equal(42, del.FAQ_ATD_Id);
        Assert.Contains(listener.Requests, r => r.Path == "/ai/completions/order-intake" && r.Body.Contains("Our ref PO-4711."));
    }
}
