/*
 * Wraps a single settable Name; built empty, Name stays null until set.
 */
namespace BusinessLogic.Integration.VelvelinPushClient.Models
{
    public class Topic
    {
        public string Name { get; set; }

        public Topic() { }
        public Topic(string name)
        {
            Name = name;
        }
    }
}
