// Stands in for the two remote servers the app talks to, the content API (IVelvelinV3Client) and
// the push-registration API (IVelvelinPushClient), written from the clients' calls. This file: the
// push API, which logs a device in by its Firebase token and keeps its device data in memory.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using BusinessLogic.Integration.VelvelinPushClient.Models;
using Newtonsoft.Json;

namespace Stubs.Api;

internal sealed class PushApi
{
    /// <summary>Issued token -> the Firebase token it was issued for.</summary>
    private readonly ConcurrentDictionary<string, string> _logins = new();

    /// <summary>Firebase token -> the device's data, so a fresh login sees the same record.</summary>
    private readonly ConcurrentDictionary<string, DeviceData> _devices = new();

    public void Map(WebApplication app)
    {
        app.MapPost("login", async (HttpContext context) =>
        {
            var login = await ReadAsync<PushLogin>(context);
            if (string.IsNullOrWhiteSpace(login?.token))
            {
                context.Items[ApiServer.LogNote] = "no Firebase token";
                return Results.BadRequest("a Firebase token is required");
            }

            var issued = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            _logins[issued] = login.token;
            context.Response.Headers.Authorization = issued;
            context.Items[ApiServer.LogNote] = $"firebase token {login.token} -> {issued}";
            return Results.Ok();
        });

        app.MapPost("device", async (HttpContext context) =>
        {
            if (Login(context) is not { } firebase)
            {
                return Results.Unauthorized();
            }

            if (await ReadAsync<DeviceData>(context) is not { } device)
            {
                context.Items[ApiServer.LogNote] = "no device data";
                return Results.BadRequest("device data is required");
            }

            _devices[firebase] = device;
            context.Items[ApiServer.LogNote] = JsonConvert.SerializeObject(device, Formatting.None);
            return Results.Ok();
        });

        app.MapPost("device/get", (HttpContext context) =>
        {
            if (Login(context) is not { } firebase)
            {
                return Results.Unauthorized();
            }

            var device = _devices.TryGetValue(firebase, out var stored) ? stored : null;
            context.Items[ApiServer.LogNote] = JsonConvert.SerializeObject(device, Formatting.None);
            return ApiServer.Json(device);
        });
    }

    /// <summary>The Firebase token of the "Authorization: Bearer &lt;issued token&gt;" login, or null.</summary>
    private string? Login(HttpContext context)
    {
        var header = context.Request.Headers.Authorization.ToString();
        const string bearer = "Bearer ";
        if (header.StartsWith(bearer, StringComparison.OrdinalIgnoreCase)
            && _logins.TryGetValue(header[bearer.Length..].Trim(), out var firebase))
        {
            return firebase;
        }

        context.Items[ApiServer.LogNote] = header.Length == 0 ? "no token" : "unknown token";
        return null;
    }

    /// <summary>The body as JSON, or default when it is empty or not valid JSON.</summary>
    private static async Task<T?> ReadAsync<T>(HttpContext context)
    {
        using var reader = new StreamReader(context.Request.Body);
        try
        {
            return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
        }
        catch (JsonException)
        {
            return default;
        }
    }
}
