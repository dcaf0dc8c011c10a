/*
 * Test HTTP server on the loopback address. The constructor finds a free port, starts an
 * HttpListener and runs a background loop that records each request and answers it with the
 * handler's reply. Dispose or the 30 second limit stops the loop. Tests read Requests while the
 * loop adds to it, so both sides lock on that list.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Cyritia.Main.Common.Tests;

/// <summary>
/// An HTTP listener on 127.0.0.1 standing in for a remote service: it answers each request with
/// the handler's reply (none: 401 Unauthorized) and records what it received. It stops after the test or a time limit.
/// </summary>
sealed class LocalListener : IDisposable
{
    public record Request(string Method, string Path, string? Authorization, string Body);

    readonly HttpListener _listener = new();
    /// <summary>
    /// The limit ends the loop even when a test never disposes the listener.
    /// </summary>
    readonly CancellationTokenSource _stop = new(TimeSpan.FromSeconds(30));
    public List<Request> Requests { get; } = new();
    public string BaseUrl { get; }
    public int Port { get; }

    public LocalListener(Func<Request, string?> handler)
    {
        // Binding port 0 makes the OS pick a free port. The probe is stopped again so that
        // HttpListener can take that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        BaseUrl = $"http://127.0.0.1:{Port}";
        _listener.Prefixes.Add(BaseUrl + "/");
        _listener.Start();
        _ = Task.Run(async () =>
        {
            while (!_stop.IsCancellationRequested)
            {
                HttpListenerContext ctx;
                // WaitAsync lets the wait end on cancellation, and any exception, including the
                // one Close in Dispose causes, ends the loop.
                try { ctx = await _listener.GetContextAsync().WaitAsync(_stop.Token); }
                catch { return; }
                using var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8);
                var request = new Request(ctx.Request.HttpMethod, ctx.Request.Url!.AbsolutePath, ctx.Request.Headers["Authorization"], await reader.ReadToEndAsync());
                string? reply;
                // The handler runs under the same lock as the add, so the request is visible to
                // tests before its reply is sent.
                lock (Requests)
                {
                    Requests.Add(request);
                    reply = handler(request);
                }
                var bytes = Encoding.UTF8.GetBytes(reply ?? "");
                // Only a null reply gives 401, with an empty body; the string "null" is a 200
                // whose JSON body is null.
                ctx.Response.StatusCode = reply == null ? 401 : 200;
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                await ctx.Response.OutputStream.WriteAsync(bytes);
                ctx.Response.Close();
            }
        });
    }

    public void Dispose()
    {
        _stop.Cancel();
        _listener.Close();
    }
}
