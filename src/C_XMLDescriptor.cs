using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System;


namespace BrinoVex {
    /// <summary>
    /// Holds the lines of one results file plus a line position; every read method returns false to
    /// stop reporting and logs the reason in red first.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_XMLDescriptor {
        /* XML results file descriptor */

        /***** Constants *****/
        static string MatchXMLTag = @"<[^>]*>";
        /// <summary>
        /// Captures the text between two tags on one line, including the '&gt;' and '&lt;' around
        /// it. For "&lt;Tables&gt;5&lt;/Tables&gt;" the match is "&gt;5&lt;", and trimming '&lt;'
        /// and '&gt;' gives "5".
        /// </summary>
        static string MatchXMLText = @">[^<]*<";
        /// <summary>
        /// Matches from a '&gt;' to the end of the line when everything after it is 7-bit ASCII.
        /// </summary>
        static string MatchXMLText2 = @">[\x00-\x7F]*$";
        /// <summary>
        /// A double-quoted value with no escaping, so values are taken in the order they appear on
        /// the line and a value cannot contain a quote.
        /// </summary>
        static string MatchXMLValue = "\"[^\"]*\"";
        /// <summary>
        /// Requires whitespace before the name and at least one character inside the quotes, so an
        /// attribute written as Name="" is not matched at all.
        /// </summary>
        static string MatchXMLAttribute = @"\s+\w+\s*=""[^""]+""";  // an attribute or attribute-value pair

        /// <summary>
        /// Prefixes that identify the line type; they contain no regex metacharacters, so the Regex
        /// objects built from them match them literally.
        /// </summary>
        static string MatchEvent = "<Event Club=";
        static string MatchPair = "<Pair Nbr=";
        static string MatchPlayer = "<Player Nbr=";
        static string MatchBoard = "<Board Nbr=";
        static string MatchBoard_End = "</Board>";
        static string MatchResult = "<Result BoardNbr=";
        static string MatchWeightedScore = "<weightedScore Score=";
        static string MatchRound = "<round Nbr=";

        /// <summary>
        /// Compiled once and shared by every instance.
        /// </summary>
        static Regex MatchTag = new Regex(MatchXMLTag);
        static Regex MatchText = new Regex(MatchXMLText);   // after ">" should not occur "<"
        static Regex MatchText2 = new Regex(MatchXMLText2); // a final line without any specific tag, but could contain information
        static Regex MatchValues = new Regex(MatchXMLValue);
        static Regex MatchAttributes = new Regex(MatchXMLAttribute);
        static Regex MatchEventElement = new Regex(MatchEvent);
        static Regex MatchPairElement = new Regex(MatchPair);
        static Regex MatchPlayerElement = new Regex(MatchPlayer);
        static Regex MatchBoardElement = new Regex(MatchBoard);
        static Regex MatchBoard_EndElement = new Regex(MatchBoard_End);
        static Regex MatchResultElement = new Regex(MatchResult);
        static Regex MatchWeightedElement = new Regex(MatchWeightedScore);

        static Regex MatchRoundElement = new Regex(MatchRound);

        // fields
        public string XMLFileName;
        public List<string> XMLines;
        /// <summary>
        /// Starts at 0; ReadBridgewebsMovement begins its eight-line window here.
        /// </summary>
        public int XMLineIndex;

        /// <summary>
        /// Given the section at F_Main.SectIdx as it stands when the descriptor is built, before
        /// ReadEventElement may select another section.
        /// </summary>
        private C_ActionLogger Alog = new C_ActionLogger(F_Main.Sections[F_Main.SectIdx]);

        // Constructor
        public C_XMLDescriptor(List<string> xmllines) {
            // The list is kept as passed, not copied.
            XMLines = xmllines;
            XMLineIndex = 0;
        }

        // Find a player with name PlayerName
        // Interpret the name as a pure Quavovio number, otherwise search in the dead-wood in the database
        private C_Player FindPlayer(string PlayerName) {
            // Results are, in order of preference: a database player found by full name, Id, last
            // name or first name; a new player carrying only a numeric Id; or a new player built
            // from the name parts.
            C_Player thisPlayer = null;

            // Names longer than 18 characters keep only their first 18. A 20-character name loses
            // its last two.
            if (PlayerName.Length > 18) {
                PlayerName = PlayerName.Substring(0, 18);
            }

            // Quotes are trimmed from the ends only after the 18-character cut, so a quoted long
            // name can lose its closing quote to the cut and keep it.
            string[] NameParts = PlayerName.Trim('"').Split(' ');
            // Names of three or more words are folded into two parts, with all words but the last
            // as name1. For "Mary Ann Smith" this gives name1 "Mary Ann" and name2 "Smith".
            if (NameParts.Length > 2) {
                NameParts[0] = string.Join(" ", NameParts, 0, NameParts.Length - 1);
                NameParts[1] = NameParts[NameParts.Length - 1];
                Array.Resize(ref NameParts, 2);
            }

            // Split always yields at least one element, so an empty name reaches the one-part
            // branch as "".
            if (NameParts.Length == 2) {
                // search full name
                thisPlayer = C_PlayerDatabase.pDatabase.Find(p => p.name1 == NameParts[0] && p.name2 == NameParts[1]);
            } else if (NameParts.Length == 1) {
                // A single all-digit token is treated as a player Id. If no database entry has
                // that Id, a player with empty names is made, and its Id is the parsed integer
                // turned back into text, so leading zeros are dropped: "00123" becomes "123".
                if (int.TryParse(NameParts[0], out int PlayerId)) {
                    thisPlayer = C_PlayerDatabase.pDatabase.Find(p => p.Id == NameParts[0]);
                    if (thisPlayer == null) {
                        thisPlayer = new C_Player { name1 = string.Empty, name2 = string.Empty, Id = PlayerId.ToString() };
                    }
                } else {
                    // A single non-numeric word is tried as a last name first and then as a first
                    // name; the first database entry in list order wins.
                    thisPlayer = C_PlayerDatabase.pDatabase.Find(p => p.name2 == NameParts[0]);
                    if (thisPlayer == null) {
                        thisPlayer = C_PlayerDatabase.pDatabase.Find(p => p.name1 == NameParts[0]);
                    }
                }
            }

            // On a miss the player keeps the parsed parts, except for two specific lowercase full
            // names, which are given fixed Ids and emptied names instead.
            if (thisPlayer == null) {
                thisPlayer = new C_Player();
                thisPlayer.name1 = NameParts.Length > 0 ? NameParts[0] : string.Empty;
                thisPlayer.name2 = NameParts.Length > 1 ? NameParts[1] : string.Empty;

                if (PlayerName.ToLower() == "jane example") {
                    thisPlayer.Id = "103961";
                    thisPlayer.name1 = string.Empty;
                    thisPlayer.name2 = string.Empty;
                } else if (PlayerName.ToLower() == "non-ebu guest") {
                    thisPlayer.Id = "000001";
                    thisPlayer.name1 = string.Empty;
                    thisPlayer.name2 = string.Empty;
                }
            }

            return thisPlayer;
        }



        // Read the <Event>  element and all attribute-value-pairs within it
        public bool ReadEventElement() {
            // At this point, it is required that ReadEventElement only reads the attributes
            // The real handling of the contents of this element will be done after reading the <Movement> element
            string AttributeName;
            string AttributeValue;

            // Template whose "Pairs" and "Section A" parts are replaced as attributes are read, so
            // the logged line reflects what was found.
            string LogMessage = "ReadEventElement - Event Type Pairs, Section A, Player Id Ebu\r\n";

            // isolate all attribute-value-pairs 
            foreach (Match thisMatch in MatchAttributes.Matches(XMLines[2])) {
                // separate attribute name from attribute value
                AttributeName = Regex.Match(thisMatch.Value, @"\w+").Value;
                // The value is the first quoted run inside the attribute match, with its quotes
                // removed.
                AttributeValue = Regex.Match(thisMatch.Value, MatchXMLValue).Value.Trim('"');

                // Names not listed here are ignored.
                switch (AttributeName) {
                    // Any value containing "Individual" requires the database type to be
                    // Individual. If the value also contains "Quintuple", the type is raised to
                    // IndividualWithQuintuple. A value without "Individual" requires the type to
                    // already be Pairs. Any mismatch aborts.
                    case "Type":
                        // Interpret value for official EBU event types. The standard teams interpretation will always be overruled by individual event
                        if (AttributeValue.Contains("Individual")) {
                            if (F_Main.EventType != F_Main.MovementClass.Individual) {
                                Alog.Log("Conflicting 'Event Type': in Access Database - " + F_Main.EventType + "; in Results file - " + F_Main.MovementClass.Individual + "\r\n", true, Color.Red);
                                Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                                return false;
                            } else if (AttributeValue.Contains("Quintuple")) {
                                F_Main.EventType = F_Main.MovementClass.IndividualWithQuintuple;
                                LogMessage = LogMessage.Replace("Pairs", "Individual with Quintuple");
                            } else {
                                F_Main.EventType = F_Main.MovementClass.Individual;
                                LogMessage = LogMessage.Replace("Pairs", "Individual");
                            }
                        } else if (F_Main.EventType != F_Main.MovementClass.Pairs) {
                            Alog.Log("Conflicting 'Event Type': in Access Database - " + F_Main.EventType + "; in Results file - " + F_Main.MovementClass.Pairs + "\r\n", true, Color.Red);
                            Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                            return false;
                        }
                        break;
                    // Linear search for the section whose SectionId equals the value; running off
                    // the end leaves SectIdx equal to Count, which means not found.
                    case "SectionId":
                        int SectIdx = 0;
                        for (SectIdx = 0; SectIdx < F_Main.Sections.Count; SectIdx++) {
                            if (F_Main.Sections[SectIdx].SectionId == AttributeValue) {
                                break;
                            }
                        }
                        if (SectIdx == F_Main.Sections.Count) {
                            Alog.Log("Section " + AttributeValue + ", Invalid Section, section not present in SECTION table\r\n", true, Color.Red);
                            Alog.Log("Aborting Quavovio Simulator\r\n", true, Color.Red);
                            return false;
                        }
                        // Changes the section that every later read method works on.
                        F_Main.SectIdx = SectIdx;

                        // Brings the tab page named after the section id to the front on the main
                        // form.
                        var f = Application.OpenForms["F_Main"] as F_Main;

                        f.TabControl.SelectTab("Tp_Section" + AttributeValue);
                        // Only the first match replaces "Section A", so if both SectionId and
                        // SectionLetter are present, the second replace changes the text only when
                        // the letter is A.
                        LogMessage = LogMessage.Replace("Section A", "Section " + F_Main.Sections[SectIdx].SectionLetter);
                        break;
                    // Same lookup as SectionId but matched on the letter; the tab is still
                    // selected by the section's id.
                    case "SectionLetter":
                        SectIdx = 0;
                        for (SectIdx = 0; SectIdx < F_Main.Sections.Count; SectIdx++) {
                            if (F_Main.Sections[SectIdx].SectionLetter == AttributeValue) {
                                break;
                            }
                        }
                        if (SectIdx == F_Main.Sections.Count) {
                            Alog.Log("Section " + AttributeValue + ", Invalid Section, section not present in SECTION table\r\n", true, Color.Red);
                            Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                            return false;
                        }
                        F_Main.SectIdx = SectIdx;

                        f = Application.OpenForms["F_Main"] as F_Main;
                        f.TabControl.SelectTab("Tp_Section" + F_Main.Sections[SectIdx].SectionId);
                        LogMessage = LogMessage.Replace("Section A", "Section " + F_Main.Sections[SectIdx].SectionLetter);
                        break;
                    case "PlayerId":
                        // not useful
                        break;
                }
            }

            Alog.Log(LogMessage);

            return true;
        }



        // Read the Pair elements as official <Movement> element from Bridgewebs 
        public bool ReadBridgewebsMovement() {
            // Each line in the window must hold exactly one tag-text-tag run, or the method
            // returns false without logging.
            MatchCollection AttributeValues;
            int RdNumber;
            int NoTables;
            // Reference to the shared section object, so the assignments below change F_Main's
            // data directly.
            var ThisSection = F_Main.Sections[F_Main.SectIdx];

            Alog.Log("ReadMovement - Reading the <Movement> elements\r\n");
            // Loops over eight lines from XMLineIndex, but the switch uses absolute line numbers 4
            // to 11. The cases therefore fire only for the window lines whose absolute index falls
            // in that range.
            for (int i = XMLineIndex; i <= XMLineIndex + 7; i++) {
                AttributeValues = MatchText.Matches(XMLines[i]);
                if (AttributeValues.Count != 1) {
                    return false;
                }
                switch (i) {
                    case 4:   // Movement name
                        ThisSection.MovementName = AttributeValues[0].Value.Trim(new char[] { '<', '>' });
                        ThisSection.MovementName = XMLDecode(ThisSection.MovementName);
                        break;
                    case 5:       // Number of Tables in this Section
                        // The element text gives the table count, but a Nbr attribute on the same
                        // line, when present, overrides it. For <Tables Nbr="4">3</Tables> the
                        // value used is 4.
                        int.TryParse(AttributeValues[0].Value.Trim(new char[] { '<', '>' }), out NoTables);
                        AttributeValues = MatchAttributes.Matches(XMLines[5]);
                        foreach (Match thisAttribute in AttributeValues) {
                            // separate attribute name from attribute value
                            string AttributeName = Regex.Match(thisAttribute.Value, @"\w+").Value;
                            string AttributeValue = Regex.Match(thisAttribute.Value, MatchXMLValue).Value.Trim('"');

                            if (AttributeName == "Nbr") {
                                NoTables = int.Parse(AttributeValue);
                            }
                        }
                        if (ThisSection.NbrTables != NoTables) {
                            Alog.Log("Conflicting 'Number of Tables': in Access Database - " + ThisSection.NbrTables + "; in Results file - " + NoTables + "\r\n", true, Color.Red);
                            Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                            return false;
                        }
                        break;
                    // A different round count is only logged when the database has more rounds
                    // than the file; fewer rounds in the database aborts.
                    case 6:   // Number of Rounds in this Section
                        RdNumber = int.Parse(AttributeValues[0].Value.Trim(new char[] { '<', '>' }));
                        if (ThisSection.NbrRounds != RdNumber) {
                            Alog.Log("Conflicting 'Number of Rounds': in Access Database - " + ThisSection.NbrRounds + "; in Results file - " + RdNumber + "\r\n", true, Color.Red);
                            // If less sets are defined in the Access database than are played, the program will generate unknown sets when playing with the number of boards.
                            if (ThisSection.NbrRounds < RdNumber) {
                                Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                                return false;
                            }
                        }
                        break;
                    case 7:   // Rounds played in this Section
                        ThisSection.RoundsPlayed = int.Parse(AttributeValues[0].Value.Trim(new char[] { '<', '>' }));
                        break;
                    case 8:   // Number of Winners per Section
                        int NoWinners = int.Parse(AttributeValues[0].Value.Trim(new char[] { '<', '>' }));
                        if (ThisSection.NbrWinners != NoWinners) {
                            Alog.Log("Conflicting 'Number of Winners': in Access Database - " + ThisSection.NbrWinners + "; in Results file - " + NoWinners + "\r\n", true, Color.Red);
                            Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                            return false;
                        }
                        break;
                    case 9:   // Number of Boards per Round
                        int BoardsPerSet = int.Parse(AttributeValues[0].Value.Trim(new char[] { '<', '>' }));
                        if (ThisSection.BoardsPerSet != BoardsPerSet) {
                            Alog.Log("Conflicting 'Number of Boards per Set': in Access Database - " + ThisSection.BoardsPerSet + "; in Results file - " + BoardsPerSet + "\r\n", true, Color.Red);
                            Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                            return false;
                        }
                        break;
                    // When the database has no missing pair, the line is not examined further.
                    // Otherwise it must hold three quoted values: table, pair number and
                    // orientation.
                    case 10:  // Missing Pair
                        if (ThisSection.MissingPair == 0) {
                            ThisSection.IsMissingPair = false;
                            ThisSection.MissingPairTable = 0;
                            break;
                        }
                        AttributeValues = MatchValues.Matches(XMLines[10]);
                        if (AttributeValues.Count == 0) {
                            Alog.Log("Conflicting 'Missing Pair': in Access Database - " + ThisSection.MissingPair + "; but absent in Results file\r\n", true, Color.Red);
                            Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                            return false;
                        }
                        ThisSection.IsMissingPair = true;

                        // File numbers start from the file's own numbering and are shifted by the
                        // section's deltas; with LowestTableDelta 10, table "3" becomes 13.
                        int MissingTable = int.Parse(AttributeValues[0].Value.Trim('"')) + ThisSection.LowestTableDelta;
                        string MissingPairWide = AttributeValues[2].Value.Trim('"');
                        int MissingTeam;
                        // The pair number uses the NS delta for one-winner movements or an NS
                        // pair, and the EW delta otherwise. With two winners, "5" and "EW", the EW
                        // delta is added to 5.
                        if (ThisSection.NbrWinners == 1 ||
                            (ThisSection.NbrWinners == 2 && MissingPairWide == "NS")) {
                            MissingTeam = int.Parse(AttributeValues[1].Value.Trim('"')) + ThisSection.LowestTeamDelta;
                        } else {  // EW pair
                            MissingTeam = int.Parse(AttributeValues[1].Value.Trim('"')) + ThisSection.LowestEWTeamDelta;
                        }
                        if (MissingTable != ThisSection.MissingPairTable) {
                            Alog.Log("Conflicting 'Missing Pair Table': in Access Database - " + ThisSection.MissingPairTable + "; in Results file - " + MissingTable + "\r\n", true, Color.Red);
                            Alog.Log("Missing Pair info from Results file will be used\r\n", true, Color.Red);
                        }
                        if (MissingTeam != ThisSection.MissingPair) {
                            Alog.Log("Conflicting 'Missing Pair Number': in Access Database - " + ThisSection.MissingPair + "; in Results file - " + MissingTeam + "\r\n", true, Color.Red);
                            Alog.Log("Missing Pair info from Results file will be used\r\n", true, Color.Red);
                        }
                        if (MissingPairWide != ThisSection.MissingPairOrientation) {
                            Alog.Log("Conflicting 'Missing Pair orientation': in Access Database - " + ThisSection.MissingPairOrientation + "; in Results file - " + MissingPairWide + "\r\n", true, Color.Red);
                            Alog.Log("Missing Pair info from Results file will be used\r\n", true, Color.Red);
                        }
                        // Mismatches are only logged; the values from the file replace the
                        // database values.
                        ThisSection.MissingPair = MissingTeam;
                        ThisSection.MissingPairTable = MissingTable;
                        ThisSection.MissingPairOrientation = MissingPairWide;
                        break;
                    case 11:      // List of Arrow Switch rounds
                        // A comma-separated list such as "3, 7" adds rounds 3 and 7, and an empty
                        // text adds nothing. The list is appended to ArrowSwitchedRounds without
                        // clearing it first.
                        string ArrowSwitchList = AttributeValues[0].Value.Trim(new char[] { '<', '>' });
                        if (ArrowSwitchList != string.Empty) {
                            string[] RoundNumberStr = ArrowSwitchList.Split(',');
                            for (int j = 0; j < RoundNumberStr.Length; j++) {
                                ThisSection.ArrowSwitchedRounds.Add(int.Parse(RoundNumberStr[j].Trim()));
                            }
                        }
                        break;
                }
            }

            return true;
        }


        // Read the Pair elements as official <Pair> element from Bridgewebs 
        public bool ReadBridgewebsPairs() {
            var ThisSection = F_Main.Sections[F_Main.SectIdx];
            MatchCollection AttributeValues;
            C_Player Player1 = null;
            C_Player Player2 = null;
            int TeamTmp;
            int idx;

            Alog.Log("ReadPairs - Reading the <Pair> elements\r\n");
            // Starts at the first line beginning with three tabs and "<Pair" and stops at the
            // first line that is not a Pair line, so Pair lines must be contiguous.
            for (idx = XMLines.FindIndex(element => element.StartsWith("\t\t\t<Pair")); MatchPairElement.Matches(XMLines[idx]).Count == 1; idx++) {
                // Quoted values in order: Nbr, an optional position, then two player names. With
                // four values the names sit at 2 and 3; otherwise at 1 and 2.
                AttributeValues = MatchValues.Matches(XMLines[idx]);

                // Store player numbers attribute and position from node
                int Player1Offset = AttributeValues.Count == 4 ? 2 : 1;
                Player1 = FindPlayer(AttributeValues[Player1Offset].Value.Trim('"'));
                // The team number is the file's pair number plus LowestTeamDelta, and both players
                // of the pair get the same number.
                TeamTmp = int.Parse(AttributeValues[0].Value.Trim('"')) + ThisSection.LowestTeamDelta;
                Player1.TeamNbr = TeamTmp.ToString();
                Player1.IsFirstPlayer = true;
                // With two winners the file's position value ("NS" or "EW" is expected) is kept
                // for the Mitchell search below; otherwise it starts as "Undefined".
                Player1.Rnd1Position = ThisSection.NbrWinners == 2 ? AttributeValues[1].Value.Trim('"') : "Undefined";



                Player2 = FindPlayer(AttributeValues[Player1Offset + 1].Value.Trim('"'));
                TeamTmp = int.Parse(AttributeValues[0].Value.Trim('"')) + ThisSection.LowestTeamDelta;
                Player2.TeamNbr = TeamTmp.ToString();
                Player2.IsFirstPlayer = false;
                Player2.Rnd1Position = ThisSection.NbrWinners == 2 ? AttributeValues[1].Value.Trim('"') : "Undefined";

                ThisSection.Players.Add(Player1);
                ThisSection.Players.Add(Player2);
            }


            // TeamMate has given pair players an Rnd1 table number and orientation. 
            // It was seen that in some versions this gave sometimes correct and sometimes incorrect values. 
            // Therefore, this starting position is now better to be calculated from the table definitions in the Movement section
            // All information is present in the RoundConfig variable.
            if (ThisSection.NbrWinners == 1) {
                foreach (C_Player p in ThisSection.Players) {
                    TeamTmp = int.Parse(p.TeamNbr);
                    // We will have to go through all tables, to find out if the player is NS or EW
                    foreach (C_RoundConfig rc in ThisSection.RoundConfigs) {
                        if (rc.NTeamNbr == TeamTmp) {
                            p.Rnd1TableNbr = rc.TableNbr;
                            p.Rnd1Position = p.IsFirstPlayer ? "N" : "S";
                        } else if (rc.ETeamNbr == TeamTmp) {
                            p.Rnd1TableNbr = rc.TableNbr;
                            p.Rnd1Position = p.IsFirstPlayer ? "E" : "W";
                        }
                        // Leaves the config loop as soon as a seat is set; a team found in no
                        // config keeps "Undefined" and no table.
                        if (p.Rnd1Position != "Undefined") {
                            break;
                        }
                    }
                }
            } else {     // Mitchell
                // Two winners: the NS/EW value from the file limits matching to the North slot for
                // NS pairs and to the East slot for EW pairs. Setting the seat replaces "NS" or
                // "EW", which ends the search.
                foreach (C_Player p in ThisSection.Players) {
                    TeamTmp = int.Parse(p.TeamNbr);
                    // We will have to go through all tables, to find out if the player is NS or EW
                    foreach (C_RoundConfig rc in ThisSection.RoundConfigs) {
                        if (rc.NTeamNbr == TeamTmp && p.Rnd1Position == "NS") {
                            p.Rnd1TableNbr = rc.TableNbr;
                            p.Rnd1Position = p.IsFirstPlayer ? "N" : "S";
                        } else if (rc.ETeamNbr == TeamTmp && p.Rnd1Position == "EW") {
                            p.Rnd1TableNbr = rc.TableNbr;
                            p.Rnd1Position = p.IsFirstPlayer ? "E" : "W";
                        }
                        if (p.Rnd1Position != "NS" && p.Rnd1Position != "EW") {
                            break;
                        }
                    }
                }
            }

            return true;
        }


        // Read the Player elements as official <Player> element from Bridgewebs 
        public bool ReadBridgewebsPlayers() {
            // Individual events: each Player line gives a player number and a name, and the number
            // is stored as TeamNbr without any delta.
            var ThisSection = F_Main.Sections[F_Main.SectIdx];
            MatchCollection AttributeValues;
            C_Player ThisPlayer = null;
            int idx;

            Alog.Log("ReadBridgewebsPlayers - Reading the <Player> elements\r\n");

            // find index to first '<Player' line
            idx = XMLines.FindIndex(element => element.StartsWith("\t\t\t<Player"));
            while (MatchPlayerElement.Matches(XMLines[idx]).Count == 1) {
                AttributeValues = MatchValues.Matches(XMLines[idx]);
                // Store player attribute from node
                if (AttributeValues.Count == 2) {
                    ThisPlayer = FindPlayer(AttributeValues[1].Value.Trim('"'));
                    ThisPlayer.TeamNbr = AttributeValues[0].Value.Trim('"');
                    ThisPlayer.Rnd1Position = "Undefined";
                    ThisSection.Players.Add(ThisPlayer);
                }
                idx++;
            }

            // determine initial position
            List<C_RoundConfig> rcs = ThisSection.RoundConfigs.FindAll(x => x.RoundNbr == 1);
            foreach (C_Player p in ThisSection.Players) {
                int teamNbr = int.Parse(p.TeamNbr);
                foreach (C_RoundConfig rc in rcs) {
                    if (rc.NTeamNbr == teamNbr) {
                        p.Rnd1Position = "N";
                        p.Rnd1TableNbr = rc.TableNbr;
                        break;
                    } else if (rc.STeamNbr == teamNbr) {
                        p.Rnd1Position = "S";
                        p.Rnd1TableNbr = rc.TableNbr;
                        break;
                    } else if (rc.ETeamNbr == teamNbr) {
                        p.Rnd1Position = "E";
                        p.Rnd1TableNbr = rc.TableNbr;
                        break;
                    } else if (rc.WTeamNbr == teamNbr) {
                        p.Rnd1Position = "W";
                        p.Rnd1TableNbr = rc.TableNbr;
                        break;

                    }
                }
            }



            return true;
        }



        // Read the Results elements as official <Results> element from Bridgewebs 
        public bool ReadBridgewebsResults() {
            C_Result NewResult;
            var ThisSection = F_Main.Sections[F_Main.SectIdx];
            MatchCollection AttributeValues;
            int TableIdx;
            int RoundIdx;

            Alog.Log("ReadResults - Reading the <Result> elements\r\n");
            // Creates one round per database round, numbered from 1. Only the last round is
            // flagged as quintuple, and only for IndividualWithQuintuple events.
            for (int i = 0; i < ThisSection.NbrRounds; i++) {
                ThisSection.Rounds.Add(new C_Round());
                ThisSection.Rounds[i].RoundNbr = i + 1;
                ThisSection.Rounds[i].Results = new List<C_Result>();
                if (ThisSection.Rounds[i].RoundNbr == ThisSection.NbrRounds && F_Main.EventType == F_Main.MovementClass.IndividualWithQuintuple) {
                    ThisSection.Rounds[i].IsQuintuple = true;
                }
            }

            // find index to first '<Result' or '<Board'(Start of Individual) line
            int idx = XMLines.FindIndex(element => element.StartsWith("\t\t\t\t<Result"));
            // Board start and end lines keep the loop going, so the individual format's Board
            // wrappers do not end it. Their quoted-value count differs from a result's, so the
            // validator returns null for them and they are skipped.
            while (MatchResultElement.Matches(XMLines[idx]).Count == 1
                || MatchBoardElement.Matches(XMLines[idx]).Count == 1
                || MatchBoard_EndElement.Matches(XMLines[idx]).Count == 1) {
                AttributeValues = MatchValues.Matches(XMLines[idx]);

                // Any event type other than Pairs uses the twelve-value individual layout.
                if (F_Main.EventType == F_Main.MovementClass.Pairs)
                    NewResult = ValidatePairsResult(AttributeValues);
                else
                    NewResult = ValidateIndividualResult(AttributeValues);

                if (NewResult != null) {
                    // The lookup adds LowestTableDelta to the file's table number; the stored
                    // number is changed only after this, so the error message shows the file's own
                    // number.
                    TableIdx = ThisSection.Tables.FindIndex(t => t.TableNbr == NewResult.TableNbr + ThisSection.LowestTableDelta);
                    if (TableIdx < 0) {
                        Alog.Log("Section " + ThisSection.SectionLetter + ", Result for unknown table " + NewResult.TableNbr + " in Round " + NewResult.RoundNbr + "\r\n", true, Color.Red);
                        Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                        return false;
                    }
                    NewResult.TableNbr += ThisSection.LowestTableDelta;  //bridgewebs typically just numbers its own tables from 1
                    // The same result object is added to both the table's list and the round's
                    // list. The table is checked and the result stored there before the round
                    // check.
                    ThisSection.Tables[TableIdx].Results.Add(NewResult);

                    RoundIdx = ThisSection.Rounds.FindIndex(r => r.RoundNbr == NewResult.RoundNbr);
                    if (RoundIdx < 0) {
                        Alog.Log("Section " + ThisSection.SectionLetter + ", Result for unknown round " + NewResult.RoundNbr + "\r\n", true, Color.Red);
                        Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                        return false;
                    }
                    ThisSection.Rounds[RoundIdx].Results.Add(NewResult);
                }
                idx++;
            }
            return true;
        }



        // Check if the file exists and is a valid XML file
        public bool Validate() {
            MatchCollection AttributeValues = MatchEventElement.Matches(XMLines[2]);
            if (XMLines[0] == "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                && XMLines[1] == "<!DOCTYPE Event SYSTEM \"http://www.ebu.co.uk/usebio/usebio_v1_3.dtd\">"
                && AttributeValues.Count == 1) {
                return true;
            }

            return false;
        }



        // Validate and check format attributes 12 - official Bridgewebs format, unofficial adapted format
        private C_Result ValidateIndividualResult(MatchCollection AttributeValues) {
            // Tell the caller that the result has too few attributes to make a valid result
            if (AttributeValues.Count != 12) {   // Bridgewebs standard
                return null;
            }

            // Quoted values in file order; value 6 is not read. Every numeric value is parsed with
            // int.Parse.
            C_Result thisResult = new C_Result {
                BoardNbr = int.Parse(AttributeValues[0].Value.Trim('"')),            // EBU result position  1 - Board Number
                NPlayer = int.Parse(AttributeValues[1].Value.Trim('"')),             // EBU result position  2 - North player
                EPlayer = int.Parse(AttributeValues[2].Value.Trim('"')),             // EBU result position  3 - East  player
                SPlayer = int.Parse(AttributeValues[3].Value.Trim('"')),             // EBU result position  4 - South player
                WPlayer = int.Parse(AttributeValues[4].Value.Trim('"')),             // EBU result position  5 - West  player
                Contract = AttributeValues[5].Value.Trim('"'),                       // EBU result position  6 - Contract
                By = AttributeValues[7].Value.Trim('"'),                             // EBU result position  8 - By
                Lead = AttributeValues[8].Value.Trim('"'),                           // EBU result position  9 - Lead
                TricksMade = AttributeValues[9].Value.Trim('"'),                     // EBU result position 10 - Result
                RoundNbr = int.Parse(AttributeValues[10].Value.Trim('"')),           // Bridgewebs specific, used to determine the round
                TableNbr = int.Parse(AttributeValues[11].Value.Trim('"'))            // Bridgewebs specific, used to determine the table                             
            };


            // Keep only significant values
            if (thisResult.Lead != string.Empty) {
                string SuitOrNumber = Regex.Match(thisResult.Lead, @"(\d+|A|K|Q|J)").Value;
                string ContractSuit = Regex.Match(thisResult.Lead, @"(C|D|H|S)").Value;
                thisResult.Lead = SuitOrNumber + ContractSuit;
            }

            // Direction is the declaring side's player number: East for declarer E or W, North
            // otherwise, including when By is empty.
            thisResult.Direction = thisResult.NPlayer;
            if (thisResult.By == "E" || thisResult.By == "W")
                thisResult.Direction = thisResult.EPlayer;

            return thisResult;
        }

        // Validate and check format attributes 10 - official Bridgewebs format, unofficial adapted format
        private C_Result ValidatePairsResult(MatchCollection AttributeValues) {
            // Tell the caller that the result has too few attributes to make a valid result
            if (AttributeValues.Count != 10) {  // Bridgewebs standard
                return null;
            }

            // Quoted values in file order; value 4 is not read.
            C_Result thisResult = new C_Result {
                BoardNbr = int.Parse(AttributeValues[0].Value.Trim('"')),            // EBU result position  1 - Board Number
                NSPair = int.Parse(AttributeValues[1].Value.Trim('"')),              // EBU result position  2 - Number of NS team
                EWPair = int.Parse(AttributeValues[2].Value.Trim('"')),              // EBU result position  3 - Number of EW team
                Contract = AttributeValues[3].Value.Trim('"'),                       // EBU result position  4 - Contract
                By = AttributeValues[5].Value.Trim('"'),                             // EBU result position  6 - By
                Lead = AttributeValues[6].Value.Trim('"'),                           // EBU result position  7 - Lead
                TricksMade = AttributeValues[7].Value.Trim('"'),                     // EBU result position  8 - Result
                RoundNbr = int.Parse(AttributeValues[8].Value.Trim('"')),            // Bridgewebs specific, used to determine the round
                TableNbr = int.Parse(AttributeValues[9].Value.Trim('"'))             // Bridgewebs specific, used to determine the table
            };

            // Not Played has been a distortion used by BridgeWebs for many years.
            if (thisResult.Contract.ToLower() != "not played") {
                // Keep only significant values
                if (thisResult.Lead != string.Empty) {
                    string SuitOrNumber = Regex.Match(thisResult.Lead, @"(\d+|A|K|Q|J)").Value;
                    string ContractSuit = Regex.Match(thisResult.Lead, @"(C|D|H|S)").Value;
                    thisResult.Lead = SuitOrNumber + ContractSuit;
                }

                // Direction is the declaring pair: the EW pair for E or W, otherwise the NS pair.
                thisResult.Direction = thisResult.By == "E" || thisResult.By == "W" ? thisResult.EWPair : thisResult.NSPair;
            } else {
                thisResult.Contract = string.Empty;
                thisResult.Remarks = "Not played";

            }

            return thisResult;
        }



        /// <summary>
        /// Turns the five XML character entities back into text; null and empty both give an empty
        /// string.
        /// </summary>
        private string XMLDecode(string XMLText) {
            if (string.IsNullOrEmpty(XMLText)) {
                return string.Empty;
            }

            // '&amp;' is decoded last so that the text it gives is not decoded again.
            return XMLText.Replace("&lt;", "<")
                       .Replace("&gt;", ">")
                       .Replace("&quot;", "\"")
                       .Replace("&apos;", "'")
                       .Replace("&amp;", "&");
        }

        /// <summary>
        /// Replaces '&amp;' first so the ampersands inside the entities added afterwards are not
        /// escaped again; "a&lt;b" becomes "a&amp;lt;b".
        /// </summary>
        private string XMLEncode(string PlainText) {
            if (string.IsNullOrEmpty(PlainText)) {
                return string.Empty;
            }

            return PlainText.Replace("&", "&amp;")
                       .Replace("<", "&lt;")
                       .Replace(">", "&gt;")
                       .Replace("\"", "&quot;")
                       .Replace("'", "&apos;");
        }
    }
}
