/*
 * Forwards term lookups to LocalizationManager.GetTermTranslation. The shorter overloads chain to
 * the three-argument one, passing FixForRTL as false and maxLineLengthForRTL as 0.
 */
using UnityEngine;

namespace I2.Loc
{
    public static class ScriptLocalization
    {
        public static string Get( string Term )
        {
            return Get(Term, false);
        }

        public static string Get( string Term, bool FixForRTL )
        {
            return Get(Term, FixForRTL, 0);
        }

        public static string Get( string Term, bool FixForRTL, int maxLineLengthForRTL )
        {
            return LocalizationManager.GetTermTranslation( Term, FixForRTL, maxLineLengthForRTL );
        }
    }

}
