/*
 * Holds one player's record: an id, a name split into name1 and name2, a first-round table and
 * seat, and a team number. The static TablePosition lists the four seat letters.
 */
using System.Runtime.Versioning;

namespace BrinoVex
{
    /// <summary>
    /// Player.cs	A class to hold the data for an individual Player.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class C_Player
    {
        public static string[] TablePosition = new string[] { "N", "S", "E", "W" };

        public string Id { get; set; }
        public string name1 { get; set; }
        public string name2 { get; set; }
        public bool IsFirstPlayer { get; set; }
        public string PlayerDbIndex { get; set; }

        public int Rnd1TableNbr { get; set; }

        public string Rnd1Position { get; set; } = "Undefined";

        public string TeamNbr { get; set; } = string.Empty;

        public string Name
        {
            get
            {
                // Always inserts one space, so an empty name1 gives a name that starts with a
                // space.
                return name1 + " " + name2;
            }

            set
            {
                // Example: "Ann Marie Lee" gives name1 "Ann" and name2 "Marie Lee". A value with
                // no space sets only name1 and leaves name2 as it was.
                string[] names = value.Split(' ');
                name1 = names[0];
                if (names.Length > 1)
                {
                    name2 = value.Substring(name1.Length + 1);
                }
            }
        }

        public C_Player()
        {
        } // End Constructor

    }// End Class C_Player
}// End Namespace BrinoVex
