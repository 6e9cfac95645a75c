/*
 * Holds one settable name string; the empty constructor leaves Name null until it is assigned.
 */
namespace BusinessLogic.Integration.VelvelinPushClient.Models
{
    public class County
    {
        public string Name { get; set; }

        public County() { }
        public County(string name)
        {
            Name = name;
        }
    }
}
