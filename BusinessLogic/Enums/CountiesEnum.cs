/*
 * Swedish counties with fixed, non-contiguous integer values, each carrying a Description
 * attribute for display. Code reading the attribute gets the spelling with Swedish letters, while
 * the member names use plain ASCII.
 */
using System.ComponentModel;

namespace BusinessLogic.Enums
{
    /// <summary>
    /// No member has the value 0, so default(CountiesEnum) and an uninitialised field are not any
    /// named county.
    /// </summary>
    public enum CountiesEnum
    {
        [Description("Stockholm")]
        Stockholm = 1,
        /// <summary>
        /// Values skip numbers, for example 2, 11, 15 and 16, so casting an arbitrary int can
        /// produce an unnamed value; Enum.IsDefined detects that.
        /// </summary>
        [Description("Uppsala")]
        Uppsala = 3,
        [Description("Södermanland")]
        Sodermanland = 4,
        [Description("Östergötland")]
        Ostergotland = 5,
        [Description("Jönköping")]
        Jonkoping = 6,
        [Description("Kronoberg")]
        Kronoberg = 7,
        [Description("Kalmar")]
        Kalmar = 8,
        [Description("Gotland")]
        Gotland = 9,
        [Description("Blekinge")]
        Blekinge = 10,
        [Description("Skåne")]
        Skane = 12,
        [Description("Halland")]
        Halland = 13,
        [Description("Västra Götaland")]
        VastraGotaland = 14,
        [Description("Värmland")]
        Varmland = 17,
        [Description("Örebro")]
        Orebro = 18,
        [Description("Västmanland")]
        Vastmanland = 19,
        [Description("Dalarna")]
        Dalarna = 20,
        [Description("Gävleborg")]
        Gavleborg = 21,
        [Description("Västernorrland")]
        Vasternorrland = 22,
        [Description("Jämtland")]
        Jamtland = 23,
        [Description("Västerbotten")]
        Vasterbotten = 24,
        [Description("Norrbotten")]
        Norrbotten = 25
    }
}
