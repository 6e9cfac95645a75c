// Stands in for the two remote servers the app talks to, the content API (IVelvelinV3Client) and
// the push-registration API (IVelvelinPushClient), written from the clients' calls. This file: the
// server, its one-line request log and the content API, which serves what a data folder holds.
using System.Text;
using BusinessLogic.Enums;
using BusinessLogic.Helpers;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using Newtonsoft.Json;

namespace Stubs.Api;

public static class ApiServer
{
    /// <summary>Key of <see cref="HttpContext.Items"/> whose text ends the request's log line.</summary>
    internal const string LogNote = "log";

    /// <summary>
    /// Builds the server over <paramref name="dataFolder"/> (relative to the current directory);
    /// <paramref name="args"/> are ASP.NET's own (e.g. "--urls http://127.0.0.1:0"). Tokens and
    /// devices of the push API live as long as the returned application.
    /// </summary>
    public static WebApplication Create(string dataFolder, params string[] args)
    {
        var folder = Path.GetFullPath(dataFolder);
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ApplicationName = typeof(ApiServer).Assembly.GetName().Name,
        });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
        {
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        }

        var app = builder.Build();
        app.Lifetime.ApplicationStarted.Register(() =>
            Console.WriteLine($"Api stub listening on {string.Join(", ", app.Urls)}, data folder {folder}"));

        app.Use(async (context, next) =>
        {
            try
            {
                await next(context);
            }
            catch (Exception ex) when (!context.Response.HasStarted)
            {
                context.Response.StatusCode = StatusCodes.Status500InternalServerError;
                context.Items[LogNote] = ex.Message.ReplaceLineEndings(" ");
            }

            var note = context.Items[LogNote] is string text ? " " + text : "";
            Console.WriteLine($"{context.Request.Method} {context.Request.Path}{context.Request.QueryString} {context.Response.StatusCode}{note}");
        });

        MapList<News>(app, folder, "news", item => item.Area);
        MapItem<News>(app, folder, "news", item => item.Identifier);
        MapList<Vma>(app, folder, "vmas", item => item.Area);
        MapList<TopStory>(app, folder, "topstories", item => item.Area);
        MapList<Notice>(app, folder, "notices", item => item.Area);
        MapList<Feature>(app, folder, "features", null);
        MapItem<Feature>(app, folder, "features", item => item.Id);
        MapList<FeedSource>(app, folder, "feedsources", null);
        new PushApi().Map(app);

        return app;
    }

    /// <summary>Newtonsoft.Json with its defaults, as the clients read it.</summary>
    internal static IResult Json(object? value) =>
        Results.Text(JsonConvert.SerializeObject(value), "application/json", Encoding.UTF8);

    /// <summary>
    /// GET {kind}: the whole file, or with <paramref name="areas"/> the items the query's county
    /// filter keeps.
    /// </summary>
    private static void MapList<T>(WebApplication app, string folder, string kind, Func<T, IEnumerable<GeoArea>?>? areas) =>
        app.MapGet(kind, (HttpContext context) =>
        {
            IEnumerable<T> items = Read<T>(folder, kind);
            if (areas is not null)
            {
                var keep = AreaFilter(context.Request.Query, out var error);
                if (keep is null)
                {
                    context.Items[LogNote] = error;
                    return Results.BadRequest(error);
                }

                items = items.Where(item => keep(areas(item)));
            }

            var list = items.ToList();
            context.Items[LogNote] = list.Count == 1 ? "1 item" : $"{list.Count} items";
            return Json(list);
        });

    /// <summary>GET {kind}/{id}: the item with that id, or 404.</summary>
    private static void MapItem<T>(WebApplication app, string folder, string kind, Func<T, string> idOf) =>
        app.MapGet(kind + "/{id}", (string id) =>
            Read<T>(folder, kind).FirstOrDefault(item => idOf(item) == id) is { } found ? Json(found) : Results.NotFound());

    /// <summary>The file {kind}.json, read on every request; a missing file is an empty list.</summary>
    private static List<T> Read<T>(string folder, string kind)
    {
        var path = Path.Combine(folder, kind + ".json");
        if (!File.Exists(path))
        {
            return new List<T>();
        }

        try
        {
            return (JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path)) ?? new List<T>())
                .Where(item => item is not null).ToList();
        }
        catch (JsonException ex)
        {
            throw new InvalidDataException($"{kind}.json: {ex.Message}", ex);
        }
    }

    /// <summary>
    /// "counties=1,3" keeps the items with a county area named after one of those CountiesEnum codes;
    /// "allCounties=true" or no filter keeps every item; "allCounties=false" keeps the items that name
    /// no county (national items). Null, with <paramref name="error"/>, for a malformed query.
    /// </summary>
    private static Func<IEnumerable<GeoArea>?, bool>? AreaFilter(IQueryCollection query, out string? error)
    {
        error = null;
        if (query.TryGetValue("counties", out var codes))
        {
            var names = new List<string>();
            foreach (var code in codes.ToString().Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                if (!int.TryParse(code, out var number) || !Enum.IsDefined(typeof(CountiesEnum), number))
                {
                    error = $"unknown county code '{code}'";
                    return null;
                }

                names.Add(((CountiesEnum)number).GetDisplayName());
            }

            return areas => Counties(areas).Any(name => names.Contains(name, StringComparer.OrdinalIgnoreCase));
        }

        if (query.TryGetValue("allCounties", out var all))
        {
            if (!bool.TryParse(all.ToString(), out var every))
            {
                error = $"allCounties must be true or false, not '{all}'";
                return null;
            }

            return every ? _ => true : areas => !Counties(areas).Any();
        }

        return _ => true;
    }

    private static IEnumerable<string> Counties(IEnumerable<GeoArea>? areas) =>
        (areas ?? []).Where(area => area?.Type == GeoType.County && !string.IsNullOrWhiteSpace(area.Description))
            .Select(area => area.Description!.Trim());
}
