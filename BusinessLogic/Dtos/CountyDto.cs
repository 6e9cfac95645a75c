using BusinessLogic.Enums;

namespace BusinessLogic.Dtos
{
    /// <summary>
    /// One county and whether the user has selected it. Id is the county's fixed code, which the
    /// push API and the Firebase topics use.
    /// </summary>
    public class CountyDto
    {
        public CountiesEnum County { get; set; }

        public bool Checked { get; set; }

        public int Id => (int) County;
    }
}
