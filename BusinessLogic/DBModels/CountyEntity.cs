using PropertyChanged;
using Realms;

namespace BusinessLogic.DBModels
{
    /// <summary>
    /// A stored county choice; Id is the CountiesEnum value.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class CountyEntity : RealmObject
    {
        [PrimaryKey]
        [DoNotNotify]
        [Preserve]
        public int Id { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? Name { get; set; }

        [DoNotNotify]
        [Preserve]
        public bool Checked { get; set; }

        [Preserve]
        public CountyEntity() { }
    }
}
