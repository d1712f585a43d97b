/*
 * Holds one table's seating for a round: the team number at N, S, E and W. Every value is -1 until
 * it is set.
 */
using System.Runtime.Versioning;

namespace BrinoVex
{
    [SupportedOSPlatform("windows")]
    public class C_RoundConfig
    {
        public int RoundNbr { get; set; } = -1;

        public int TableNbr { get; set; } = -1;

        public int NTeamNbr { get; set; } = -1;

        public int STeamNbr { get; set; } = -1;

        public int ETeamNbr { get; set; } = -1;

        public int WTeamNbr { get; set; } = -1;
    }
}
