/*
 * Provides a compiled regex matching a bracketed decimal percentage at text start.
 */
using System.Text.RegularExpressions;

namespace Eltador.BuildingPerformance
{
    public static partial class Final
    {
        /// <summary>
        /// A decimal point is required, so "[ 12.5%]" matches but "[12%]" does not.
        /// </summary>
        [GeneratedRegex(@"^\[\s*\d+\.\d+%\]")]
        private static partial Regex GetPercentageRegex();
    }
}
