/*
 * Checks that VelvelinV3Client's county choice reaches the ApiServer stub and filters its news.
 * InitializeAsync writes news.json into a fresh temp folder and starts the server over that folder
 * on a loopback port chosen at start. The test points the client at the server's actual URL. Each
 * stored news item carries one county area per name, plus a country area "Sverige". DisposeAsync
 * stops the server before deleting the folder it reads.
 */
using BusinessLogic.Dtos;
using BusinessLogic.Enums;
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
/// The app's content client, against the replacement server on 127.0.0.1 over a data folder the
/// test writes.
/// </summary>
public class ContentClientTests : IAsyncLifetime
{
    /// <summary>
    /// A new temp folder per test instance keeps each server's data separate; DisposeAsync deletes
    /// it recursively.
    /// </summary>
    private readonly string _data = Directory.CreateTempSubdirectory("velvelin-api-").FullName;
    private WebApplication _server = null!;

    public ContentClientTests() => PhoneDevice.Install(null, "2.1.0", "57", _ => { });

    public async Task InitializeAsync()
    {
        File.WriteAllText(Path.Combine(_data, "news.json"), JsonConvert.SerializeObject(new[]
        {
            News("news-stockholm", "Stockholm"), News("news-skane", "Skåne"),
            News("news-uppsala-gotland", "Uppsala", "gotland"), News("news-national"),
        }));
        // Port 0 lets the server pick a free port; the real address is read from _server.Urls
        // after StartAsync.
        _server = ApiServer.Create(_data, "--urls", "http://127.0.0.1:0");
        await _server.StartAsync();
    }

    public async Task DisposeAsync()
    {
        await _server.DisposeAsync();
        Directory.Delete(_data, true);
    }

    [Fact]
    public async Task The_county_choice_reaches_the_server()
    {
        var services = new ServiceCollection().AddHttpClient().BuildServiceProvider();
        // A "/" is appended so the base address handed to the client ends with a slash.
        var client = new VelvelinV3Client(services, NullLogger<VelvelinV3Client>.Instance, new FixedAddress(_server.Urls.Single() + "/"));
        var chosen = new[] { County(CountiesEnum.Stockholm), County(CountiesEnum.Gotland) };

        // With Stockholm and Gotland chosen, the Stockholm item and the Uppsala/"gotland" item
        // come back, even though that area is lowercase. The Skåne item and the country-only item
        // are left out. Order() makes the check independent of the server's order.
        Assert.Equal(new[] { "news-stockholm", "news-uppsala-gotland" },
            (await client.GetNewsAsync(chosen)).Select(item => item.Identifier).Order());
    }

    /// <summary>
    /// Builds a news item with a County area for each name given and always one Country area, so
    /// News("news-national") has the country area only.
    /// </summary>
    private static News News(string id, params string[] counties) => new()
    {
        Identifier = id,
        Area = counties.Select(name => new GeoArea { Type = GeoType.County, Description = name })
            .Append(new GeoArea { Type = GeoType.Country, Description = "Sverige" }).ToList(),
    };

    private static CountyDto County(CountiesEnum county) => new() { County = county, Checked = true };

    private sealed class FixedAddress(string address) : IApiConfigService
    {
        public bool UseTestApi { get; set; }
        public bool UseTestPushApi { get; set; }
        public string VelvelinApiUrl => address;
        public string VelvelinPushApiUrl => address;
    }
}
