using System;
using System.Runtime.Versioning;

namespace BrinoVex
{
    /// <summary>
    /// One board played at one table in one round.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class C_Result : IComparable<C_Result>
    {
        public int RoundNbr;
        public int BoardNbr;
        public int TableNbr;
        public int NSPair;
        public int EWPair;
        public int NPlayer;
        public int EPlayer;
        public int SPlayer;
        public int WPlayer;

        public string Contract;             // Contract and by completed for ANY player
        public int Direction;
        public string By;

        // The next 3 fields are completed ONLY by the declarer
        public string Lead;
        public string TricksMade;
        public string Remarks;

        /// <summary>
        /// Orders by table, then board. After sorting, each table's results form one contiguous run
        /// in board order, and C_RoundReporter indexes boards as offsets into that run.
        /// </summary>
        public int CompareTo( C_Result other )
        {
            int result = this.TableNbr.CompareTo( other.TableNbr );
            if ( result == 0 )
                return this.BoardNbr.CompareTo( other.BoardNbr );
            else
                return result;
        }
    } // End Class C_Result

} // End Namespace BrinoVex
