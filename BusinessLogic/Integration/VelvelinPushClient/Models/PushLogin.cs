namespace BusinessLogic.Integration.VelvelinPushClient.Models
{
    /// <summary>
    /// Login to the push API with the device's Firebase token.
    /// </summary>
    public class PushLogin
    {
        public string? token { get; set; }
    }
}
