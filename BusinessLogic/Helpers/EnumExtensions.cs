using System.ComponentModel;
using System.Reflection;

namespace BusinessLogic.Helpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The member's [Description], e.g. "Skåne" for CountiesEnum.Skane; the member name when it
        /// has none.
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            return value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description
                   ?? value.ToString();
        }
    }
}
