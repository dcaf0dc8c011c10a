/*
 * Integration tests that run a SignalR hub in process on a loopback port and connect real message
 * clients built from the library's service registrations. A subscriber joins a group and a second
 * client sends RefreshData, which the hub relays to the other group members. One test shows that
 * delivery still works after the server rejects a call. Each test waits for the client's output
 * queue to drain before sending, so the subscription has reached the hub first. A last test checks
 * Subscription equality in a HashSet.
 */
using Cyritia.Main.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.Message.Server.Library.Tests;

public class MessageServiceTests
{
    /// <summary>
    /// Stands in for the message server: it greets each client, a subscriber joins the group of its
    /// office and message type, and what is sent is pushed to the others in that group.
    /// </summary>
    public class RelayHub : Hub<IEvents>
    {
        /// <summary>
        /// The greeting raises the client's Connected event, which Connect waits for.
        /// </summary>
        public override Task OnConnectedAsync() => Clients.Caller.Connected();
        /// <summary>
        /// The group name joins office GUID and message type; the user GUID and region ids are
        /// ignored, so regions do not limit delivery here.
        /// </summary>
        public Task SubscribeAsync2(string OFF_Guid, string USR_Guid, string messageType, List<int> REG_Ids) => Groups.AddToGroupAsync(Context.ConnectionId, OFF_Guid + messageType);
        /// <summary>
        /// OthersInGroup leaves out the sending connection, so sender and subscriber must be
        /// separate clients; the data is passed on after the region ids, in a different order than
        /// it arrives.
        /// </summary>
        public Task SendData2(string OFF_Guid, string messageType, object data, List<int> REG_Ids) => Clients.OthersInGroup(OFF_Guid + messageType).ReceiveData2(OFF_Guid, messageType, REG_Ids, data);
    }

    private static async Task<WebApplication> StartRelayHub()
    {
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the system choose a free port; app.Urls then reports the real address, which
        // Connect reads.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.Services.AddSignalR();
        var app = builder.Build();
        // This path must match the "/messages" that Connect appends to the URL.
        app.MapHub<RelayHub>("/messages");
        await app.StartAsync();
        return app;
    }

    /// <summary>A client built through the part's ServicesConfiguration, once the hub has greeted it.</summary>
    private static async Task<IMessageServiceV2> Connect(WebApplication app)
    {
        // A new container for each client, so each call gets its own IMessageServiceV2 and its own
        // connection.
        var services = new ServiceCollection().AddLogging();
        // The Utility registrations come first, then the library's own.
        Utility.ServicesConfiguration.RegisterServices(services);
        ServicesConfiguration.RegisterServices(services);
        var client = services.BuildServiceProvider().GetRequiredService<IMessageServiceV2>();
        var connected = new TaskCompletionSource();
        // The handler is attached before Initialize so the hub's greeting cannot arrive
        // unobserved; TrySetResult tolerates a repeated event.
        client.Connected += (_, _) => connected.TrySetResult();
        client.Initialize(app.Urls.Single() + "/messages", null);
        // WaitAsync throws a TimeoutException if no greeting comes within 10 seconds.
        await connected.Task.WaitAsync(TimeSpan.FromSeconds(10));
        return client;
    }

    [Fact]
    public async Task RefreshData_SentByOneClient_ReachesTheSubscriber()
    {
        await using var app = await StartRelayHub();
        // A tuple is evaluated left to right, so the subscriber connects first.
        var (subscriber, sender) = (await Connect(app), await Connect(app));
        var received = new TaskCompletionSource<List<ModelBase>>();
        subscriber.Subscribe("office", MessageType.RefreshData, received.SetResult, this);
        // Waits up to 10 seconds for the subscribe call to leave the queue; a message sent earlier
        // could reach the hub before the group join and be missed.
        Assert.True(SpinWait.SpinUntil(() => subscriber.OutputQueueCount == 0, 10000));
        sender.RefreshData("office", 1, 7, 0, RefreshDataMessage.DataTypes.Vehicle, false);

        // The callback's list must hold exactly one model, and it must be a RefreshDataMessage.
        var message = Assert.IsType<RefreshDataMessage>(Assert.Single(await received.Task.WaitAsync(TimeSpan.FromSeconds(10))));
        // The 7 passed to RefreshData comes back as XXX_Id.
        Assert.Equal((7, RefreshDataMessage.DataTypes.Vehicle), (message.XXX_Id, message.DataType));
        await Task.WhenAll(subscriber.DisconnectAsync(true), sender.DisconnectAsync(true));
    }

    [Fact]
    public async Task RefreshData_SentAfterACallTheServerRejects_ReachesTheSubscriber()
    {
        await using var app = await StartRelayHub();
        // Kept in a list so both clients can be disconnected together at the end.
        var clients = new List<IMessageServiceV2> { await Connect(app), await Connect(app) };
        var received = new TaskCompletionSource<List<ModelBase>>();
        clients[0].Subscribe("office", MessageType.RefreshData, received.SetResult, this);
        // The relay hub has no UnsubscribeAsync2, so the server rejects the sender's unsubscribe.
        var screen = new object();
        // A separate reference object so that Unsubscribe removes only this subscription.
        clients[1].Subscribe("elsewhere", MessageType.RefreshData, _ => { }, screen);
        clients[1].Unsubscribe(screen);
        // Only the subscriber's queue is awaited; the sender's rejected unsubscribe may still be
        // pending when it sends.
        Assert.True(SpinWait.SpinUntil(() => clients[0].OutputQueueCount == 0, 10000));
        clients[1].RefreshData("office", 1, 7, 0, RefreshDataMessage.DataTypes.Vehicle, false);

        Assert.IsType<RefreshDataMessage>(Assert.Single(await received.Task.WaitAsync(TimeSpan.FromSeconds(10))));
        await Task.WhenAll(clients.Select(c => c.DisconnectAsync(true)));
    }

    [Fact]
    public void Subscription_EqualWithOtherRegions_IsFoundInASet()
    {
        var set = new HashSet<Subscription> { new() { OfficeGuid = "office", SubscriptionType = MessageType.RefreshData, ReferenceObject = this, REG_Ids = [1, 2] } };
        // The two subscriptions differ only in REG_Ids, yet Contains finds a match, so equality
        // and hashing must ignore the region list.
        Assert.True(set.Contains(new Subscription { OfficeGuid = "office", SubscriptionType = MessageType.RefreshData, ReferenceObject = this, REG_Ids = [3] }));
    }
}
