using BusinessLogic.Dtos;
using BusinessLogic.Enums;
using BusinessLogic.Integration.VelvelinPushClient;
using BusinessLogic.Integration.VelvelinPushClient.Models;
using BusinessLogic.Integration.VelvelinV3Client;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using BusinessLogic.Services.Interfaces;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using Stubs.Api;
using Stubs.Device;

namespace Velvelin.Tests;

/// <summary>
/// The replacement content and push API (stubs/Api), started in-process on 127.0.0.1 over a data
/// folder each test writes, used through the app's own clients.
/// </summary>
public class ApiServerTests : IAsyncLifetime
{
    private readonly string _data = Directory.CreateTempSubdirectory("velvelin-api-").FullName;
    private WebApplication _server = null!;
    private string _address = "";

    public ApiServerTests() => PhoneDevice.Install(null, "2.1.0", "57", _ => { });

    public async Task InitializeAsync()
    {
        Write("news.json", new[]
        {
            News("news-stockholm", "Stockholm"), News("news-skane", "Skåne"),
            News("news-uppsala-gotland", "Uppsala", "gotland"), News("news-national"),
        });
        await StartAsync("http://127.0.0.1:0");
    }

    public async Task DisposeAsync()
    {
        await _server.DisposeAsync();
        Directory.Delete(_data, true);
    }

    [Fact]
    public async Task The_county_choice_reaches_the_server()
    {
        var client = ContentClient();
        var chosen = new[] { County(CountiesEnum.Stockholm), County(CountiesEnum.Gotland) };

        Assert.Equal(new[] { "news-stockholm", "news-uppsala-gotland" }, Ids(await client.GetNewsAsync(chosen)));
        Assert.Equal(4, (await client.GetNewsAsync(true)).Count);
        Assert.Equal(4, (await client.GetNewsAsync()).Count);
        Assert.Equal(new[] { "news-national" }, Ids(await client.GetNewsAsync(false)));
    }

    [Fact]
    public async Task A_single_item_is_found_by_id_and_a_file_added_later_is_served()
    {
        var client = ContentClient();

        Assert.Equal("Rubrik news-skane", (await client.GetNewsAsync("news-skane")).Headline);
        Assert.Null(await client.GetNewsAsync("news-missing"));
        Assert.Null(await client.GetFeatureAsync("feature-water"));

        Write("features.json", new[] { new Feature { Id = "feature-water", Headline = "Vatten" } });
        Assert.Equal("Vatten", (await client.GetFeatureAsync("feature-water")).Headline);
    }

    [Fact]
    public async Task The_push_client_logs_in_saves_and_reads_back()
    {
        var client = PushClient();
        var device = Device();

        Assert.True(await client.AuthAsync(new PushLogin { token = "firebase-1" }));
        Assert.Null(await client.GetDeviceAsync());
        Assert.True(await client.SaveDeviceAsync(device));

        Assert.Equal(JsonConvert.SerializeObject(device), JsonConvert.SerializeObject(await client.GetDeviceAsync()));
    }

    [Fact]
    public async Task A_refused_request_leads_to_a_fresh_login()
    {
        var client = PushClient();
        Assert.True(await client.AuthAsync(new PushLogin { token = "firebase-1" }));
        Assert.True(await client.SaveDeviceAsync(Device()));

        // A restarted server no longer knows the issued token.
        await _server.DisposeAsync();
        await StartAsync(_address);

        Assert.False(await client.SaveDeviceAsync(Device()));
        Assert.True(await client.AuthAsync(new PushLogin { token = "firebase-1" }));
        Assert.True(await client.SaveDeviceAsync(Device()));
        Assert.Equal(new[] { 3 }, (await client.GetDeviceAsync()).Counties);
    }

    private async Task StartAsync(string url)
    {
        _server = ApiServer.Create(_data, "--urls", url);
        await _server.StartAsync();
        _address = _server.Urls.Single().TrimEnd('/') + "/";
    }

    private void Write<T>(string file, T[] items) =>
        File.WriteAllText(Path.Combine(_data, file), JsonConvert.SerializeObject(items));

    private VelvelinV3Client ContentClient() =>
        new(Services(), NullLogger<VelvelinV3Client>.Instance, new FixedAddress(_address));

    private VelvelinPushClient PushClient() =>
        new(Services(), NullLogger<VelvelinPushClient>.Instance, new FixedAddress(_address));

    private static IServiceProvider Services() => new ServiceCollection().AddHttpClient().BuildServiceProvider();

    private static News News(string id, params string[] counties) => new()
    {
        Identifier = id,
        Headline = "Rubrik " + id,
        Area = counties.Select(name => new GeoArea { Type = GeoType.County, Description = name })
            .Append(new GeoArea { Type = GeoType.Country, Description = "Sverige" }).ToList(),
    };

    private static CountyDto County(CountiesEnum county) => new() { County = county, Checked = true };

    private static DeviceData Device() => new()
    {
        AppVersion = "2.1.0", MobileOs = "Android", Counties = new List<int> { 3 }, VmaNotificationsEnabled = true,
    };

    private static IEnumerable<string> Ids(IEnumerable<News> news) => news.Select(item => item.Identifier).Order();

    private sealed class FixedAddress(string address) : IApiConfigService
    {
        public bool UseTestApi { get; set; }
        public bool UseTestPushApi { get; set; }
        public string VelvelinApiUrl => address;
        public string VelvelinPushApiUrl => address;
    }
}
