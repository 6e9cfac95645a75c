/*
 * Tests SubscriptionService.SyncDeviceAsync against RecordingPushService, using a real
 * CountyService on a temporary Realm file for each test instance. The settings have VMA and
 * editorial notifications on and test notifications off. Select stores the chosen counties, and
 * the push record is set in Device. After a sync, each test checks the login tokens, the number of
 * device reads, the saved records and the Firebase topics. Dispose deletes the Realm file.
 */
using AutoMapper;
using BusinessLogic.DBModels;
using BusinessLogic.Dtos;
using BusinessLogic.Enums;
using BusinessLogic.Integration.VelvelinPushClient.Models;
using BusinessLogic.Repository;
using BusinessLogic.Services;
using BusinessLogic.Services.Interfaces;
using Microsoft.Extensions.Logging.Abstractions;
using Plugin.Firebase.CloudMessaging;
using Realms;
using Stubs.Device;
using Velvelin.Infrastructure;
using Velvelin.PushNotifications;

namespace Velvelin.Tests;

/// <summary>
/// SubscriptionService.SyncDeviceAsync against a recording push API, with the real county and
/// settings services on the device stand-in.
/// </summary>
public class SubscriptionServiceTests : IDisposable
{
    /// <summary>
    /// Matches the "2.1.0" and "57" installed below, joined as the saved record's AppVersion.
    /// </summary>
    private const string AppVersion = "2.1.0 - 57";
    private readonly RecordingPushService _push = new();
    private readonly CountyService _counties;
    private readonly SubscriptionService _service;
    private static FirebaseCloudMessagingImplementation Firebase => (FirebaseCloudMessagingImplementation)CrossFirebaseCloudMessaging.Current;

    public SubscriptionServiceTests()
    {
        PhoneDevice.Install(null, "2.1.0", "57", _ => { });
        RealmConfiguration.DefaultConfiguration = new(Path.Combine(Path.GetTempPath(), $"velvelin-{Guid.NewGuid()}.realm"));
        // Clears topics left over from earlier tests, since the instance is static.
        Firebase.Reset();
        var mapper = new MapperConfiguration(c => c.AddProfile<AutomapperProfile>()).CreateMapper();
        _counties = new CountyService(new Repository<CountyEntity>(), new AsyncRepository<CountyEntity, CountyDto>(mapper), mapper, NullLogger<CountyService>.Instance);
        var settings = new SettingsService { VmaEnabled = true, EditorialNotificationsEnabled = true, TestNotificationsEnabled = false };
        _service = new SubscriptionService(_counties, _push, settings, null!);
    }

    public void Dispose() => Realm.DeleteRealm(RealmConfiguration.DefaultConfiguration);

    /// <summary>
    /// Every county is saved, with only the listed ones checked, so each call replaces the whole
    /// selection.
    /// </summary>
    private void Select(params CountiesEnum[] selected) =>
        _counties.SaveCounties(Enum.GetValues<CountiesEnum>().Select(c => new CountyDto { County = c, Checked = selected.Contains(c) }).ToList());

    /// <summary>
    /// Builds the record the service would save for these ids: version, "Host", VMA and editorial
    /// on, and the test flag left at its default.
    /// </summary>
    private DeviceData Matching(params int[] counties) => new()
    {
        AppVersion = AppVersion, MobileOs = "Host", Counties = counties, VmaNotificationsEnabled = true, EditorialNotificationsEnabled = true,
    };

    [Fact]
    public async Task Without_authentication_it_answers_false_and_sends_nothing()
    {
        Select(CountiesEnum.Skane);
        _push.Authenticates = false;
        _push.Device = null;

        Assert.False(await _service.SyncDeviceAsync());

        // The token is sent once, and after the login fails there is no read, no save and no
        // topic.
        Assert.Equal(Firebase.Token, Assert.Single(_push.Logins));
        Assert.Equal(0, _push.DeviceReads);
        Assert.Empty(_push.Saved);
        Assert.Empty(Firebase.Topics);
    }

    [Fact]
    public async Task It_subscribes_when_there_is_no_record_an_all_counties_record_meets_a_deselection_or_the_counties_differ()
    {
        var all = Enum.GetValues<CountiesEnum>();
        // The cases are, in order: no record; an all-counties record while Kalmar is deselected;
        // different counties; and every county selected against a record of 1 and 3, which must
        // come out as all-subscribed.
        var cases = new (CountiesEnum[] Selected, DeviceData? Record, bool AllSubscribed)[]
        {
            (new[] { CountiesEnum.Skane, CountiesEnum.Gotland }, null, false),
            (all.Where(c => c != CountiesEnum.Kalmar).ToArray(), new DeviceData { AllCountiesSubscribed = true, AppVersion = AppVersion, MobileOs = "Host", VmaNotificationsEnabled = true, EditorialNotificationsEnabled = true }, false),
            (new[] { CountiesEnum.Skane, CountiesEnum.Gotland }, Matching(1, 9), false),
            (all, Matching(1, 3), true),
        };

        foreach (var (selected, record, allSubscribed) in cases)
        {
            Select(selected);
            // Resetting per case keeps the earlier case's topics out of this one.
            Firebase.Reset();
            // The topics of the record's earlier subscription; the deselected ones must go.
            foreach (var id in record?.AllCountiesSubscribed == true ? all.Select(c => (int)c) : record?.Counties ?? Array.Empty<int>())
                await Firebase.SubscribeToTopicAsync(id.ToString());
            _push.Saved.Clear();
            _push.Device = record;

            Assert.True(await _service.SyncDeviceAsync());

            var saved = Assert.Single(_push.Saved);
            var ids = selected.Select(c => (int)c).Order().ToArray();
            // The order does not matter, only the set of ids does.
            Assert.Equal(ids, saved.Counties!.Order());
            Assert.Equal((AppVersion, "Host", allSubscribed), (saved.AppVersion, saved.MobileOs, saved.AllCountiesSubscribed));
            Assert.Equal((true, true, false), (saved.VmaNotificationsEnabled, saved.EditorialNotificationsEnabled, saved.TestNotificationsEnabled));
            // The topics left must be exactly the selected ids, so earlier topics for unselected
            // counties were dropped.
            Assert.Equal(ids.Select(id => id.ToString()).Order(), Firebase.Topics.Order());
        }
    }

    [Fact]
    public async Task With_the_same_counties_it_saves_only_when_version_os_or_a_flag_differs()
    {
        Select(CountiesEnum.Skane, CountiesEnum.Gotland);
        var cases = new (DeviceData Record, bool Saves)[]
        {
            (Matching(12, 9), false),
            (Set(Matching(9, 12), d => d.AppVersion = "2.0.0 - 50"), true),
            (Set(Matching(9, 12), d => d.MobileOs = "iOS"), true),
            (Set(Matching(9, 12), d => d.VmaNotificationsEnabled = false), true),
            (Set(Matching(9, 12), d => d.EditorialNotificationsEnabled = false), true),
            (Set(Matching(9, 12), d => d.TestNotificationsEnabled = true), true),
        };

        foreach (var (record, saves) in cases)
        {
            _push.Saved.Clear();
            _push.Device = record;

            Assert.True(await _service.SyncDeviceAsync());

            Assert.Equal(saves ? 1 : 0, _push.Saved.Count);
        }
        // Topics stay untouched while the counties are unchanged.
        Assert.Empty(Firebase.Topics);

        Select(Enum.GetValues<CountiesEnum>());
        _push.Saved.Clear();
        // A record with null counties but AllCountiesSubscribed set counts as equal to selecting
        // every county.
        _push.Device = Set(Matching(), d => { d.Counties = null; d.AllCountiesSubscribed = true; });
        Assert.True(await _service.SyncDeviceAsync());
        Assert.Empty(_push.Saved);
    }

    /// <summary>
    /// Mutates the record in place and returns it, so that a case can be written inline.
    /// </summary>
    private static DeviceData Set(DeviceData data, Action<DeviceData> change)
    {
        change(data);
        return data;
    }

    /// <summary>
    /// The push API: answers logins with Authenticates, hands out Device and records what is saved.
    /// </summary>
    private sealed class RecordingPushService : IVelvelinPushService
    {
        public bool Authenticates { get; set; } = true;
        public DeviceData? Device { get; set; }
        public List<string?> Logins { get; } = new();
        public int DeviceReads { get; private set; }
        public List<DeviceData> Saved { get; } = new();

        /// <summary>
        /// It always answers true, so every sync logs in first and adds to Logins.
        /// </summary>
        public bool NeedsReAuth(string token) => true;

        public Task<bool> AuthAsync(PushLogin pushLogin)
        {
            Logins.Add(pushLogin.token);
            return Task.FromResult(Authenticates);
        }

        public Task<DeviceData> GetDeviceAsync()
        {
            DeviceReads++;
            // Device may be null; the no-login test expects it never to be read.
            return Task.FromResult(Device!);
        }

        public Task<bool> SaveDeviceAsync(DeviceData data)
        {
            Saved.Add(data);
            return Task.FromResult(true);
        }
    }
}
