namespace BusinessLogic.Integration.VelvelinPushClient.Models
{
    /// <summary>
    /// What the push API keeps about a device: app version, OS, chosen county ids and notification
    /// kinds.
    /// </summary>
    public class DeviceData
    {
        public string? AppVersion { get; set; }
        public string? MobileOs { get; set; }
        public ICollection<int>? Counties { get; set; }
        public bool AllCountiesSubscribed { get; set; }
        public bool VmaNotificationsEnabled { get; set; }
        public bool EditorialNotificationsEnabled { get; set; }
        public bool TestNotificationsEnabled { get; set; }
    }
}
