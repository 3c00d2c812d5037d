// Replacement of the remote M (RPMS) server: a stand-in, not the real server. Written from this
// program's callers only. This file: insurance helpers (insurer and policy holder lookups, the
// private insurance form, policy members), the validations and triggers that the window data
// names (eligibility periods, quantum, field checks, fills from tables and policy holders), and
// the text reports, face sheet and error checks computed from the store.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace ServerStandIn
{
    public sealed partial class MServer
    {
        // ---------------------------------------------------------------- insurance helpers

        /// <summary>LOOKUP INSURANCE^text: insurers whose name contains the text.</summary>
        private DataTable LookupInsurance(ServerContext context, string[] p)
        {
            string text = Piece(p, 1).ToUpperInvariant();
            DataTable table = NewTable("IEN", typeof(int), "NAME", typeof(string), "STATE", typeof(string), "ZIP", typeof(string),
                "STREET", typeof(string), "CITY", typeof(string), "HIDE_WINDOW", typeof(string), "TYPE_OF_INSURER", typeof(string));
            foreach (TableRow insurer in data.TableRows("9999999.18"))
            {
                if (text.Length == 0 || insurer.Name.ToUpperInvariant().Contains(text))
                {
                    table.Rows.Add(insurer.Ien, insurer.Name, insurer.Get("STATE"), insurer.Get("ZIP"), insurer.Get("STREET"),
                        insurer.Get("CITY"), insurer.Get("HIDE_WINDOW"), insurer.Get("TYPE_OF_INSURER"));
                }
            }
            return table;
        }

        /// <summary>
        /// BUILD PRIVATE INS^DFN^PIIEN^ (edit the entry) or ^DFN^^insurerIEN (add): one row of the
        /// Insurance Edit window with NOTREG (Y = the policy holder is not a registered patient).
        /// </summary>
        private DataTable BuildPrivateInsurance(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            int entry = ToInt(Piece(p, 2));
            WindowDef window = RequireWindow("Insurance Edit");
            List<FieldDef> fields = data.FieldsWithIncludes(window);
            DataTable table = ShapeFor(fields, window.Key, "AGGPLIEN");
            if (entry > 0)
            {
                if (!store.RecordExists(entry, "Private Insurance") || store.RecordDfn(entry) != dfn)
                {
                    throw new ServerException("The private insurance entry " + entry + " does not exist for this patient.");
                }
                AddRecordRow(table, window, fields, entry, false);
                return table;
            }
            int insurer = ToInt(Piece(p, 3));
            if (data.FindTableRow("9999999.18", insurer) == null)
            {
                throw new ServerException("The insurer " + Piece(p, 3) + " does not exist.");
            }
            Dictionary<string, string> overrides = new Dictionary<string, string>();
            overrides["AGGPIINS"] = insurer.ToString();
            overrides["NOTREG"] = "N";
            AddRenderedRow(table, fields, dfn, -1, false, overrides, null);
            return table;
        }

        /// <summary>GET POLICY MEMBERS^insurer^PLIEN: the patients on the policy.</summary>
        private DataTable GetPolicyMembers(ServerContext context, string[] p)
        {
            return MultipleRows(RequireWindow("Policy Members"), Piece(p, 2), "");
        }

        /// <summary>POLICY HOLDER LOOKUP^text^insurerIEN: policies by holder name or policy number.</summary>
        private DataTable PolicyHolderLookup(ServerContext context, string[] p)
        {
            string text = Piece(p, 1).ToUpperInvariant();
            int insurer = ToInt(Piece(p, 2));
            DataTable table = NewTable("AGGPLIEN", typeof(int), "AGGPIHLD", typeof(string), "AGGPTIINS", typeof(string),
                "INSURANCE_COMPANY", typeof(string), "AGGPINUM", typeof(string));
            foreach (int policy in store.Records("Policy", 0, 0))
            {
                int policyInsurer = ToInt(store.GetRecordField(policy, "AGGPIINS"));
                if (insurer > 0 && policyInsurer != insurer)
                {
                    continue;
                }
                string holder = store.GetRecordField(policy, "AGGPIHLN");
                string number = store.GetRecordField(policy, "AGGPINUM");
                if (text.Length > 0 && !holder.ToUpperInvariant().StartsWith(text) && !number.ToUpperInvariant().Contains(text))
                {
                    continue;
                }
                string insurerName = TableText("9999999.18", policyInsurer.ToString());
                table.Rows.Add(policy, holder, policyInsurer + FS.ToString() + insurerName, insurerName, number);
            }
            return table;
        }

        // ---------------------------------------------------------------- validations

        /// <summary>An MIE value "CODE=a&lt;GS&gt;b&lt;FS&gt;CODE2=c&lt;GS&gt;d" (or SUB between columns) by code.</summary>
        internal static Dictionary<string, string[]> ParseMie(string text)
        {
            Dictionary<string, string[]> columns = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in (text ?? "").Split(FS, SUB))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                {
                    string values = part.Substring(eq + 1);
                    columns[part.Substring(0, eq).Trim()] = values.Length == 0 ? new string[0] : values.Split(GS);
                }
            }
            return columns;
        }

        private static string Cell(Dictionary<string, string[]> columns, string code, int row)
        {
            string[] values;
            return columns.TryGetValue(code, out values) && row < values.Length ? values[row].Trim() : "";
        }

        private static int RowCount(Dictionary<string, string[]> columns)
        {
            int count = 0;
            foreach (string[] values in columns.Values)
            {
                count = Math.Max(count, values.Length);
            }
            return count;
        }

        private static DataTable ValidationResult(string problem)
        {
            return problem == null ? Result(1, "") : Result(0, problem);
        }

        /// <summary>
        /// A period (start, end) checked for order and against the other periods of an MIE value;
        /// coverageCode set: only periods of the same coverage count.
        /// </summary>
        private static string PeriodProblem(string startText, string endText, string coverage, string mie,
            string startCode, string endCode, string coverageCode)
        {
            DateTime start;
            DateTime end;
            if (!TryParseDate(startText, out start))
            {
                return "The start date is required.";
            }
            bool hasEnd = TryParseDate(endText, out end);
            if (hasEnd && end < start)
            {
                return "The end date is before the start date.";
            }
            Dictionary<string, string[]> others = ParseMie(mie);
            for (int i = 0; i < RowCount(others); i++)
            {
                if (coverageCode != null && !Cell(others, coverageCode, i).Equals(coverage ?? "", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                DateTime otherStart;
                DateTime otherEnd;
                if (!TryParseDate(Cell(others, startCode, i), out otherStart))
                {
                    continue;
                }
                bool otherHasEnd = TryParseDate(Cell(others, endCode, i), out otherEnd);
                if (Overlaps(start, hasEnd ? end : DateTime.MaxValue, otherStart, otherHasEnd ? otherEnd : DateTime.MaxValue))
                {
                    return "The period overlaps the eligibility period starting " + otherStart.ToString("MMM dd, yyyy", Invariant)
                        + (otherHasEnd ? " and ending " + otherEnd.ToString("MMM dd, yyyy", Invariant) : " (open ended)") + ".";
                }
            }
            return null;
        }

        /// <summary>VALIDATE MCD ELIG^start^end^coverage^other periods (MDELIG MIE value).</summary>
        private DataTable ValidateMedicaidEligibility(ServerContext context, string[] p)
        {
            return ValidationResult(PeriodProblem(Piece(p, 1), Piece(p, 2), Piece(p, 3), Rest(p, 4), "AGGMDESD", "AGGMDEED", null));
        }

        /// <summary>VALIDATE MCR ELIG^start^coverage^other periods: no other period of that coverage may start then or cover it.</summary>
        private DataTable ValidateMedicareEligibility(ServerContext context, string[] p)
        {
            return ValidationResult(PeriodProblem(Piece(p, 1), "", Piece(p, 2), Rest(p, 3), "AGGMCESD", "AGGMCEED", "AGGMCCOV"));
        }

        /// <summary>A blood or tribal quantum as a fraction: FULL, n/d, decimal, NONE; null = unknown; NaN = invalid.</summary>
        internal static double? ParseQuantum(string text)
        {
            string q = (text ?? "").Trim().ToUpperInvariant();
            if (q.Length == 0 || q == "UNKNOWN" || q == "UNK" || q == "UNSPECIFIED" || q == "U")
            {
                return null;
            }
            if (q == "F" || q == "FULL")
            {
                return 1.0;
            }
            if (q == "NONE" || q == "N")
            {
                return 0.0;
            }
            int slash = q.IndexOf('/');
            double value;
            if (slash > 0)
            {
                double numerator;
                double denominator;
                if (double.TryParse(q.Substring(0, slash), NumberStyles.Float, Invariant, out numerator)
                    && double.TryParse(q.Substring(slash + 1), NumberStyles.Float, Invariant, out denominator) && denominator > 0)
                {
                    value = numerator / denominator;
                    return value >= 0 && value <= 1 ? (double?)value : double.NaN;
                }
                return double.NaN;
            }
            if (double.TryParse(q, NumberStyles.Float, Invariant, out value) && value >= 0 && value <= 1)
            {
                return value;
            }
            return double.NaN;
        }

        /// <summary>The other tribes (tribe IEN, quantum) of a patient in the store.</summary>
        private List<string[]> OtherTribesOf(int dfn)
        {
            List<string[]> list = new List<string[]>();
            foreach (int ien in store.Records("Other Tribe", dfn, 0))
            {
                list.Add(new string[] { store.GetRecordField(ien, "AGGOTTRI"), store.GetRecordField(ien, "AGGOTTRQ") });
            }
            return list;
        }

        /// <summary>
        /// Quantum rules: valid quanta; the tribal quantum and the sum with the other tribes' quanta
        /// within the Indian blood quantum; other tribes differ from the tribe of membership and each other.
        /// </summary>
        private string QuantumProblem(string tribe, string tribeQuantum, string bloodQuantum, List<string[]> others)
        {
            double? blood = ParseQuantum(bloodQuantum);
            if (blood.HasValue && double.IsNaN(blood.Value))
            {
                return "The Indian blood quantum '" + bloodQuantum + "' is not valid (FULL, a fraction such as 1/4, NONE or UNKNOWN).";
            }
            double? own = ParseQuantum(tribeQuantum);
            if (own.HasValue && double.IsNaN(own.Value))
            {
                return "The tribal quantum '" + tribeQuantum + "' is not valid (FULL, a fraction such as 1/4, NONE or UNKNOWN).";
            }
            if (own.HasValue && blood.HasValue && own.Value > blood.Value + 1e-9)
            {
                return "The tribal quantum (" + tribeQuantum + ") cannot be more than the Indian blood quantum (" + bloodQuantum + ").";
            }
            double sum = own ?? 0;
            List<string> seen = new List<string>();
            foreach (string[] other in others)
            {
                string otherTribe = ToInt(other[0]).ToString();
                if (otherTribe == "0")
                {
                    continue;
                }
                string name = TableText("9999999.03", otherTribe);
                if (otherTribe == ToInt(tribe).ToString())
                {
                    return "The other tribe " + name + " is the tribe of membership.";
                }
                if (seen.Contains(otherTribe))
                {
                    return "The other tribe " + name + " is listed twice.";
                }
                seen.Add(otherTribe);
                double? quantum = ParseQuantum(other[1]);
                if (quantum.HasValue && double.IsNaN(quantum.Value))
                {
                    return "The quantum '" + other[1] + "' of " + name + " is not valid.";
                }
                sum += quantum ?? 0;
            }
            if (blood.HasValue && sum > blood.Value + 1e-9)
            {
                return "The tribal quanta together (" + sum.ToString("0.###", Invariant) + ") are more than the Indian blood quantum ("
                    + bloodQuantum + ").";
            }
            return null;
        }

        /// <summary>
        /// QUANTUM VALIDATION^class^elig^tribe^tribeQuantum^bloodQuantum^OTHTRIB (tribe form) or
        /// QUANTUM VALIDATION^otherTribe^otherQuantum^tribe^tribeQuantum^bloodQuantum^class^OTHTRIB
        /// (other tribe form, OTHTRIB without the row being edited).
        /// </summary>
        private DataTable QuantumValidation(ServerContext context, string[] p)
        {
            List<string[]> others = new List<string[]>();
            Dictionary<string, string[]> mie;
            if (p.Length >= 8)
            {
                mie = ParseMie(Rest(p, 7));
                if (Piece(p, 1).Length > 0)
                {
                    others.Add(new string[] { Piece(p, 1), Piece(p, 2) });
                }
            }
            else
            {
                mie = ParseMie(Rest(p, 6));
            }
            for (int i = 0; i < RowCount(mie); i++)
            {
                others.Add(new string[] { Cell(mie, "AGGOTTRI", i), Cell(mie, "AGGOTTRQ", i) });
            }
            return ValidationResult(QuantumProblem(Piece(p, 3), Piece(p, 4), Piece(p, 5), others));
        }

        /// <summary>
        /// VALIDATE FIELD^VFILE^CODE=value&lt;FS&gt;DFN=n...: the checks of single fields that window
        /// rows name in VALID_RPC. One row RESULT, MSG, HANDLER ("O" = warning only), REVALIDATE.
        /// </summary>
        private DataTable ValidateField(ServerContext context, string[] p)
        {
            string list = Rest(p, 2);
            int dfn = ToInt(SentValue(list, "DFN"));
            string problem = null;
            string handler = "";
            foreach (KeyValuePair<string, string> pair in ParseFields(list))
            {
                string value = pair.Value.Split(FS)[0].Trim();
                if (value.Length == 0 || problem != null)
                {
                    continue;
                }
                DateTime date;
                switch (pair.Key)
                {
                    case "AGGPTSSN":
                        problem = SsnProblem(value.Replace("-", "").ToUpperInvariant(), dfn);
                        break;
                    case "AGGPTHRN":
                        int other = FindPatientBy("AGGPTHRN", value, dfn);
                        problem = other > 0 ? "Health record number " + value + " is already used by " + PatientName(other) + "." : null;
                        break;
                    case "AGGPTDOB":
                        if (!TryParseDate(value, out date) || date.Year < 1880)
                        {
                            problem = TryParseDate(value, out date) ? "The date of birth is too far in the past." : null;
                        }
                        else if (date.Date > DateTime.Today)
                        {
                            problem = "The date of birth cannot be in the future.";
                        }
                        break;
                    case "AGGPTDOD":
                        if (TryParseDate(value, out date))
                        {
                            DateTime dob;
                            string dobText = SentValue(list, "AGGPTDOB").Length > 0 ? SentValue(list, "AGGPTDOB") : (dfn > 0 ? store.GetField(dfn, "AGGPTDOB") : "");
                            if (date.Date > DateTime.Today)
                            {
                                problem = "The date of death cannot be in the future.";
                            }
                            else if (TryParseDate(dobText, out dob) && date.Date < dob.Date)
                            {
                                problem = "The date of death cannot be before the date of birth.";
                            }
                        }
                        break;
                    case "AGGPTZIP":
                    case "AGGNKZIP":
                    case "AGGECZIP":
                    case "AGGPIHZP":
                        string zip = value.Replace("-", "");
                        problem = (zip.Length == 5 || zip.Length == 9) && IsDigits(zip) ? null : "A ZIP code has 5 or 9 digits.";
                        break;
                    case "AGGPTEML":
                        if (value.IndexOf('@') <= 0 || value.IndexOf('.', value.IndexOf('@')) < 0)
                        {
                            problem = "'" + value + "' does not look like an e-mail address.";
                            handler = "O";
                        }
                        break;
                    case "AGGPTTRQ":
                    case "AGGPTBLQ":
                    case "AGGOTTRQ":
                        double? quantum = ParseQuantum(value);
                        problem = quantum.HasValue && double.IsNaN(quantum.Value)
                            ? "'" + value + "' is not a valid quantum (FULL, a fraction such as 1/4, NONE or UNKNOWN)." : null;
                        break;
                }
            }
            DataTable table = NewTable("RESULT", typeof(int), "MSG", typeof(string), "HANDLER", typeof(string), "REVALIDATE", typeof(string));
            table.Rows.Add(problem == null ? 1 : 0, problem ?? "", problem == null ? "" : handler, "");
            return table;
        }

        // ---------------------------------------------------------------- triggers

        private static DataTable TriggerTable()
        {
            return NewTable("SOURCE", typeof(string), "PARMS", typeof(string), "CLEAR_FIELDS", typeof(string));
        }

        /// <summary>
        /// TABLE TRIGGER^TABLE^IEN: fills the fields that the table entry carries (its extra
        /// columns named AGG...), e.g. the county of a community or the group number of a plan.
        /// </summary>
        private DataTable TableTrigger(ServerContext context, string[] p)
        {
            string tableName = Piece(p, 1);
            DataTable table = TriggerTable();
            TableRow entry = data.FindTableRow(tableName, ToInt(Piece(p, 2)));
            foreach (string column in data.TableColumns(tableName))
            {
                if (!column.StartsWith("AGG"))
                {
                    continue;
                }
                string value = entry == null ? "" : entry.Get(column);
                table.Rows.Add(column, value, value.Length == 0 ? column : "");
            }
            return table;
        }

        /// <summary>Trigger rows setting Insurance Edit fields to internal values (K bare, D as text, C/T coded).</summary>
        private DataTable HolderRows(IEnumerable<KeyValuePair<string, string>> values)
        {
            WindowDef window = RequireWindow("Insurance Edit");
            DataTable table = TriggerTable();
            foreach (KeyValuePair<string, string> pair in values)
            {
                FieldDef field = FindField(window.Fields, pair.Key);
                if (field == null)
                {
                    continue;
                }
                string value = pair.Value;
                if (value.Length > 0 && field.CodeType == "D")
                {
                    value = ShowDate(value);
                }
                else if (value.Length > 0 && (field.CodeType == "C" || field.CodeType == "T"))
                {
                    value = (string)Render(field, value, false, typeof(string));
                }
                table.Rows.Add(pair.Key, value, value.Length == 0 ? pair.Key : "");
            }
            return table;
        }

        /// <summary>HOLDER FROM POLICY^PLIEN: the holder and plan fields of an existing policy (PHOLD picker).</summary>
        private DataTable HolderFromPolicy(ServerContext context, string[] p)
        {
            int policy = ToInt(Piece(p, 1));
            if (!store.RecordExists(policy, "Policy"))
            {
                return TriggerTable();
            }
            List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
            foreach (string code in new string[] { "AGGPIHLN", "AGGPINUM", "AGGPIGRP", "AGGPICOV", "AGGPIEMS", "AGGPIEMP", "AGGPIHAD",
                "AGGPIHCY", "AGGPIHST", "AGGPIHZP", "AGGPIHPH", "AGGPIHDB", "AGGPIHSX" })
            {
                values.Add(new KeyValuePair<string, string>(code, store.GetRecordField(policy, code)));
            }
            return HolderRows(values);
        }

        /// <summary>HOLDER FROM PATIENT^DFN[^SELF]: holder fields from a registered patient (PPAT / SAME pickers).</summary>
        private DataTable HolderFromPatient(ServerContext context, string[] p)
        {
            int holder = ToInt(Piece(p, 1));
            if (!store.PatientExists(holder))
            {
                return TriggerTable();
            }
            List<KeyValuePair<string, string>> values = HolderValues(holder);
            if (Piece(p, 2).Equals("SELF", StringComparison.OrdinalIgnoreCase))
            {
                foreach (TableRow relation in data.TableRows("9999999.36"))
                {
                    if (relation.Name == "SELF")
                    {
                        values.Add(new KeyValuePair<string, string>("AGGPIREL", relation.Ien.ToString()));
                    }
                }
            }
            return HolderRows(values);
        }

        // ---------------------------------------------------------------- reports

        private DataTable ReportList(ServerContext context, string[] p)
        {
            return data.ReportTable();
        }

        /// <summary>Text lines as REPORT_TEXT rows (each with its line end; the client joins them).</summary>
        private static DataTable TextRows(StringBuilder text)
        {
            DataTable table = NewTable("REPORT_TEXT", typeof(string));
            foreach (string line in text.ToString().Replace("\r\n", "\n").Split('\n'))
            {
                table.Rows.Add(line + "\r\n");
            }
            return table;
        }

        /// <summary>The answer of a report that finds nothing: no text (the program says "No Data Available").</summary>
        private static DataTable NoText()
        {
            return NewTable("REPORT_TEXT", typeof(string));
        }

        private StringBuilder ReportHeader(ServerContext context, string title)
        {
            StringBuilder text = new StringBuilder();
            text.Append(title.ToUpperInvariant()).Append("\r\n");
            text.Append("Printed ").Append(DateTime.Now.ToString("MMM dd, yyyy HH:mm", Invariant)).Append(" by ").Append(context.User.Name);
            if (context.Division != null)
            {
                text.Append(" - ").Append(context.Division.Name);
            }
            text.Append("\r\n").Append(new string('=', 78)).Append("\r\n");
            return text;
        }

        private string PatientLine(int dfn)
        {
            string dob = ShowDate(store.GetField(dfn, "AGGPTDOB"));
            return PatientName(dfn).PadRight(30) + " HRN " + store.GetField(dfn, "AGGPTHRN").PadRight(8) + " DOB " + dob.PadRight(13)
                + " SSN " + MaskSsn(store.GetField(dfn, "AGGPTSSN"));
        }

        private static string MaskSsn(string ssn)
        {
            return ssn.Length >= 9 ? "XXX-XX-" + ssn.Substring(5, 4) : ssn;
        }

        /// <summary>Runs the report whose RPC (report list) is the command; parameters in definition order.</summary>
        private DataTable RunReport(ServerContext context, string[] p)
        {
            string report = data.ReportNameOfRpc(NormalizeName(p[0]));
            switch (report)
            {
                case "Dup Pat Report":
                    return DuplicateReport(context, p);
                case "Daily Report":
                    return DailyReport(context, p);
                case "Community Report":
                    return CommunityReport(context, p);
                case "Invalid Patient Data Report":
                    return InvalidDataReport(context);
                default:
                    throw new ServerException("The report '" + report + "' is not available.");
            }
        }

        /// <summary>
        /// Duplicate patients: QNAM (last name, first initial), QDOB, QSSN, QCOM, QM (mother's maiden
        /// name), at least two; QALL = Y all divisions; QIN = Y include inactive or deceased.
        /// </summary>
        private DataTable DuplicateReport(ServerContext context, string[] p)
        {
            string[] names = { "Last name and first initial", "Date of birth", "SSN", "Current community", "Mother's maiden name" };
            List<int> chosen = new List<int>();
            for (int i = 0; i < 5; i++)
            {
                if (Piece(p, i + 1).ToUpperInvariant().StartsWith("Y"))
                {
                    chosen.Add(i);
                }
            }
            bool allDivisions = Piece(p, 6).ToUpperInvariant().StartsWith("Y");
            bool inactive = Piece(p, 7).ToUpperInvariant().StartsWith("Y");
            StringBuilder text = ReportHeader(context, "Duplicate Patient Report");
            if (chosen.Count < 2)
            {
                text.Append("Please select two or more matching criteria.\r\n");
                return TextRows(text);
            }
            List<string> used = new List<string>();
            foreach (int i in chosen)
            {
                used.Add(names[i]);
            }
            text.Append("Matching on: ").Append(string.Join(", ", used.ToArray())).Append("\r\n");
            text.Append(allDivisions ? "All divisions" : "Division " + (context.Division == null ? "" : context.Division.Name));
            text.Append(inactive ? ", inactive and deceased patients included" : ", active patients only").Append("\r\n\r\n");
            SortedDictionary<string, List<int>> groups = new SortedDictionary<string, List<int>>(StringComparer.Ordinal);
            foreach (int dfn in store.PatientDfns())
            {
                if (!inactive && IsInactive(dfn))
                {
                    continue;
                }
                string division = store.PatientInfo(dfn, "DIVISION") as string ?? "";
                if (!allDivisions && context.Division != null && division.Length > 0 && division != context.Division.Ien)
                {
                    continue;
                }
                string[] parts = new string[]
                {
                    store.GetField(dfn, "AGGPTLNM").ToUpperInvariant() + "," + FirstLetter(store.GetField(dfn, "AGGPTFNM")),
                    store.GetField(dfn, "AGGPTDOB"),
                    store.GetField(dfn, "AGGPTSSN").EndsWith("P") ? "" : store.GetField(dfn, "AGGPTSSN"),
                    store.GetField(dfn, "AGGPTCOM"),
                    store.GetField(dfn, "AGGMTMDN").ToUpperInvariant()
                };
                StringBuilder key = new StringBuilder();
                bool complete = true;
                foreach (int i in chosen)
                {
                    complete &= parts[i].Length > 0 && parts[i] != ",";
                    key.Append(parts[i]).Append('|');
                }
                if (!complete)
                {
                    continue;
                }
                List<int> group;
                if (!groups.TryGetValue(key.ToString(), out group))
                {
                    group = new List<int>();
                    groups[key.ToString()] = group;
                }
                group.Add(dfn);
            }
            int count = 0;
            foreach (List<int> group in groups.Values)
            {
                if (group.Count < 2)
                {
                    continue;
                }
                count++;
                text.Append("Possible duplicates ").Append(count).Append(":\r\n");
                foreach (int dfn in group)
                {
                    text.Append("  ").Append(PatientLine(dfn)).Append(IsInactive(dfn) ? "  (inactive)" : "").Append("\r\n");
                }
                text.Append("\r\n");
            }
            if (count == 0)
            {
                return NoText();
            }
            text.Append(count + " group(s) of possible duplicates.\r\n");
            return TextRows(text);
        }

        private static string FirstLetter(string text)
        {
            return string.IsNullOrEmpty(text) ? "" : text.Substring(0, 1).ToUpperInvariant();
        }

        /// <summary>Daily report: TYPE R registered, E edited, A both; begin and end dates (default today).</summary>
        private DataTable DailyReport(ServerContext context, string[] p)
        {
            string type = Piece(p, 1).Split(FS)[0].ToUpperInvariant();
            if (type.Length == 0)
            {
                type = "A";
            }
            DateTime begin;
            DateTime end;
            if (!TryParseDate(Piece(p, 2), out begin))
            {
                begin = DateTime.Today;
            }
            if (!TryParseDate(Piece(p, 3), out end))
            {
                end = begin;
            }
            StringBuilder text = ReportHeader(context, "Daily Registration Activity Report");
            text.Append("From ").Append(begin.ToString("MMM dd, yyyy", Invariant)).Append(" to ").Append(end.ToString("MMM dd, yyyy", Invariant)).Append("\r\n\r\n");
            int registered = 0;
            int edited = 0;
            if (type != "E")
            {
                text.Append("PATIENTS REGISTERED\r\n");
                foreach (int dfn in store.PatientDfns())
                {
                    object created = store.PatientInfo(dfn, "CREATED");
                    if (created is DateTime && ((DateTime)created).Date >= begin.Date && ((DateTime)created).Date <= end.Date)
                    {
                        registered++;
                        text.Append("  ").Append(((DateTime)created).ToString("MMM dd HH:mm", Invariant)).Append("  ").Append(PatientLine(dfn))
                            .Append("  by ").Append(UserName(store.PatientInfo(dfn, "CREATED_BY") as string)).Append("\r\n");
                    }
                }
                text.Append("  Total registered: ").Append(registered).Append("\r\n\r\n");
            }
            if (type != "R")
            {
                text.Append("PATIENTS EDITED\r\n");
                foreach (int dfn in store.PatientDfns())
                {
                    object changed = store.PatientInfo(dfn, "EDITED");
                    if (changed is DateTime && ((DateTime)changed).Date >= begin.Date && ((DateTime)changed).Date <= end.Date)
                    {
                        edited++;
                        text.Append("  ").Append(((DateTime)changed).ToString("MMM dd HH:mm", Invariant)).Append("  ").Append(PatientLine(dfn))
                            .Append("  by ").Append(UserName(store.PatientInfo(dfn, "EDITED_BY") as string)).Append("\r\n");
                    }
                }
                text.Append("  Total edited: ").Append(edited).Append("\r\n\r\n");
            }
            if (registered + edited == 0)
            {
                return NoText();
            }
            text.Append("Total Registered Patients: ").Append(store.PatientDfns().Count).Append("\r\n");
            return TextRows(text);
        }

        private string UserName(string duz)
        {
            ServerUser user = data.FindUser(duz ?? "");
            return user == null ? (duz ?? "") : user.Name;
        }

        /// <summary>Community report: the active patients living in the community (TYPE), or counts by community.</summary>
        private DataTable CommunityReport(ServerContext context, string[] p)
        {
            string community = ToInt(Piece(p, 1)).ToString();
            StringBuilder text = ReportHeader(context, "Community Report");
            if (community == "0")
            {
                SortedDictionary<string, int> counts = new SortedDictionary<string, int>(StringComparer.Ordinal);
                foreach (int dfn in store.PatientDfns())
                {
                    if (IsInactive(dfn))
                    {
                        continue;
                    }
                    string name = TableText("9999999.05", store.GetField(dfn, "AGGPTCOM"));
                    name = name.Length == 0 ? "(no community)" : name;
                    int count;
                    counts.TryGetValue(name, out count);
                    counts[name] = count + 1;
                }
                if (counts.Count == 0)
                {
                    return NoText();
                }
                foreach (KeyValuePair<string, int> entry in counts)
                {
                    text.Append("  ").Append(entry.Key.PadRight(40)).Append(entry.Value.ToString().PadLeft(6)).Append("\r\n");
                }
                return TextRows(text);
            }
            text.Append("Community: ").Append(TableText("9999999.05", community)).Append("\r\n\r\n");
            int total = 0;
            foreach (int dfn in store.PatientDfns())
            {
                if (IsInactive(dfn) || store.GetField(dfn, "AGGPTCOM") != community)
                {
                    continue;
                }
                total++;
                text.Append("  ").Append(PatientLine(dfn)).Append("\r\n");
                text.Append("      ").Append(store.GetField(dfn, "AGGPTAD1")).Append(" ").Append(store.GetField(dfn, "AGGPTCTY"))
                    .Append(" ").Append(store.GetField(dfn, "AGGPTZIP")).Append("  ").Append(store.GetField(dfn, "AGGPTHPH")).Append("\r\n");
            }
            if (total == 0)
            {
                return NoText();
            }
            text.Append("\r\nPatients in the community: ").Append(total).Append("\r\n");
            return TextRows(text);
        }

        /// <summary>Invalid patient data: the error checks of every active patient.</summary>
        private DataTable InvalidDataReport(ServerContext context)
        {
            StringBuilder text = ReportHeader(context, "Invalid Patient Data Report");
            int patients = 0;
            foreach (int dfn in store.PatientDfns())
            {
                if (IsInactive(dfn))
                {
                    continue;
                }
                List<string[]> checks = ErrorChecks(dfn);
                if (checks.Count == 0)
                {
                    continue;
                }
                patients++;
                text.Append(PatientLine(dfn)).Append("\r\n");
                foreach (string[] check in checks)
                {
                    text.Append("  ").Append(check[0] == "E" ? "ERROR   " : "WARNING ").Append(check[1]).Append(": ").Append(check[2]).Append("\r\n");
                }
            }
            if (patients == 0)
            {
                return NoText();
            }
            text.Append("\r\n").Append(patients).Append(" patient(s) with errors or warnings.\r\n");
            return TextRows(text);
        }

        /// <summary>
        /// The registration checks of one patient: TYPE (E error, W warning), SECTION (window), MESSAGE.
        /// Required fields of the patient windows, identifiers, and the insurance eligibility.
        /// </summary>
        private List<string[]> ErrorChecks(int dfn)
        {
            List<string[]> list = new List<string[]>();
            foreach (WindowDef window in data.Windows())
            {
                if (!window.IsPatient || window.Name == "New Patient" || window.Name == "Mini Registration")
                {
                    continue;
                }
                foreach (FieldDef field in window.Fields)
                {
                    if (field["REQ_OPT"] == "R" && field.IsSaved && store.GetField(dfn, field.StoredCode).Length == 0)
                    {
                        list.Add(new string[] { "E", window.Name, field["DISPLAY_COLUMN"] + " is missing." });
                    }
                }
            }
            if (store.GetField(dfn, "AGGPTSSN").Length == 0 && store.GetField(dfn, "AGGNOSSN").Length == 0)
            {
                list.Add(new string[] { "W", "Personal Detail", "There is no SSN and no reason for it." });
            }
            if (store.GetField(dfn, "AGGPTSSN").EndsWith("P"))
            {
                list.Add(new string[] { "W", "Personal Detail", "The SSN is a pseudo SSN." });
            }
            if (store.GetField(dfn, "AGGPTHRN").Length == 0)
            {
                list.Add(new string[] { "W", "Personal Detail", "There is no health record number." });
            }
            if (store.GetField(dfn, "AGGPTCOM").Length == 0)
            {
                list.Add(new string[] { "W", "Address", "There is no current community." });
            }
            foreach (int ien in store.Records("Medicaid", dfn, 0))
            {
                if (store.Records("Medicaid Eligibility", 0, ien).Count == 0)
                {
                    list.Add(new string[] { "W", "Medicaid", "Medicaid " + store.GetRecordField(ien, "AGGMDNUM") + " has no eligibility period." });
                }
            }
            foreach (int ien in store.Records("Medicare", dfn, 0))
            {
                if (store.Records("Medicare Eligibility", dfn, 0).Count == 0)
                {
                    list.Add(new string[] { "W", "Medicare", "Medicare " + store.GetRecordField(ien, "AGGMCNUM") + " has no eligibility period." });
                }
            }
            if (store.GetField(dfn, "AGGPTTRI").Length > 0)
            {
                string problem = QuantumProblem(store.GetField(dfn, "AGGPTTRI"), store.GetField(dfn, "AGGPTTRQ"),
                    store.GetField(dfn, "AGGPTBLQ"), OtherTribesOf(dfn));
                if (problem != null)
                {
                    list.Add(new string[] { "E", "Eligibility", problem });
                }
            }
            return list;
        }

        /// <summary>PATIENT ERROR CHECKS^DFN: rows TYPE (E/W), SECTION, MESSAGE (for the error check display).</summary>
        private DataTable PatientErrorChecks(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            DataTable table = NewTable("TYPE", typeof(string), "SECTION", typeof(string), "MESSAGE", typeof(string));
            foreach (string[] check in ErrorChecks(dfn))
            {
                table.Rows.Add(check[0], check[1], check[2]);
            }
            return table;
        }

        /// <summary>
        /// PATIENT FACE SHEET^DFN: one row RHI_MSG (restricted health information), WARN_TEXT (death,
        /// errors), REPORT_TEXT (the registration sections and insurance).
        /// </summary>
        private DataTable FaceSheet(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            StringBuilder text = ReportHeader(context, "Patient Face Sheet");
            text.Append(PatientLine(dfn)).Append("\r\n\r\n");
            foreach (string name in new string[] { "Personal Detail", "Address", "Eligibility", "Family Info", "Next of Kin Info",
                "Emergency Contact Info", "Other Patient", "Documents", "Veteran" })
            {
                WindowDef window = data.Window(name);
                if (window == null)
                {
                    continue;
                }
                text.Append(name.ToUpperInvariant()).Append("\r\n");
                AppendWindowText(text, window, dfn, 0);
                text.Append("\r\n");
            }
            text.Append("INSURANCE\r\n");
            int policies = 0;
            foreach (string kind in new string[] { "Medicare", "Medicaid", "Private Insurance" })
            {
                WindowDef window = WindowOfStore(kind);
                foreach (int ien in store.Records(kind, dfn, 0))
                {
                    policies++;
                    text.Append("  ").Append(kind.ToUpperInvariant()).Append(" (").Append(IsRecordActive(ien) ? "ACTIVE" : "INACTIVE").Append(")\r\n");
                    if (window != null)
                    {
                        AppendWindowText(text, window, dfn, ien);
                    }
                }
            }
            if (policies == 0)
            {
                text.Append("  No insurance on file.\r\n");
            }
            StringBuilder warnings = new StringBuilder();
            string dod = ShowDate(store.GetField(dfn, "AGGPTDOD"));
            if (dod.Length > 0)
            {
                warnings.Append("**** DATE OF DEATH ON FILE: ").Append(dod).Append(" ****\r\n");
            }
            if (IsInactive(dfn) && dod.Length == 0)
            {
                warnings.Append("The medical record is INACTIVE.\r\n");
            }
            foreach (string[] check in ErrorChecks(dfn))
            {
                if (check[0] == "E")
                {
                    warnings.Append(check[1]).Append(": ").Append(check[2]).Append("\r\n");
                }
            }
            string rhi = "";
            if (IsSensitive(dfn))
            {
                rhi = "This patient has restricted health information on file.";
                warnings.Append("RESTRICTED HEALTH INFORMATION: ").Append(ShowDate(store.GetField(dfn, "AGGRHIDT"))).Append(" ")
                    .Append(store.GetField(dfn, "AGGRHTXT")).Append("\r\n");
            }
            DataTable table = NewTable("RHI_MSG", typeof(string), "WARN_TEXT", typeof(string), "REPORT_TEXT", typeof(string));
            table.Rows.Add(rhi, warnings.ToString(), text.ToString());
            return table;
        }
    }
}
