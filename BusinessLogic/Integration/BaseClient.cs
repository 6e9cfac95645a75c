/*
 * Wraps an HttpClient for JSON calls to a server that hands out a token through a login POST.
 * PostAuthAsync stores the token from the response's Authorization header. The POST methods attach
 * it once as a default Bearer header, which then rides on every later request from the same
 * client, GETs included. Any POST failure clears both the header and the stored token, so the next
 * PostAuthAsync logs in again. Every public method catches all exceptions, logs them and reports
 * failure as false or default.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Newtonsoft.Json;
using System.Text;

namespace BusinessLogic.Integration;

public abstract class BaseClient
{
    private readonly IServiceProvider _serviceProvider;
    protected readonly ILogger _logger;

    protected HttpClient Client { get; set; }

    protected string? AuthToken { get; set; }

    /// <summary>
    /// _serviceProvider must be assigned before GetNewClient runs, because GetNewClient resolves
    /// the client from it.
    /// </summary>
    protected BaseClient(IServiceProvider serviceProvider, ILogger logger)
    {
        _serviceProvider = serviceProvider;
        _logger = logger;

        Client = GetNewClient();
    }

    /// <summary>
    /// Computed once for the type from the app version and device platform, then shared by every
    /// client this class configures.
    /// </summary>
    private static readonly string UserAgent =
    $"SELROZO-Velvelin/{VersionTracking.CurrentVersion} ({DeviceInfo.Current.Platform})";

    // ---- GET ----
    public async Task<T?> GetAsync<T>(string endpoint)
    {
        // Only the Bearer header already sitting on Client is sent. A failure here does not call
        // ResetAuth, unlike the POST methods.
        try
        {
            _logger.LogInformation("Sending GET-request to {endpoint}...", endpoint);

            var response = await Client.GetAsync(endpoint).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while sending GET-request to: {endpoint}", endpoint);
        }

        // Reached on any failure, including a non-success status or unparsable JSON, so callers
        // see null for reference types.
        return default;
    }

    // ---- AUTH POST ----
    public async Task<bool> PostAuthAsync(string endpoint, object? body = null)
    {
        try
        {
            _logger.LogDebug("In BaseClient.PostAuthAsync. Check if we have an auth-token or not.");

            // A stored token short-circuits the call, so login happens at most once until
            // ResetAuth clears it.
            if (!string.IsNullOrEmpty(AuthToken))
            {
                _logger.LogDebug("We already have an auth-token, so we don't need to call Login!");
                return true;
            }

            _logger.LogInformation("Sending auth-request to {endpoint}...", endpoint);

            // A null body is serialized as the JSON literal null, not sent empty.
            var jsonContent = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            var response = await Client.PostAsync(endpoint, jsonContent).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            // fetch token for later use
            var tokenValues = response.Headers.GetValues("Authorization");
            AuthToken = tokenValues.FirstOrDefault();
            _logger.LogDebug("New auth-token was fetched!");

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while sending auth-request to: {endpoint}", endpoint);
        }

        return false;
    }

    // ---- POST ----
    public async Task<bool> PostAsync(string endpoint, object? body = null)
    {
        try
        {
            _logger.LogInformation("Sending POST-request to {endpoint}...", endpoint);

            var jsonContent = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

            // Check if Auth-token is last - append it, if so
            if (!string.IsNullOrEmpty(AuthToken) && !Client.DefaultRequestHeaders.Contains("Authorization"))
            {
                Client.DefaultRequestHeaders.Add("Authorization", "Bearer " + AuthToken);
            }

            var response = await Client.PostAsync(endpoint, jsonContent).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            return true;
        }
        catch (Exception ex)
        {
            // Any exception, even a network or server error unrelated to auth, discards the token.
            ResetAuth();
            _logger.LogError(ex, "Error while sending POST-request to {endpoint}", endpoint);
        }

        return false;
    }

    public async Task<T?> PostAsync<T>(string endpoint, object? body = null)
    {
        try
        {
            _logger.LogInformation("Sending POST-request to {endpoint}...", endpoint);

            // Check if Auth-token is last - append it, if so
            if (!string.IsNullOrEmpty(AuthToken) && !Client.DefaultRequestHeaders.Contains("Authorization"))
            {
                Client.DefaultRequestHeaders.Add("Authorization", "Bearer " + AuthToken);
            }

            HttpResponseMessage response;
            // Unlike the non-generic overload, a null body here sends no content at all.
            if (body != null)
            {
                var jsonContent = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                response = await Client.PostAsync(endpoint, jsonContent).ConfigureAwait(false);
            }
            else
            {
                response = await Client.PostAsync(endpoint, null).ConfigureAwait(false);
            }

            response.EnsureSuccessStatusCode();

            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
        }
        catch (Exception ex)
        {
            ResetAuth();
            _logger.LogError(ex, "Error while sending POST-request to {endpoint}", endpoint);
        }

        return default;
    }

    protected HttpClient GetNewClient()
    {
        // Use the IServiceProvider to get the HttpClient
        var client = _serviceProvider.GetRequiredService<HttpClient>();

        // Set the user agent
        client.DefaultRequestHeaders.UserAgent.TryParseAdd(UserAgent);

        return client;
    }

    protected void ResetAuth()
    {
        // Remove returns false without error when the header was never added.
        Client.DefaultRequestHeaders.Remove("Authorization");
        AuthToken = null;
    }
}
