/*
 * Loads every row of the PlayerNames table into the shared pDatabase list and records the count in
 * iPlayerCount. The table is read over OLE DB from the file named by F_Main.AccessIfFile, and each
 * name is split so that its last word becomes name2. Errors at each stage are written in red to
 * the action log, and the load then stops, keeping any players already added. ReadPlayerDatabase
 * clears the list first, so each call replaces the earlier load instead of adding to it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace BrinoVex
{
    [SupportedOSPlatform( "windows" )]
    public static class C_PlayerDatabase
    {
        /// <summary>
        /// Set once by the static initialiser, using the section at F_Main.SectIdx at that moment.
        /// It is private and never reassigned here, so every message from this class goes to that
        /// section's log.
        /// </summary>
        private static C_ActionLogger Alog = new C_ActionLogger( F_Main.Sections[F_Main.SectIdx] );

        /// <summary>
        /// 250 only presizes the list. More players can still be added.
        /// </summary>
        public static List<C_Player> pDatabase = new List<C_Player>( 250 );

        public static int iPlayerCount { get; set; }

        public static void ReadPlayerDatabase()
        {
            OleDbConnection O_OleDbConnection = null;
            OleDbDataReader O_OleDbReader = null;
            OleDbCommand cmdReadPlayerNames = null;
            // Reset for each row, so a null name column leaves an empty string. Split turns that
            // into one empty entry, which gives a player with empty name parts.
            string? str_Player = string.Empty;


            // Clear the list of Players
            pDatabase.Clear();


            try
            {
                // Open the interface file as a database
                O_OleDbConnection = new OleDbConnection();
                // Share Deny None opens the file without denying other processes access while it
                // is being read.
                O_OleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                                                     "Data Source=" + F_Main.AccessIfFile + "; Mode=Share Deny None;";

                try
                {
                    O_OleDbConnection.Open(); // Open a connection to the database.
                }
                catch (Exception E)
                {
                    if (System.Diagnostics.Debugger.IsAttached)
                        System.Diagnostics.Debugger.Break();
                    // After a failed open, three red lines are logged and the method returns. The
                    // finally block below still disposes the connection.
                    Alog.Log( "Error opening connection to Quavovio (Access 2000) interface file\r\n", true, Color.Red );
                    Alog.Log( "Error Source: C_PlayerDatabase.ReadPlayerDatabase\r\n", true, Color.Red );
                    Alog.Log( "Error Description:  " + E.Message + "\r\n", true, Color.Red );

                    if (O_OleDbConnection != null)
                    {
                        O_OleDbConnection.Close();
                    }
                    return;
                }

                try
                {
                    // Reads the whole table. Columns are taken by position: 0 is the record index
                    // and 1 is the name.
                    cmdReadPlayerNames = new OleDbCommand( "SELECT * FROM [PlayerNames]", O_OleDbConnection );

                    try
                    {
                        // If the query fails, the method returns with the list still empty and
                        // iPlayerCount unchanged.
                        O_OleDbReader = cmdReadPlayerNames.ExecuteReader();
                    }
                    catch ( Exception E )
                    {
                        Alog.Log( "Error Selecting  records from the PLAYERNAMES Table", true, Color.Red );
                        Alog.Log( "Error Source: C_PlayerDatabase.ReadPlayerDatabase\r\n", true, Color.Red );
                        Alog.Log( E.Message, false, Color.Red );

                        return;
                    }

                    // An empty table skips the loop. A count of zero is still logged below.
                    if ( !O_OleDbReader.IsClosed && O_OleDbReader.HasRows )
                    {
                        while ( O_OleDbReader.Read() )
                        {
                            //First Column has the index of the record in the PlayerNames Table
                            int i_index = -1;
                            str_Player = string.Empty;

                            try
                            {
                                // A null index column leaves i_index at -1, so that player gets Id
                                // "-1".
                                if ( !O_OleDbReader.IsDBNull( 0 ) )
                                {
                                    i_index = O_OleDbReader.GetInt32( 0 );
                                }

                                if ( !O_OleDbReader.IsDBNull( 1 ) )
                                {
                                    // GetString expects a text column. Any other type throws, and
                                    // the row then goes to the catch below.
                                    str_Player = O_OleDbReader.GetString( 1 );
                                }

                                // Examples: "Smith" gives name1 empty and name2 "Smith". "Ann
                                // Smith" gives "Ann" and "Smith". "Ann Marie Smith" gives name1
                                // "Ann Marie" and name2 "Smith". Split never returns zero entries,
                                // so every row adds one player.
                                string[] players = str_Player.Split( ' ' );
                                // If only one entry it's a surname.
                                if ( players.Length == 1 )
                                    pDatabase.Add( new C_Player()
                                    {
                                        name1 = string.Empty,
                                        name2 = players[0],
                                        Id = i_index.ToString()
                                    } );
                                else if ( players.Length == 2 )
                                    pDatabase.Add( new C_Player()
                                    {
                                        name1 = players[0],
                                        name2 = players[1],
                                        Id = i_index.ToString()
                                    } );
                                else if ( players.Length > 2 )
                                    pDatabase.Add( new C_Player()
                                    {
                                        name1 = string.Join( " ", players, 0, players.Length - 1 ),
                                        name2 = players[players.Length - 1],
                                        Id = i_index.ToString()
                                    } );
                                
                            }
                            catch ( Exception E )
                            {
                                // One bad row ends the whole load. The reader and connection are
                                // closed, players read before that row stay in the list, and
                                // iPlayerCount keeps its previous value.
                                Alog.Log( "Error Reading records from the PLAYERNAMES Table\r\n", true, Color.Red );
                                Alog.Log( "Error Source: C_PlayerDatabase.ReadPlayerDatabase\r\n", true, Color.Red );
                                Alog.Log( E.Message + "\r\n", true, Color.Red );

                                if ( O_OleDbReader != null )
                                {
                                    O_OleDbReader.Close();
                                }

                                if ( O_OleDbConnection != null )
                                {
                                    O_OleDbConnection.Close();
                                }

                                return;

                            }// End catch
                        } // End While
                    }// End IsColsed

                    if ( O_OleDbReader != null )
                    {
                        O_OleDbReader.Close();
                    }

                    // Only reached after every row has been read. Any early return leaves
                    // iPlayerCount as it was before this call.
                    iPlayerCount = pDatabase.Count;

                    Alog.Log( $"{pDatabase.Count} Players read in from the PLAYERNAMES table\r\n", true );

                }
                catch ( Exception E )
                {
                    // Catches failures from building the command or reading rows that the inner
                    // handlers do not catch. Control then falls through to the finally block.
                    Alog.Log( "Error reading the PlayerNames Table\r\n", true, Color.Red );
                    Alog.Log( "Error Source:       " + E.Source + "\r\n", true, Color.Red );
                    Alog.Log( "Error Description:  " + E.Message + "\r\n", true, Color.Red );

                }
            }
            catch ( Exception E )
            {
                // Update form to display error message
                Alog.Log( "Error reading the PlayerNames Table\r\n", true, Color.Red );
                Alog.Log( "Error Source:       " + E.Source + "\r\n", true, Color.Red );
                Alog.Log( "Error Description:  " + E.Message + "\r\n", true, Color.Red );
            }
            finally
            {
                if (O_OleDbConnection != null)
                {
                    // Runs on every path, including each early return above.
                    O_OleDbConnection.Dispose();
                }
            }
            // Only reached on paths that did not return early, after the finally block has run.
            if ( O_OleDbConnection != null )
            {
                O_OleDbConnection.Close();
            }
        }



    } // End Class C_PlayerDatabase
} // End Namespace BrinoVex
