/*
 * Holds one round's number and results. IsQuintuple marks a five-board round.
 */
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace BrinoVex
{
    [SupportedOSPlatform("windows")]
    public class C_Round
    {
        public int RoundNbr { get; set; }

        public List<C_Result> Results;

        public bool IsQuintuple { get; set; }
    }
}
