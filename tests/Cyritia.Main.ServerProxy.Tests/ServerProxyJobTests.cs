/*
 * Tests the Logon proxy and its caller against a local HttpListener that records each request and
 * answers with a chosen status and body. Serve starts the listener and a background task that
 * handles a fixed number of requests and then hands back what it saw. Proxy points a caller at
 * that listener with any stored token cleared, and Reply and UserRow shape the JSON data set the
 * caller reads. Each test makes a synchronous call through the proxy first and only then reads
 * seen.Result, which waits until the listener has answered the expected number of requests.
 */
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Tests;

/// <summary>
/// The proxies against an HTTP listener on 127.0.0.1 standing in for the REST server. One class,
/// so the tests run one after another: the caller's sign-in state is static.
/// </summary>
public class ServerProxyJobTests
{
    /// <summary>
    /// One recorded request: its absolute path, the Authorization and Secret headers (null when
    /// absent), and the whole body as text.
    /// </summary>
    record Seen(string Path, string? Authorization, string? Secret, string Body);

    /// <summary>
    /// Answers exactly the given number of requests, each with answer(path), and returns what it saw.
    /// </summary>
    static (string url, Task<List<Seen>> seen) Serve(int requests, Func<string, (int status, string body)> answer)
    {
        // Port 0 makes the system pick a free loopback port, and the probe is stopped at once so
        // HttpListener can register a prefix on that same port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var url = $"http://127.0.0.1:{port}/";
        var listener = new HttpListener();
        listener.Prefixes.Add(url);
        // The listener is started before Serve returns, so a request sent right after the call is
        // queued rather than refused.
        listener.Start();
        var seen = Task.Run(async () =>
        {
            var list = new List<Seen>();
            // Exactly the given number of contexts is awaited; if fewer requests arrive, the task
            // keeps waiting and reading seen.Result blocks.
            for (int i = 0; i < requests; i++)
            {
                var ctx = await listener.GetContextAsync();
                var body = await new StreamReader(ctx.Request.InputStream).ReadToEndAsync();
                list.Add(new Seen(ctx.Request.Url!.AbsolutePath, ctx.Request.Headers["Authorization"], ctx.Request.Headers["Secret"], body));
                // The reply is chosen by path alone, so one delegate can answer the token route
                // and the data route differently.
                var (status, text) = answer(ctx.Request.Url.AbsolutePath);
                ctx.Response.StatusCode = status;
                var bytes = Encoding.UTF8.GetBytes(text);
                await ctx.Response.OutputStream.WriteAsync(bytes);
                // Closing the response completes it for the client, which is waiting for the reply
                // to finish.
                ctx.Response.Close();
            }
            // Stopping after the last request frees the port for the next test.
            listener.Stop();
            return list;
        });
        return (url, seen);
    }

    /// <summary>
    /// The Logon proxy over the real caller, with connection settings that name the remote server.
    /// </summary>
    static (ILogon logon, ICallerBase caller) Proxy(string remoteServer)
    {
        var caller = new CallerBase(ConnectionSettingsLoader.GetConnectionSettings(remoteServer, "", false), new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance));
        // The sign-in state is static, so a token left by an earlier test would otherwise be sent
        // as a bearer header here.
        caller.ClearCyritiaJwtTokenForApi();
        return (new Logon(caller), caller);
    }

    /// <summary>
    /// The server's reply, written with the serializer settings the caller reads with.
    /// </summary>
    static string Reply(DataSet ds) => JsonConvert.SerializeObject(new ResultModel<DataSet> { Result = ds, ResponseStatus = 200 }, Cyritia.Main.Model.NewtosoftJson.JsonSerializingSettings.GetSetting());

    /// <summary>
    /// One table, Table0, holding a single row with USR_Id 7 and USR_Name Anna, which the tests
    /// expect back from the proxy.
    /// </summary>
    static DataSet UserRow()
    {
        var ds = new DataSet();
        var t = ds.Tables.Add("Table0");
        t.Columns.Add("USR_Id", typeof(int));
        t.Columns.Add("USR_Name", typeof(string));
        t.Rows.Add(7, "Anna");
        return ds;
    }

    [Fact]
    public void CheckLogin_PostsParametersToItsRoute_AndReturnsTheDataSet()
    {
        var (url, seen) = Serve(1, _ => (200, Reply(UserRow())));

        var result = Proxy(url).logon.CheckLogin(3, "anna", "secret", true);

        var request = Assert.Single(seen.Result);
        Assert.Equal("/Logon/CheckLogin/", request.Path);
        var param = JObject.Parse(request.Body);
        Assert.Equal(3, (int)param["OFF_Id"]!);
        Assert.Equal("anna", (string)param["USR_UserId"]!);
        Assert.Equal("secret", (string)param["password"]!);
        Assert.True((bool)param["remoteAccess"]!);
        var row = Assert.Single(result.Tables[0].Rows.Cast<DataRow>());
        // Convert.ToInt64 accepts whichever integer type the column has after the JSON round trip.
        Assert.Equal(7L, Convert.ToInt64(row["USR_Id"]));
        Assert.Equal("Anna", row["USR_Name"]);
    }

    [Fact]
    public void SignIn_TradesTheCredentialsForAToken_ThenCallsWithTheBearer()
    {
        // Two requests are expected: the token route answers with the raw text token-1, and any
        // other path gets the user row.
        var (url, seen) = Serve(2, path => path == "/Token/Authenticate" ? (200, "token-1") : (200, Reply(UserRow())));
        var (logon, caller) = Proxy(url);

        // Storing credentials makes the caller fetch a token before its first call, which is why
        // two requests reach the listener.
        caller.SetUserInfoForApi("anna", "secret", 3);
        logon.CheckLogin(3, "anna", "secret", true);

        var requests = seen.Result;
        Assert.Equal("/Token/Authenticate", requests[0].Path);
        // The Secret header holds the credentials as base64 of UTF-8 JSON: here CredentialType 1,
        // office 3, user anna.
        var credentials = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(requests[0].Secret!)));
        Assert.Equal(1, (int)credentials["CredentialType"]!);
        Assert.Equal(3, (int)credentials["OFF_Id"]!);
        Assert.Equal("anna", (string)credentials["Username"]!);
        Assert.Equal("secret", (string)credentials["Password"]!);
        Assert.Equal("/Logon/CheckLogin/", requests[1].Path);
        // The token body is sent unchanged after the word Bearer.
        Assert.Equal("Bearer token-1", requests[1].Authorization);
    }

    [Theory]
    [InlineData(401)]
    [InlineData(500)]
    public void FailedCall_Throws(int status)
    {
        // The body is empty for both statuses; a 401 and a 500 must each surface as an
        // HttpRequestException.
        var (url, seen) = Serve(1, _ => (status, ""));

        Assert.ThrowsAny<HttpRequestException>(() => Proxy(url).logon.CheckLogin(3, "anna", "secret", true));
        // Shows that the request reached the listener before the exception was thrown.
        Assert.Single(seen.Result);
    }
}
