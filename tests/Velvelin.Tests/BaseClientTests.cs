/*
 * Tests the push client's login handling against an HttpListener on a free loopback port. Each
 * test installs a response rule with Serve. Serve runs a background loop that logs every request's
 * path and Authorization header in _requests and answers with the rule's status code. CreateClient
 * builds a VelvelinPushClient whose two API URLs both point at the listener, so the tests compare
 * the logged requests with the token flow expected. The constructor starts the listener before any
 * test body runs, and Dispose closes it.
 */
using System.Net;
using System.Net.Sockets;
using BusinessLogic.Integration.VelvelinPushClient;
using BusinessLogic.Integration.VelvelinPushClient.Models;
using BusinessLogic.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Stubs.Device;

namespace Velvelin.Tests;

/// <summary>
/// BaseClient's login rules, through the push client, against an endpoint on 127.0.0.1 that
/// answers as each test says.
/// </summary>
public class BaseClientTests : IDisposable
{
    private readonly HttpListener _listener = new();
    /// <summary>
    /// Each entry is "path header", so a request without an Authorization header leaves a trailing
    /// space, as in "/login ".
    /// </summary>
    private readonly List<string> _requests = new();
    private readonly string _address;

    public BaseClientTests()
    {
        // xUnit creates a new instance for each test, so the device stub is installed again before
        // every test.
        PhoneDevice.Install(null, "2.1.0", "57", _ => { });
        var port = FreePort();
        // HttpListener prefixes must end with "/", and the same string is handed to the client as
        // its base address.
        _address = $"http://127.0.0.1:{port}/";
        _listener.Prefixes.Add(_address);
        _listener.Start();
    }

    [Fact]
    public async Task A_token_is_kept_until_a_failed_post_drops_it()
    {
        // The Serve lambda captures saveStatus, so changing it later changes what the next
        // non-login request is answered with.
        var saveStatus = 200;
        Serve(context =>
        {
            if (context.Request.Url!.AbsolutePath == "/login")
            {
                // The request is logged before answer runs, so the count includes this login. The
                // first login is request 1 and gets "token-1". After login, device, device, the
                // next login is request 4 and gets "token-4".
                context.Response.AddHeader("Authorization", $"token-{_requests.Count}");
                return 200;
            }

            return saveStatus;
        });
        var client = CreateClient();

        Assert.True(await client.AuthAsync(new PushLogin { token = "firebase" }));
        // The expected log has only one "/login " before the first "/device", so this second call
        // succeeds without a request.
        Assert.True(await client.AuthAsync(new PushLogin { token = "firebase" }));
        Assert.True(await client.SaveDeviceAsync(new DeviceData()));
        saveStatus = 401;
        // A 401 makes SaveDeviceAsync return false, and the log shows the next AuthAsync sending a
        // fresh login.
        Assert.False(await client.SaveDeviceAsync(new DeviceData()));
        saveStatus = 200;
        Assert.True(await client.AuthAsync(new PushLogin { token = "firebase" }));
        Assert.True(await client.SaveDeviceAsync(new DeviceData()));

        Assert.Equal(new[]
        {
            "/login ", "/device Bearer token-1", "/device Bearer token-1", "/login ", "/device Bearer token-4"
        }, _requests);
    }

    [Fact]
    public async Task A_login_answered_without_an_Authorization_header_fails()
    {
        // A 200 login that carries no Authorization header must still make AuthAsync return false.
        Serve(_ => 200);

        Assert.False(await CreateClient().AuthAsync(new PushLogin { token = "firebase" }));
    }

    public void Dispose() => _listener.Close();

    private VelvelinPushClient CreateClient()
    {
        var services = new ServiceCollection().AddHttpClient().BuildServiceProvider();
        return new VelvelinPushClient(services, NullLogger<VelvelinPushClient>.Instance, new FixedAddress(_address));
    }

    /// <summary>
    /// The loop handles one request at a time, so _requests keeps arrival order; closing the
    /// response sends the status back to the client.
    /// </summary>
    private void Serve(Func<HttpListenerContext, int> answer) => Task.Run(async () =>
    {
        while (_listener.IsListening)
        {
            var context = await _listener.GetContextAsync();
            _requests.Add($"{context.Request.Url!.AbsolutePath} {context.Request.Headers["Authorization"]}");
            context.Response.StatusCode = answer(context);
            context.Response.Close();
        }
    });

    /// <summary>
    /// Binding to port 0 lets the operating system pick a free port, which is read and released for
    /// HttpListener to take.
    /// </summary>
    private static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>
    /// Both URLs return the listener address whatever the test-API flags are set to.
    /// </summary>
    private sealed class FixedAddress(string address) : IApiConfigService
    {
        public bool UseTestApi { get; set; }
        public bool UseTestPushApi { get; set; }
        public string VelvelinApiUrl => address;
        public string VelvelinPushApiUrl => address;
    }
}
