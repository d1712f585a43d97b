using System.Collections.Generic;
using System.Runtime.Versioning;

namespace BrinoVex
{
    /// <summary>
    /// Table.cs	A class to define a Table.
    /// This class defines a Table Object that has a Table Number and a 
    /// List of the Results we will need to report for it in individual Rounds
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class C_Table
    {
        /// <summary>
        /// Matched against C_Result.TableNbr to find this table's results in a round.
        /// </summary>
        public int TableNbr;

        // This is the list of Board Results we will eventually return
        public List<C_Result> Results;

        public C_Table()
        {
        }

    }
}
