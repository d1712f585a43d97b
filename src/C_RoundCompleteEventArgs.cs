/*
 * Carries the finished round number and the all-rounds flag to RoundComplete handlers.
 */
using System;

namespace BrinoVex
{
    public class C_RoundCompleteEventArgs : EventArgs
    {
        public int RoundNbr { get; set; }

        public bool IsAllRounds { get; set; }
    }
}
