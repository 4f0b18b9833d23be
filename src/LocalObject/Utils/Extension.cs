/*
 * Maps sort-direction text to OrderDirection, ignoring case. Any unrecognised text, empty
 * included, falls back to ascending, while null text throws at ToUpper.
 */
using Dalveria.LogClientApp.Enums;
using System.Globalization;

namespace Dalveria.LogClientApp.LocalObject.Utils
{
    public static class Extension
    {
        public static OrderDirection ToOrderDirection(this string item)
        {
            switch (item.ToUpper(CultureInfo.InvariantCulture))
            {
                case "ASC":
                case "ASCENDING":
                // The dotted capital İ forms match words that already arrive upper-cased with that
                // letter.
                case "ASCENDİNG":
                    return OrderDirection.asc;
                case "DESC":
                case "DESCENDİNG":
                case "DESCENDING":
                    return OrderDirection.desc;
                default:
                    return OrderDirection.asc;
            }

        }
    }
}
