/*
 * Plays back one round of a section's stored results into a database on timers. ReportRound moves
 * the section to its next round, registers waiting players, sorts the results, writes the first
 * board's contracts and starts a play timer. When the play timer fires, a result timer writes that
 * board's results one table per tick. After the last table, the next board's contracts and play
 * timer follow, and after the last board RoundComplete is raised. All steps share the fields
 * NbrResults, BoardsInRound and ResultsReported, the section's NextRound, and its insert command
 * and connection. The index arithmetic depends on results being sorted by table and then by board.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Runtime.Versioning;
using System.Collections.Generic;

namespace BrinoVex
{
    /// <summary>
    /// C_Round reporter.cs	A class to respond to a Round Complete event
    /// This class handles the reporting of Results for a Round
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class C_RoundReporter
    {
        /// <summary>
        /// Raised once per round, either after the last board's results or after the short timer of
        /// a round with no results. Handlers run on the thread that fired the timer.
        /// </summary>
        public event EventHandler<C_RoundCompleteEventArgs> RoundComplete;

        private Uc_Section ThisSection;
        /// <summary>
        /// A new timer is made for each board. BoardIndx holds the board offset, or -2 for a round
        /// with no results.
        /// </summary>
        private C_PlayTimer PlayTimer;
        /// <summary>
        /// A new timer is made for each board. ResultIndx is the list position of the last result
        /// handled, which is where the next tick starts from.
        /// </summary>
        private C_ResultIntervalTimer ResultIntervalTimer;
        /// <summary>
        /// Set each round from the section's BoardsPerSet, or 5 for a quintuple round. The board
        /// loop ends when the board offset reaches this value.
        /// </summary>
        private int BoardsInRound;
        /// <summary>
        /// The current round's result count, taken after sorting. Every bounds check in the
        /// stepping code compares against it.
        /// </summary>
        private int NbrResults;
        /// <summary>
        /// Counts only inserts that succeeded. It is reset each round and shown in the round's
        /// closing log line.
        /// </summary>
        private int ResultsReported;
        /// <summary>
        /// Stored by ReportRound and passed through unchanged in every RoundComplete event.
        /// </summary>
        private bool IsAllRounds;
        private C_ActionLogger Alog;

        // Constructor
        public C_RoundReporter( Uc_Section thisSection )
        {
            ThisSection = thisSection;
            // This logger writes to this section's log box. Its Log method marshals onto the UI
            // thread, so timer callbacks can call it.
            this.Alog = new C_ActionLogger( ThisSection );
        }

        private void OnPlayComplete( object source, ElapsedEventArgs e )
        {
            // The timer is one-shot (AutoReset is false), so each play timer fires once.
            PlayTimer.Stop();
            // A BoardIndx of 0 or more means the round has results: the board moves on to result
            // reporting and this method returns. A value of -2 falls through and ends the round at
            // once.
            if ( PlayTimer.BoardIndx >= 0 )
            {
                // This play timer is finished; the next board gets a new one.
                PlayTimer.Dispose();
                // BoardIndx is a plain field on the subclass, so it can still be read after
                // Dispose.
                ReportFirstTableResult( PlayTimer.BoardIndx );// After this instance of the method exits, one board contract has been reported.
                return; // to here and waits for next results function to be called by the timer elapsed event.
                        // Will be same result for the first round as previous exit because we need to display board's contract before play starts
            }
            else
            {
                this.Alog.Log( $"Section {ThisSection.SectionLetter}, there were no Results for  Round {ThisSection.NextRound}\r\n", true, Color.Blue );
            }

            // Only reached for a round with no results.
            PlayTimer.Dispose();

            C_RoundCompleteEventArgs roundArgs = new C_RoundCompleteEventArgs();
            // NextRound has already been advanced to this round by ReportRound.
            roundArgs.RoundNbr = this.ThisSection.NextRound;
            roundArgs.IsAllRounds = IsAllRounds;
            this.OnRoundComplete( roundArgs );

        }

        private void OnResultIntervalComplete( object source, ElapsedEventArgs e )
        {
            C_Result result;
            // This is an offset within each table's run of results, not a board number. 0 is the
            // first result of a table after sorting.
            int iCurBoardIndx = ResultIntervalTimer.BoardIndx;
            int iResultIndx;

            // Sorting in ReportRound puts each table's results in one contiguous run, ordered by
            // board.
            List<C_Result> loResults = ThisSection.Rounds[ThisSection.NextRound - 1].Results;
            C_Result currentResult = loResults[ResultIntervalTimer.ResultIndx];
            ResultIntervalTimer.Stop();

            // Skip past all results with the same table Number
            iResultIndx = ResultIntervalTimer.ResultIndx;
            // Moves to the first entry of the next table's run.
            iResultIndx++;
            while ( iResultIndx < NbrResults && loResults[iResultIndx].TableNbr == currentResult.TableNbr )
            {
                iResultIndx++;
            }

            // Now skip past any tables with no result for this board (using same exit criteria as code to create
            // the Results list in C_Section
            if ( iResultIndx < NbrResults )
            {
                // Skips tables whose run is too short for the offset: a run qualifies when the
                // entry iCurBoardIndx places ahead still has the same table number. Example with
                // offset 2 and runs table 1 at 0-2, table 2 at 3-4, table 3 at 5-7 (NbrResults 8):
                // leaving table 1 gives 3. results[5] is table 3, so table 2 is skipped to 5.
                // results[7] is table 3, so the loop stops there.
                while ( iResultIndx + iCurBoardIndx < NbrResults && loResults[iResultIndx].TableNbr !=
                            loResults[iResultIndx + iCurBoardIndx].TableNbr )
                {
                    int iTableNbr = loResults[iResultIndx].TableNbr;
                    iResultIndx++;
                    while ( iResultIndx < NbrResults && loResults[iResultIndx].TableNbr == iTableNbr )
                        iResultIndx++;
                }
            }

            // We may now have arrived at the beginning of the board we need.
            iResultIndx += iCurBoardIndx;

            // Example continued: 5 + 2 = 7, table 3's third result, is reported. On the next tick
            // the run skip goes from 7 to 8, the offset makes it 10, and 10 is not below 8, so the
            // board is finished.
            if ( iResultIndx < NbrResults )
            {
                result = loResults[iResultIndx];
                ReportResult( result );

                // The next tick starts its table skip from this result.
                ResultIntervalTimer.ResultIndx = iResultIndx;
                ResultIntervalTimer.Start();
            }
            else
            {
                // Board finished. This timer is not reused, because ReportFirstTableResult makes a
                // new one for each board.
                ResultIntervalTimer.Dispose();
                iCurBoardIndx++;

                // Example: with BoardsPerSet 3 the offsets are 0, 1 and 2. When offset 2 finishes,
                // the value becomes 3 and the round ends.
                if ( iCurBoardIndx >= BoardsInRound )
                {
                    // After the last result is reported on the last board.

                    this.Alog.Log( (
                             $"Section {ThisSection.SectionLetter}, {ResultsReported} Results reported in Round " +
                             $"{ThisSection.Rounds[ThisSection.NextRound - 1].RoundNbr}\r\n" ), true );
                    C_RoundCompleteEventArgs roundArgs = new C_RoundCompleteEventArgs();
                    roundArgs.RoundNbr = this.ThisSection.NextRound;
                    roundArgs.IsAllRounds = IsAllRounds;
                    this.OnRoundComplete( roundArgs );
                    return;
                } // End Complete After last result is reported

                // After the last result of any board but the last board in the round.
                // reports the contracts for the next board.
                ReportContracts( iCurBoardIndx );
                // Repeats the contracts, wait, then results cycle that ReportRound starts for
                // offset 0, now for the next board.
                PlayTimer = new C_PlayTimer();
                PlayTimer.AutoReset = false;
                PlayTimer.Elapsed += new ElapsedEventHandler( OnPlayComplete );
                if ( this.ThisSection.Rounds[this.ThisSection.NextRound - 1].Results.Count > 0 )
                {
                    PlayTimer.BoardIndx = iCurBoardIndx;
                    // The log below divides this by 1000 to show seconds, so the setting is in
                    // milliseconds.
                    PlayTimer.Interval = BrinoVex.Properties.Settings.Default.PlayInterval;
                }
                else // No results, just set a very short Timer so that the round completes almost immediately.
                {
                    PlayTimer.BoardIndx = -2;
                    PlayTimer.Interval = 100.0; // millisecs
                }

                PlayTimer.Start();

                this.Alog.Log(
                    $"Section {ThisSection.SectionLetter}, Round {ThisSection.NextRound}, waiting for " +
                    $"{PlayTimer.Interval / 1000.0}s to simulate playing of hands\r\n" );
            }
        }

        protected virtual void OnRoundComplete( C_RoundCompleteEventArgs e )
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave it null.
            EventHandler<C_RoundCompleteEventArgs> handler = RoundComplete;
            if ( handler != null )
            {
                handler( this, e );
            }
        }

        /// <summary>
        /// Writes one IntermediateData row for each table that has a result at offset BoardIndex in
        /// its run. Tables with shorter runs are skipped. These rows carry the contracts before the
        /// board's results are sent.
        /// </summary>
        private void ReportContracts( int BoardIndex )
        {
            C_Result result = null;
            string? command = string.Empty;
            int iNth = 0;

            this.Alog.Log(
                $"Section {ThisSection.SectionLetter}, reporting Contracts for Boards " +
                $"{(BoardIndex + 1)} of a {ThisSection.BoardsPerSet} Board set\r\n" );

            foreach ( C_Table ThisTable in ThisSection.Tables )
            {
                // Find first Result record for this table in the current round
                iNth = ThisSection.Rounds[ThisSection.NextRound - 1].Results.FindIndex( x => x.TableNbr == ThisTable.TableNbr );

                if ( iNth != -1 )
                {
                    // Set iNth to  the Result record for this Board on the current round.
                    // This will be relevant for the next board after the current board has been reported
                    iNth = iNth + BoardIndex;
                    // Example: a run starting at 3 with offset 2 gives 5. The row is written only
                    // if 5 is within range and results[5] still belongs to this table.
                    if ( iNth < NbrResults && ThisSection.Rounds[ThisSection.NextRound - 1].Results[iNth].TableNbr ==
                                              ThisTable.TableNbr )
                    {
                        // Number and text values are written into the SQL text. The four ? markers
                        // are filled by position from the parameters added below.
                        result = ThisSection.Rounds[ThisSection.NextRound - 1].Results[iNth];

                        // Build the command string depending on the Type of Event
                        // Emulates the behaviour of the BMDataReceiver entry point call
                        if ( F_Main.EventType == F_Main.MovementClass.Pairs )
                        {
                            // Is a PBN Pairs event
                            command =
                                "INSERT INTO [IntermediateData] ([Section], [Table], [Round], Board, PairNS, PairEW, Declarer, [NS/EW], Contract, Leadcard, Remarks, [DateLog], [TimeLog] ) VALUES ( '" +
                                ThisSection.SectionId + "', '" +
                                result.TableNbr.ToString() + "', '" +
                                ThisSection.NextRound.ToString() + "', '" +
                                result.BoardNbr.ToString() + "', '" +
                                result.NSPair.ToString() + "', '" +
                                result.EWPair.ToString() + "', '" +
                                result.Direction.ToString() + "', ?, ?, ?, ?, #" +
                                DateTime.Now.ToString( "dd/MM/yyyy" ) + "#, #" +
                                DateTime.Now.ToString( "HH:mm:ss" ) + "# )";
                        }
                        else
                        {
                            // In this form PairNS, PairEW, South and West take the North, East,
                            // South and West player numbers.
                            command =
                                "INSERT INTO [IntermediateData] ([Section], [Table], [Round], Board, PairNS, PairEW, South, West, Declarer, [NS/EW], Contract, Leadcard, Remarks, [DateLog], [TimeLog] ) VALUES ( '" +
                                ThisSection.SectionId + "', '" +
                                result.TableNbr.ToString() + "', '" +
                                ThisSection.NextRound.ToString() + "', '" +
                                result.BoardNbr.ToString() + "', '" +
                                result.NPlayer.ToString() + "', '" +
                                result.EPlayer.ToString() + "', '" +
                                result.SPlayer.ToString() + "', '" +
                                result.WPlayer.ToString() + "', '" +
                                result.Direction.ToString() + "', ?, ?, ?, ?, #" +
                                DateTime.Now.ToString( "dd/MM/yyyy" ) + "#, #" +
                                DateTime.Now.ToString( "HH:mm:ss" ) + "# )";
                        }
                        // This field is shared with ReportResult, and each call disposes the
                        // previous command before replacing it.
                        ThisSection.S_OleDbInsertCmd?.Dispose();
                        ThisSection.S_OleDbInsertCmd = new OleDbCommand( command, ThisSection.S_OleDbConnection );
                        ThisSection.S_OleDbInsertCmd.CommandType = CommandType.Text;
                        // OLE DB fills ? markers by order, not by name, so these four must stay in
                        // this order. By, Contract, Lead and Remarks go to [NS/EW], Contract,
                        // Leadcard and Remarks, and a null becomes an empty string.
                        ThisSection.S_OleDbInsertCmd.Parameters.AddWithValue( "?", result.By ?? string.Empty );
                        ThisSection.S_OleDbInsertCmd.Parameters.AddWithValue( "?", result.Contract ?? string.Empty );
                        ThisSection.S_OleDbInsertCmd.Parameters.AddWithValue( "?", result.Lead ?? string.Empty );
                        ThisSection.S_OleDbInsertCmd.Parameters.AddWithValue( "?", result.Remarks ?? string.Empty );

                        try
                        {
                            ThisSection.S_OleDbInsertCmd.ExecuteNonQuery();
                        }
                        catch ( Exception E )
                        {
                            if ( System.Diagnostics.Debugger.IsAttached )
                                System.Diagnostics.Debugger.Break();

                            this.Alog.Log( "Error Description: " + E.Message + " \r\n", true, Color.Red );
                            this.Alog.Log(
                                "Error Source: Section " + ThisSection.SectionLetter + ", " +
                                "C_Round Reporter.ReportResult\r\n", true, Color.Red );
                            this.Alog.Log( "OleDb Command String: " + command + "\r\n", true, Color.Red );

                            // Close the connection
                            ThisSection.S_OleDbConnection?.Close();
                            // The connection is cleared after closing, so commands built later on
                            // this section get a null connection.
                            ThisSection.S_OleDbConnection = null;

                            // The contracts for the remaining tables of this board are not
                            // written.
                            return;
                        }
                    }
                }
            }
        } // End ReportContracts( int BoardIndex )

        /// <summary>
        /// Writes the first table's result for the board straight away, then hands the other tables
        /// to a one-shot result timer.
        /// </summary>
        private void ReportFirstTableResult( int BoardIndx )
        {
            C_Result result;

            int nth = -1;

            nth = BoardIndx;
            // The first table's run starts at index 0, so the board offset is also this result's
            // index. When that run is too short, the entry belongs to another table: nothing is
            // reported here, and the result timer starts from the first table's run instead.
            List<C_Result> results = ThisSection.Rounds[ThisSection.NextRound - 1].Results;
            if ( nth < NbrResults && results[nth].TableNbr == results[0].TableNbr )
            {
                result = results[nth];
                ReportResult( result );
            }
            else
            {
                nth = 0;
            }

            // Each tick reports one more table for the same board and restarts the timer, until
            // the board is finished.
            ResultIntervalTimer = new C_ResultIntervalTimer();
            ResultIntervalTimer.AutoReset = false;
            ResultIntervalTimer.Elapsed += new ElapsedEventHandler( OnResultIntervalComplete );
            ResultIntervalTimer.BoardIndx = BoardIndx;
            ResultIntervalTimer.ResultIndx = nth;

            int Interval = BrinoVex.Properties.Settings.Default.ResultInterval;
            // A timer interval must be positive, so a ResultInterval setting of 0 becomes 100 ms.
            ResultIntervalTimer.Interval = Interval == 0 ? 100 : Interval;
            ResultIntervalTimer.Start();
        } // End ReportFirstTableResult

        /// <summary>
        /// Works out the over- or under-trick text, logs the result and inserts one ReceivedData
        /// row. Only a successful insert is counted.
        /// </summary>
        private void ReportResult( C_Result ThisResult )
        {
            string? Command = string.Empty;
            string? sResult = string.Empty;

            // A blank contract leaves sResult empty.
            if ( !string.IsNullOrWhiteSpace( ThisResult.Contract ) )
            {
                int contractLevel, diff;

                // Only a contract that starts with a digit gets a result text. Example: "4S" is
                // level 4, so 10 tricks are needed. Then 11 made gives "+1", 10 gives "=" and 8
                // gives "-2".
                if ( int.TryParse( ThisResult.Contract.Substring( 0, 1 ), out contractLevel ) )
                {
                    // TricksMade must hold an integer here. int.Parse throws otherwise, and this
                    // line is outside the try below.
                    diff = int.Parse( ThisResult.TricksMade ) - ( 6 + contractLevel );

                    if ( diff > 0 )
                    {
                        sResult = "+" + diff.ToString();
                    }
                    else if ( diff == 0 )
                    {
                        sResult = "="; // Note remark contains "-" if reported as -0
                    }
                    else if ( diff < 0 )
                    {
                        sResult = diff.ToString();
                    }
                }
            }

            else
            {
                sResult = "";
            }

            if ( F_Main.EventType == F_Main.MovementClass.Pairs )
            {
                this.Alog.Log( $"Result: Round: {ThisSection.NextRound}, Table: {ThisResult.TableNbr}, Board: {ThisResult.BoardNbr}, " +
                               $"NS: {ThisResult.NSPair}, EW: {ThisResult.EWPair}\r\n" );

                // sResult goes into the Result column as a quoted literal. The ? markers take By
                // and Contract before it, and Lead and Remarks after it.
                Command =
                                "INSERT INTO [ReceivedData] ([Section], [Table], [Round], Board, PairNS, PairEW, Declarer, [NS/EW], Contract, Result, Leadcard, Remarks, [DateLog], [TimeLog] ) VALUES ( '" +
                                ThisSection.SectionId + "', '" +
                                ThisResult.TableNbr.ToString() + "', '" +
                                ThisSection.NextRound.ToString() + "', '" +
                                ThisResult.BoardNbr.ToString() + "', '" +
                                ThisResult.NSPair.ToString() + "', '" +
                                ThisResult.EWPair.ToString() + "', '" +
                                ThisResult.Direction.ToString() + "', ?, ?, '" +
                                sResult + "', ?, ?, #" +
                                DateTime.Now.ToString( "dd/MM/yyyy" ) + "#, #" +
                                DateTime.Now.ToString( "HH:mm:ss" ) + "# )";
            }
            else
            {
                this.Alog.Log( $"Result: Round: {ThisSection.NextRound}, Table: {ThisResult.TableNbr}, Board: {ThisResult.BoardNbr}, N: {ThisResult.NPlayer}, S: {ThisResult.SPlayer}, " +
                               $"E: {ThisResult.EPlayer}, W: {ThisResult.WPlayer}\r\n" );

                // Same layout as the Pairs form, plus the four player numbers in the PairNS,
                // PairEW, South and West columns.
                Command =
                                "INSERT INTO [ReceivedData] ([Section], [Table], [Round], Board, PairNS, PairEW, South, West, Declarer, [NS/EW], Contract, Result, Leadcard, Remarks, [DateLog], [TimeLog] ) VALUES ( '" +
                                ThisSection.SectionId + "', '" +
                                ThisResult.TableNbr.ToString() + "', '" +
                                ThisSection.NextRound.ToString() + "', '" +
                                ThisResult.BoardNbr.ToString() + "', '" +
                                ThisResult.NPlayer.ToString() + "', '" +
                                ThisResult.EPlayer.ToString() + "', '" +
                                ThisResult.SPlayer.ToString() + "', '" +
                                ThisResult.WPlayer.ToString() + "', '" +
                                ThisResult.Direction.ToString() + "', ?, ?, '" +
                                sResult + "', ?, ?, #" +
                                DateTime.Now.ToString( "dd/MM/yyyy" ) + "#, #" +
                                DateTime.Now.ToString( "HH:mm:ss" ) + "# )";
            }


            // This is the same shared command field that ReportContracts uses.
            ThisSection.S_OleDbInsertCmd?.Dispose();
            ThisSection.S_OleDbInsertCmd = new OleDbCommand( Command, ThisSection.S_OleDbConnection );
            ThisSection.S_OleDbInsertCmd.CommandType = CommandType.Text;
            ThisSection.S_OleDbInsertCmd.Parameters.AddWithValue( "?", ThisResult.By ?? string.Empty );
            ThisSection.S_OleDbInsertCmd.Parameters.AddWithValue( "?", ThisResult.Contract ?? string.Empty );
            ThisSection.S_OleDbInsertCmd.Parameters.AddWithValue( "?", ThisResult.Lead ?? string.Empty );
            ThisSection.S_OleDbInsertCmd.Parameters.AddWithValue( "?", ThisResult.Remarks ?? string.Empty );

            try
            {
                ThisSection.S_OleDbInsertCmd.ExecuteNonQuery();
                // Incremented only after the insert succeeds.
                ResultsReported++;
            }
            catch ( Exception E )
            {
                if ( System.Diagnostics.Debugger.IsAttached )
                    System.Diagnostics.Debugger.Break();
                this.Alog.Log( "Error Description: " + E.Message + " \r\n", true, Color.Red );
                this.Alog.Log( "Error Source: Section " + ThisSection.SectionLetter + ", C_Round Reporter.ReportResult\r\n", true, Color.Red );
                this.Alog.Log( "OleDb Command String: " + Command + "\r\n", true, Color.Red );

                // Close the connection, unless an earlier error has already closed and cleared it
                ThisSection.S_OleDbConnection?.Close();
                // The connection is cleared after closing, the same as in ReportContracts.
                ThisSection.S_OleDbConnection = null;
            }
        } // End ReportResult( C_Result ThisResult )

        /// <summary>
        /// Starts the next round. The argument must be a boxed bool, because it is cast directly.
        /// </summary>
        public void ReportRound( Object isAllRounds )
        {
            List<C_Player> FutureLatePlayers = new List<C_Player>( 5 );

            IsAllRounds = (bool)isAllRounds;

            // Advanced before anything else. NextRound counts from 1, so Rounds is indexed with
            // NextRound - 1.
            ThisSection.NextRound++;
            // Check if there any players waiting to register before this round starts
            FutureLatePlayers = ThisSection.Players.FindAll( x => x.Rnd1Position == "Undefined" );
            // but only those registered since the simulation started.
            if ( FutureLatePlayers.Count > 0 && ThisSection.NextRound > 1 )
            {
                int iNbr = 0;
                foreach ( C_Player player in FutureLatePlayers )
                {
                    // Only registrations that return true are counted in the log line.
                    if ( ThisSection.RegisterPlayer( player, ThisSection.NextRound ) == true )
                    {
                        iNbr++;
                    }
                }
                if ( iNbr > 0 )
                {
                    this.Alog.Log(
                               $"Section {ThisSection.SectionLetter}, {iNbr} Player(s) registered at the start of" +
                               $" Round {ThisSection.NextRound}\r\n", true );
                }
            }

            // Sorting by table and then by board (C_Result.CompareTo) builds the per-table runs
            // that all index arithmetic relies on. It must run before NbrResults is taken and
            // before any reporting.
            ThisSection.Rounds[ThisSection.NextRound - 1].Results.Sort();
            NbrResults = ThisSection.Rounds[ThisSection.NextRound - 1].Results.Count();
            if ( NbrResults > 0 )
            {
                this.Alog.Log( $"Section {ThisSection.SectionLetter}, starting to report " +
                               $"Results for Round  {ThisSection.NextRound}\r\n", true );

                // Establish the number of boards in this round.
                if ( ThisSection.Rounds[ThisSection.NextRound - 1].IsQuintuple == false )
                {
                    BoardsInRound = ThisSection.BoardsPerSet;
                }
                else
                {
                    BoardsInRound = 5;
                }
                ResultsReported = 0;
                // The first board's contracts are written before the play wait begins.
                ReportContracts( 0 );
            }

            PlayTimer = new C_PlayTimer();
            PlayTimer.AutoReset = false;
            PlayTimer.Elapsed += new ElapsedEventHandler( OnPlayComplete );
            if ( ThisSection.Rounds[ThisSection.NextRound - 1].Results.Count > 0 )
            {
                PlayTimer.BoardIndx = 0; // Must be reset here for each new round.
                PlayTimer.Interval = BrinoVex.Properties.Settings.Default.PlayInterval;

                this.Alog.Log(
                    $"Section {ThisSection.SectionLetter}, Round {ThisSection.NextRound}, waiting for " +
                    $"{PlayTimer.Interval / 1000.0}s to simulate playing of hands\r\n" );
            }
            else // No results, just set a very short Timer so that the round completes almost immediately.
            {
                // -2 sends OnPlayComplete straight to the no-results message and RoundComplete,
                // about 100 ms later.
                PlayTimer.BoardIndx = -2;
                PlayTimer.Interval = 100; // millisecs
            }

            PlayTimer.Start();
        } // End ReportRound()

        /// <summary>
        /// A timer that carries the board offset whose results start when it fires.
        /// </summary>
        private class C_PlayTimer : System.Timers.Timer
        {
            public int BoardIndx;
        }

        /// <summary>
        /// A timer that carries the board offset and the list position of the last result reported
        /// for it.
        /// </summary>
        private class C_ResultIntervalTimer : System.Timers.Timer
        {
            public int BoardIndx;
            public int ResultIndx;
        }
    }
}
