/*
 * Strips one character from each end of a string. For example, "'abc'" gives abc. A string of
 * fewer than two characters throws.
 */
using System.Runtime.Versioning;


namespace BrinoVex
{
    [SupportedOSPlatform("windows")]
    static class C_Utilities
    {
        public static string RemoveQuotes( string Source )
        {
            return Source.Substring(1, Source.Length - 2);

        } // end of RemoveQuotes
    }
}
