/*
 * Checks that id values generated on a server's copy of an object graph reach the client's graph:
 * GetReturnValues collects them from the server copy, and SetReturnValues writes them into the
 * client's matching objects. The server copy comes from a JSON round trip of the client graph, so
 * both copies share the identities the values are matched on. A separately built graph shares
 * none, so its values change nothing. A theory also fixes which property names count as collected
 * ids.
 */
using System.Text.Json;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Tests;

public class ProxyToolsTests
{
    // A small order graph: a head with a nested address and a list of lines, as a save call sends it.
    public class TestOrder : ModelBase
    {
        public int DEL_Id { get; set; }
        public int DEL_CUS_Id_Payer { get; set; }
        public TestAddress Address { get; set; } = new();
        public List<TestLine> Lines { get; set; } = [];
    }

    public class TestAddress : ModelBase
    {
        public int ADR_Id { get; set; }
    }

    public class TestLine : ModelBase
    {
        public int PIT_Id { get; set; }
        public List<int> RRS_Ids { get; set; } = [];
    }

    [Fact]
    public void GeneratedIds_FromServerCopy_AreWrittenBackIntoClientGraph()
    {
        // Two lines make the list case map each value to its own element: 301 must land on the
        // first line and 302 on the second.
        var client = new TestOrder { Lines = [new TestLine(), new TestLine()] };
        // The server works on its own copy of the graph, deserialized with the same IdentityIds.
        var server = JsonSerializer.Deserialize<TestOrder>(JsonSerializer.Serialize(client))!;
        server.DEL_Id = 100;
        server.Address.ADR_Id = 200;
        server.Lines[0].PIT_Id = 301;
        server.Lines[1].PIT_Id = 302;

        List<ReturnValueData> values = ProxyTools.GetReturnValues(server);
        ProxyTools.SetReturnValues(values, client);

        Assert.Equal(100, client.DEL_Id);
        Assert.Equal(200, client.Address.ADR_Id);
        Assert.Equal([301, 302], client.Lines.Select(l => l.PIT_Id));
    }

    [Fact]
    public void GraphWithAnUnsetList_StillGetsItsIds()
    {
        // With the list null, collecting and writing back must skip it without failing while still
        // filling the head and the nested address.
        var client = new TestOrder { Lines = null! };
        var server = JsonSerializer.Deserialize<TestOrder>(JsonSerializer.Serialize(client))!;
        server.DEL_Id = 100;
        server.Address.ADR_Id = 200;

        ProxyTools.SetReturnValues(ProxyTools.GetReturnValues(server), client);

        Assert.Equal((100, 200), (client.DEL_Id, client.Address.ADR_Id));
    }

    /// <summary>
    /// Neither DEL_CUS_Id_Payer (text after Id) nor RRS_Ids (a list ending in Ids) is collected.
    /// OFF_Id is declared on none of the three test classes, so it is inherited from ModelBase.
    /// </summary>
    [Theory]
    [InlineData("DEL_Id", true)]
    [InlineData("OFF_Id", true)]
    [InlineData("ADR_Id", true)]
    [InlineData("PIT_Id", true)]
    [InlineData("DEL_CUS_Id_Payer", false)]
    [InlineData("RRS_Ids", false)]
    public void OnlyThreeLetterPrefixIdsAreCollected(string property, bool collected)
    {
        // One line has to exist for PIT_Id to appear, because an empty list holds no TestLine to
        // collect from.
        var order = new TestOrder { Lines = [new TestLine()] };

        var names = ProxyTools.GetReturnValues(order).Select(v => v.PropertyName);

        Assert.Equal(collected, names.Contains(property));
    }

    [Fact]
    public void ValuesOfAnotherGraph_ChangeNothing()
    {
        // other is built on its own, so no client object shares its identity, and its DEL_Id of 7
        // has nowhere to go.
        var other = new TestOrder { DEL_Id = 7 };
        var client = new TestOrder();

        ProxyTools.SetReturnValues(ProxyTools.GetReturnValues(other), client);

        Assert.Equal(0, client.DEL_Id);
    }
}
