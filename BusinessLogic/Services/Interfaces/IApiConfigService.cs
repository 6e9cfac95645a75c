namespace BusinessLogic.Services.Interfaces
{
    /// <summary>
    /// Where the content API and the push API are, and whether their test servers are used. The
    /// clients read the addresses when they are (re)initialized.
    /// </summary>
    public interface IApiConfigService
    {
        bool UseTestApi { get; set; }
        bool UseTestPushApi { get; set; }

        /// <summary>
        /// The content API's base address, the test one while UseTestApi is on.
        /// </summary>
        string VelvelinApiUrl { get; }

        /// <summary>
        /// The push API's base address, the test one while UseTestPushApi is on.
        /// </summary>
        string VelvelinPushApiUrl { get; }
    }
}
