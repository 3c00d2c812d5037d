// Replacement of the remote M (RPMS) server: a stand-in, not the real server. Written from this
// program's callers only. This file: patient registration and search (ADD NEW PATIENT, PATIENT
// DELETE, LOOKUP PATIENTS, temporary HRN, pseudo SSN) and the UPDATE commands for the patient and
// its sub-records (aliases, legal names, Medicaid, Medicare, private insurance, policy members,
// other tribes, languages, internet access), with the checks the server makes on what it stores.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace ServerStandIn
{
    public sealed partial class MServer
    {
        /// <summary>
        /// The name field codes: when ApplyFields reports any of them changed, AfterPatientChange
        /// requires the last and first name to stay filled and rebuilds the stored NAME once.
        /// </summary>
        private static readonly string[] NameCodes = { "AGGPTLNM", "AGGPTFNM", "AGGPTMNM", "AGGPTSFX" };

        /// <summary>RESULT, MSG, ERROR and Int32 key columns (name, value pairs).</summary>
        private static DataTable ResultWith(int result, string message, params object[] keys)
        {
            // Result supplies the single row; each pair below adds one Int32 column and fills it
            // in that row.
            DataTable table = Result(result, message);
            // Keys are read in pairs, so ("DFN", 42) gives a column DFN holding 42; a trailing
            // name with no value after it is skipped by the i + 1 bound.
            for (int i = 0; i + 1 < keys.Length; i += 2)
            {
                table.Columns.Add((string)keys[i], typeof(int));
                // A null value is stored as DBNull, since a DataRow cell cannot hold null; each
                // name must be a string or the cast throws.
                table.Rows[0][(string)keys[i]] = keys[i + 1] ?? DBNull.Value;
            }
            return table;
        }

        /// <summary>Refuses a change to a patient another session has locked.</summary>
        private void CheckNotLockedByOther(ServerContext context, int dfn)
        {
            // A non-null holder names the other session that has the patient, and the change is
            // refused with that name in the message.
            string holder = store.TryLock(dfn, context.Job, context.User.Duz, context.User.Name);
            if (holder != null)
            {
                throw new Refusal("The patient is being edited by " + holder + ".");
            }
            // When no one else holds the patient, the lock just taken is released at once, so this
            // method only probes and leaves nothing locked by this job.
            store.Unlock(dfn, context.Job);
        }

        // ---------------------------------------------------------------- registration

        /// <summary>
        /// ADD NEW PATIENT^window^DFN^F: with no DFN creates the patient from the identifiers
        /// (last and first name required); with a DFN stores the whole form. One row RESULT
        /// (-1 = failed), DFN (Int32, 0 = failed), MSG.
        /// </summary>
        private DataTable AddNewPatient(ServerContext context, string[] p)
        {
            // The fields to store start at piece 3; piece 2 is the DFN, empty for a new patient.
            string list = FieldList(p, 3);
            string dfnText = Piece(p, 2);
            try
            {
                int dfn;
                // An empty DFN piece means a new patient, so the required names are checked on the
                // sent values before any patient is created; a refusal here creates nothing.
                if (dfnText.Length == 0)
                {
                    if (SentValue(list, "AGGPTLNM").Length == 0 || SentValue(list, "AGGPTFNM").Length == 0)
                    {
                        throw new Refusal("The last and first name are required to add a patient.");
                    }
                    // The new patient is stamped with the user's DUZ and the division IEN, or ""
                    // when the session has no division.
                    dfn = store.NewPatient(context.User.Duz, context.Division == null ? "" : context.Division.Ien);
                }
                else
                {
                    // An existing DFN must be valid and not locked by another session before its
                    // whole form is stored.
                    dfn = RequireDfn(dfnText);
                    CheckNotLockedByOther(context, dfn);
                }
                // ApplyFields returns the codes whose values changed, and only those drive the
                // derived checks and stamps in AfterPatientChange.
                List<string> changed = ApplyFields("patient", dfn, 0, list);
                AfterPatientChange(context, dfn, changed);
                DataTable result = ResultWith(1, "", "DFN", dfn);
                return result;
            }
            catch (Refusal refusal)
            {
                // A refusal from any step is thrown again with a failure row (RESULT -1, DFN 0)
                // attached, so the caller still receives the one-row answer along with the
                // message.
                throw new Refusal(refusal.Message, ResultWith(-1, refusal.Message, "DFN", 0));
            }
        }

        /// <summary>PATIENT DELETE^DFN: removes the patient and everything kept for it.</summary>
        private DataTable PatientDelete(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            CheckNotLockedByOther(context, dfn);
            // Policy entries go first through RemovePolicyEntry, so a policy whose only member was
            // this patient is removed with it; DeletePatient then removes the rest.
            foreach (int entry in store.Records("Private Insurance", dfn, 0))
            {
                RemovePolicyEntry(entry);
            }
            store.DeletePatient(dfn);
            return Result(1, "");
        }

        /// <summary>UPDATE PATIENT^window^DFN^F and UPDATE DOCUMENTS^Documents^DFN^F.</summary>
        private DataTable UpdatePatient(ServerContext context, string[] p)
        {
            // The window named in piece 1 must be part of the patient record; any other window is
            // rejected before the DFN is even read.
            WindowDef window = RequireWindow(Piece(p, 1));
            if (!window.IsPatient)
            {
                throw new ServerException("'" + window.Name + "' is not a window of the patient record.");
            }
            int dfn = RequireDfn(Piece(p, 2));
            CheckNotLockedByOther(context, dfn);
            // Fields from piece 3 on are stored, then the same derived checks as a registration
            // save run, and the DFN comes back as an Int32 column.
            List<string> changed = ApplyFields("patient", dfn, 0, FieldList(p, 3));
            AfterPatientChange(context, dfn, changed);
            return ResultWith(1, "", "DFN", dfn);
        }

        /// <summary>What the server derives or checks when patient fields change.</summary>
        private void AfterPatientChange(ServerContext context, int dfn, List<string> changed)
        {
            // With nothing changed the method returns before any check, so an unchanged save does
            // not touch EDITED or EDITED_BY.
            if (changed.Count == 0)
            {
                return;
            }
            DateTime dob;
            DateTime dod;
            // Both dates are read back from the store after the change, so every save with a
            // change re-validates them even when neither date was among the changed codes.
            bool hasDob = TryParseDate(store.GetField(dfn, "AGGPTDOB"), out dob);
            bool hasDod = TryParseDate(store.GetField(dfn, "AGGPTDOD"), out dod);
            // Dates are compared by day, so a birth date of today is accepted and tomorrow is
            // refused.
            if (hasDob && dob.Date > DateTime.Today)
            {
                throw new Refusal("The date of birth cannot be in the future.");
            }
            if (hasDod && dod.Date > DateTime.Today)
            {
                throw new Refusal("The date of death cannot be in the future.");
            }
            // A death on the birth day passes; only a death date strictly earlier than the birth
            // date is refused.
            if (hasDob && hasDod && dod.Date < dob.Date)
            {
                throw new Refusal("The date of death cannot be before the date of birth.");
            }
            // One changed name code is enough; the break keeps NAME from being rebuilt once per
            // changed part.
            foreach (string code in NameCodes)
            {
                if (changed.Contains(code))
                {
                    // This keeps an existing patient from losing a name; the check in
                    // AddNewPatient only covers the sent values of a new one.
                    if (store.GetField(dfn, "AGGPTLNM").Length == 0 || store.GetField(dfn, "AGGPTFNM").Length == 0)
                    {
                        throw new Refusal("The patient's last and first name cannot be removed.");
                    }
                    // The NAME patient info is rebuilt from PatientName after the name fields are
                    // stored.
                    store.SetPatientInfo(dfn, "NAME", PatientName(dfn));
                    break;
                }
            }
            // An HRN must be unique across patients ignoring case; clearing it passes because
            // FindPatientBy returns 0 for an empty value, and the HRN info then becomes "".
            if (changed.Contains("AGGPTHRN"))
            {
                string hrn = store.GetField(dfn, "AGGPTHRN");
                int other = FindPatientBy("AGGPTHRN", hrn, dfn);
                if (other > 0)
                {
                    throw new Refusal("Health record number " + hrn + " is already used by " + PatientName(other) + ".");
                }
                store.SetPatientInfo(dfn, "HRN", hrn);
            }
            if (changed.Contains("AGGPTSSN"))
            {
                // Dashes are dropped and the text upper-cased before checking, so "123-45-6789p"
                // is checked and stored as "123456789P".
                string ssn = store.GetField(dfn, "AGGPTSSN").Replace("-", "").ToUpperInvariant();
                string problem = SsnProblem(ssn, dfn);
                if (problem != null)
                {
                    throw new Refusal(problem);
                }
                // The normalized form replaces what was sent, so later duplicate searches compare
                // stored SSNs in one form.
                store.SetField(dfn, "AGGPTSSN", ssn);
                // A new SSN is unverified until checked with the SSA; a pseudo SSN says so.
                store.SetField(dfn, "AGGPTSSV", ssn.Length == 0 ? "" : (ssn.EndsWith("P") ? "PSEUDO SSN" : "UNVERIFIED"));
            }
            // History of the release-of-information and assignment-of-benefits signatures.
            AddHistory(context, dfn, changed, "AGGPTROI", "ROI History", "RHISTDT");
            // Each AddHistory call adds a record only when its field changed to a non-empty value;
            // clearing a signature adds no history.
            AddHistory(context, dfn, changed, "AGGPTAOB", "AOB History", "AHISTDT");
            // Status dates follow their status fields.
            StampStatusDate(dfn, changed, "AGGINTNT", "AGGINTDT");
            // A changed status sets its date to today, a cleared status clears the date, and an
            // unchanged status keeps its date.
            StampStatusDate(dfn, changed, "AGGHMSTS", "AGGHMSDT");
            StampStatusDate(dfn, changed, "AGGMGSTS", "AGGMSTDT");
            // EDITED and EDITED_BY are set only after every check above has passed.
            store.SetPatientInfo(dfn, "EDITED", DateTime.Now);
            store.SetPatientInfo(dfn, "EDITED_BY", context.User.Duz);
        }

        private void AddHistory(ServerContext context, int dfn, List<string> changed, string code, string kind, string dateCode)
        {
            // The value is the stored one after the save, not the sent text.
            string value = store.GetField(dfn, code);
            if (!changed.Contains(code) || value.Length == 0)
            {
                return;
            }
            // The history record belongs to the patient with no parent, carries the user's DUZ,
            // and its date field holds the signature field's stored value.
            int ien = store.NewRecord(kind, dfn, 0, context.User.Duz);
            store.SetRecordField(ien, dateCode, value);
        }

        private void StampStatusDate(int dfn, List<string> changed, string statusCode, string dateCode)
        {
            if (changed.Contains(statusCode))
            {
                // The date is written through StoreDate in the store's own form; an empty status
                // leaves the date "".
                store.SetField(dfn, dateCode, store.GetField(dfn, statusCode).Length == 0 ? "" : StoreDate(DateTime.Today, false));
            }
        }

        /// <summary>Why an SSN cannot be stored for the patient, or null (9 digits, or 9 digits + P for a pseudo SSN).</summary>
        private string SsnProblem(string ssn, int dfn)
        {
            // An empty SSN is allowed, which is how an SSN is removed.
            if (ssn.Length == 0)
            {
                return null;
            }
            // A trailing P marks a pseudo SSN and is stripped before the digit check.
            string digits = ssn.EndsWith("P") ? ssn.Substring(0, ssn.Length - 1) : ssn;
            long number;
            // NumberStyles.None rejects signs, spaces and separators, so only nine plain digits
            // pass: "12345678" and "12345678XP" both fail.
            if (digits.Length != 9 || !long.TryParse(digits, NumberStyles.None, Invariant, out number))
            {
                return "The SSN must have 9 digits (a pseudo SSN 9 digits and P).";
            }
            // Only real SSNs are further refused when they start with 000, 666 or 9, have 00 as
            // digits four and five, or end in 0000; 123-00-4567 is refused for its 00, while the
            // same digits with P pass.
            if (!ssn.EndsWith("P") && (digits.StartsWith("000") || digits.StartsWith("666") || digits.StartsWith("9")
                || digits.Substring(3, 2) == "00" || digits.Substring(5) == "0000"))
            {
                return "SSN " + digits + " is not a valid social security number.";
            }
            // The duplicate search uses the normalized SSN with any P, so a pseudo SSN only
            // collides with the same pseudo SSN.
            int other = FindPatientBy("AGGPTSSN", ssn, dfn);
            if (other > 0)
            {
                return "SSN " + digits + " is already registered for " + PatientName(other) + ".";
            }
            return null;
        }

        /// <summary>The first other patient whose field has the value (case-insensitive), else 0.</summary>
        private int FindPatientBy(string code, string value, int exceptDfn)
        {
            // Empty values never match, so blank HRNs or SSNs shared by many patients are not
            // duplicates.
            if (string.IsNullOrEmpty(value))
            {
                return 0;
            }
            // A linear scan of every patient; the first match in PatientDfns order is the one
            // returned.
            foreach (int dfn in store.PatientDfns())
            {
                // exceptDfn leaves out the patient being saved, so re-saving its own value is no
                // clash; 0 checks against everyone.
                if (dfn != exceptDfn && store.GetField(dfn, code).Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    return dfn;
                }
            }
            return 0;
        }

        /// <summary>GET TEMP PAT HRN^DFN: the next unused temporary health record number.</summary>
        private DataTable GetTempHrn(ServerContext context, string[] p)
        {
            string hrn;
            do
            {
                // Numbers already used as an HRN by any patient are skipped, so the loop ends at
                // the first free number from the HRN counter.
                hrn = store.NextNumber("HRN", 900001).ToString();
            }
            while (FindPatientBy("AGGPTHRN", hrn, 0) > 0);
            // The answer is one row with a single string column.
            DataTable table = NewTable("AGGPTHRN", typeof(string));
            table.Rows.Add(hrn);
            return table;
        }

        /// <summary>GET PSEUDO SSN^DFN^DOB: MMDDYY of the birth date, 3 digits from the DFN, and P; unused.</summary>
        private DataTable GetPseudoSsn(ServerContext context, string[] p)
        {
            // The DFN only seeds the three-digit part and is not checked to exist.
            int dfn = ToInt(Piece(p, 1));
            DateTime dob;
            // The DOB piece must parse as a date; without one no pseudo SSN is made.
            if (!TryParseDate(Piece(p, 2), out dob))
            {
                throw new ServerException("A valid date of birth is needed for a pseudo SSN.");
            }
            // DFN 12345 gives serial 345, so a DOB whose MMddyy form is 030780 gives the first
            // candidate "030780345P".
            int serial = dfn % 1000;
            string ssn;
            int tries = 0;
            do
            {
                // The serial wraps with % 1000, so after 999 the next candidate uses 000.
                ssn = dob.ToString("MMddyy", Invariant) + (serial % 1000).ToString("000") + "P";
                serial++;
                // tries caps the search at the 1000 possible serials for one birth date; if all
                // are in use the last candidate is returned as it is.
                tries++;
            }
            while (FindPatientBy("AGGPTSSN", ssn, dfn) > 0 && tries < 1000);
            DataTable table = NewTable("AGGPTSSN", typeof(string));
            table.Rows.Add(ssn);
            return table;
        }

        /// <summary>BQI GET PATIENT DEMOGRAPHICS^DFN: one row with the name.</summary>
        private DataTable PatientDemographics(ServerContext context, string[] p)
        {
            // The DFN must belong to a patient.
            int dfn = RequireDfn(Piece(p, 1));
            DataTable table = NewTable("DFN", typeof(int), "PATIENT_NAME", typeof(string), "HRN", typeof(string),
                "DOB", typeof(DateTime), "SEX", typeof(string));
            DateTime dob;
            // The DOB cell is DBNull when the stored date does not parse.
            table.Rows.Add(dfn, PatientName(dfn), store.GetField(dfn, "AGGPTHRN"),
                TryParseDate(store.GetField(dfn, "AGGPTDOB"), out dob) ? (object)dob : DBNull.Value, store.GetField(dfn, "AGGPTSEX"));
            return table;
        }

        // ---------------------------------------------------------------- search

        /// <summary>Inactive: medical record status INACTIVE, or a date of death on file.</summary>
        private bool IsInactive(int dfn)
        {
            // Any non-empty DOD text counts, whether it parses as a date or not.
            return store.GetField(dfn, "AGGPTMRS") == "I" || store.GetField(dfn, "AGGPTDOD").Length > 0;
        }

        /// <summary>Sensitive: restricted health information status RESTRICTED.</summary>
        private bool IsSensitive(int dfn)
        {
            // Only the exact stored value "Y" counts as sensitive.
            return store.GetField(dfn, "AGGPTRSI") == "Y";
        }

        /// <summary>
        /// LOOKUP PATIENTS^text^^^[1] (name "LAST,FIRST" prefixes, alias, HRN, SSN, DOB, or last
        /// initial + last 4 of the SSN; p4 = 1 includes inactive patients) and
        /// LOOKUP PATIENTS^F^^1 (duplicate check on the identifiers of a new patient).
        /// </summary>
        private DataTable LookupPatients(ServerContext context, string[] p)
        {
            string text = Piece(p, 1);
            // A text with '=' after its first character is read as a field list, as is piece 3 =
            // "1"; either way the duplicate check runs.
            bool duplicateCheck = Piece(p, 3) == "1" || text.IndexOf('=') > 0;
            // Duplicate checks always include inactive patients, so a possible duplicate is found
            // even when inactive or deceased.
            bool includeInactive = duplicateCheck || Piece(p, 4) == "1";
            DataTable table = NewTable("DFN", typeof(int), "PATIENT_NAME", typeof(string), "Alias", typeof(string),
                "HRN", typeof(string), "SSN", typeof(string), "DOB", typeof(DateTime), "DOD", typeof(DateTime),
                "SENS_FLAG", typeof(string), "INACTIVE", typeof(string));
            // COMM and MOMDN exist only for duplicate checks, so a plain search table has nine
            // columns.
            if (duplicateCheck)
            {
                table.Columns.Add("COMM", typeof(string));
                table.Columns.Add("MOMDN", typeof(string));
            }
            // An empty text still returns the full column layout, with no rows.
            if (text.Length == 0)
            {
                return table;
            }
            // Full SSNs only for holders of the SSN view key.
            bool fullSsn = CopyUserWithStoredKeys(context.User).Keys.Contains("AGGZSSN");
            SortedDictionary<string, int> found = new SortedDictionary<string, int>(StringComparer.Ordinal);
            foreach (int dfn in store.PatientDfns())
            {
                // Inactive patients are skipped before any matching unless they are included.
                if (!includeInactive && IsInactive(dfn))
                {
                    continue;
                }
                // The duplicate check gets the raw field list, while a search gets the text
                // upper-cased, which TextMatch and NameMatches rely on.
                string alias = duplicateCheck ? DuplicateMatch(dfn, text) : TextMatch(dfn, text.ToUpperInvariant());
                if (alias == null)
                {
                    continue;
                }
                DataRow row = table.NewRow();
                row["DFN"] = dfn;
                row["PATIENT_NAME"] = PatientName(dfn);
                row["Alias"] = alias;
                row["HRN"] = store.GetField(dfn, "AGGPTHRN");
                // Holders of the key get the dashed full SSN; others get MaskSsn's form.
                row["SSN"] = fullSsn ? ShowSsn(store.GetField(dfn, "AGGPTSSN")) : MaskSsn(store.GetField(dfn, "AGGPTSSN"));
                DateTime date;
                row["DOB"] = TryParseDate(store.GetField(dfn, "AGGPTDOB"), out date) ? (object)date : DBNull.Value;
                row["DOD"] = TryParseDate(store.GetField(dfn, "AGGPTDOD"), out date) ? (object)date : DBNull.Value;
                row["SENS_FLAG"] = IsSensitive(dfn) ? "YES" : "NO";
                row["INACTIVE"] = IsInactive(dfn) ? "YES" : "NO";
                if (duplicateCheck)
                {
                    // COMM is the text TableText gives for the stored AGGPTCOM value.
                    row["COMM"] = TableText("9999999.05", store.GetField(dfn, "AGGPTCOM"));
                    row["MOMDN"] = store.GetField(dfn, "AGGMTMDN");
                }
                table.Rows.Add(row);
                found[PatientName(dfn) + "\u0001" + dfn.ToString("D9")] = dfn;
            }
            // Rows sorted by name.
            DataTable sorted = table.Clone();
            // Each DFN appears once in the table, so each matching row is imported exactly once.
            foreach (int dfn in found.Values)
            {
                foreach (DataRow row in table.Rows)
                {
                    if ((int)row["DFN"] == dfn)
                    {
                        sorted.ImportRow(row);
                    }
                }
            }
            return sorted;
        }

        private static string ShowSsn(string ssn)
        {
            // Only a value at least nine long with no dash in its first nine characters is dashed,
            // so "123456789P" becomes "123-45-6789P"; anything else is returned unchanged.
            if (ssn.Length >= 9 && ssn.Substring(0, 9).IndexOf('-') < 0)
            {
                return ssn.Substring(0, 3) + "-" + ssn.Substring(3, 2) + "-" + ssn.Substring(5);
            }
            return ssn;
        }

        /// <summary>The alias text when the patient matches the search text ("" = matched by name or number), else null.</summary>
        private string TextMatch(int dfn, string text)
        {
            // The caller has upper-cased text; digits is the text without dashes, used only for
            // the SSN test.
            string digits = text.Replace("-", "");
            string ssn = store.GetField(dfn, "AGGPTSSN").ToUpperInvariant();
            // Nine digits, or nine digits and P, is read as an SSN and compared only with the SSN:
            // "123-45-6789" matches a stored "123456789", and a mismatch returns null without
            // trying names.
            if ((digits.Length == 9 || (digits.Length == 10 && digits.EndsWith("P"))) && IsDigits(digits.Substring(0, 9)))
            {
                return ssn == digits ? "" : null;
            }
            // Other all-digit text is compared only with the HRN.
            if (IsDigits(text))
            {
                return store.GetField(dfn, "AGGPTHRN").Equals(text, StringComparison.OrdinalIgnoreCase) ? "" : null;
            }
            DateTime date;
            // Text that starts with a digit and has /, - or . after it, or has a comma after its
            // third character and ends in a digit, is tried as a date.
            bool looksLikeDate = (char.IsDigit(text[0]) && text.IndexOfAny(new char[] { '/', '-', '.' }) > 0)
                || (text.IndexOf(',') > 2 && char.IsDigit(text[text.Length - 1]));
            // Only when it also parses is it compared, with the DOB alone; date-like text that
            // does not parse falls through to the name tests.
            if (looksLikeDate && TryParseDate(text, out date))
            {
                DateTime dob;
                return TryParseDate(store.GetField(dfn, "AGGPTDOB"), out dob) && dob.Date == date.Date ? "" : null;
            }
            // A letter and four digits is the last initial and SSN tail: "D6789" matches a last
            // name starting with D and a stored SSN whose characters 6 to 9 are 6789, any P after
            // them being ignored.
            if (text.Length == 5 && char.IsLetter(text[0]) && IsDigits(text.Substring(1)))
            {
                string last = store.GetField(dfn, "AGGPTLNM");
                return last.StartsWith(text.Substring(0, 1), StringComparison.OrdinalIgnoreCase) && ssn.Length >= 9
                    && ssn.Substring(5, 4) == text.Substring(1) ? "" : null;
            }
            // Otherwise an HRN equal ignoring case or a name prefix match returns "", so the row
            // shows no alias.
            if (store.GetField(dfn, "AGGPTHRN").Equals(text, StringComparison.OrdinalIgnoreCase) || NameMatches(PatientName(dfn), text))
            {
                return "";
            }
            // Aliases are tried before legal names, and the first match returns its own text so
            // the Alias column shows what was matched.
            foreach (int ien in store.Records("Alias", dfn, 0))
            {
                string alias = store.GetRecordField(ien, "AGGPTALS");
                if (NameMatches(alias, text))
                {
                    return alias;
                }
            }
            foreach (int ien in store.Records("Legal Name", dfn, 0))
            {
                string legal = store.GetRecordField(ien, "AGGLNMC");
                if (NameMatches(legal, text))
                {
                    return legal;
                }
            }
            return null;
        }

        /// <summary>"LAST,FIRST" search text against a name: each part a prefix of the name's part.</summary>
        private static bool NameMatches(string name, string text)
        {
            // An empty name never matches, so aliases or legal names left blank are passed over.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            // Only the name is upper-cased; both callers already pass upper-case text.
            string upper = name.ToUpperInvariant();
            int comma = text.IndexOf(',');
            // Without a comma the text is a prefix of the whole name: "DO" matches "DOE,JOHN".
            if (comma < 0)
            {
                return upper.StartsWith(text.Trim());
            }
            // The text is split at its first comma and both parts trimmed, so "DOE, J" matches
            // "DOE,JOHN" and also "DOEMAN,JANE".
            string last = text.Substring(0, comma).Trim();
            string first = text.Substring(comma + 1).Trim();
            int nameComma = upper.IndexOf(',');
            string nameLast = nameComma < 0 ? upper : upper.Substring(0, nameComma);
            // A name without a comma has an empty first part, so it only matches text whose first
            // part is empty too, such as "DOE,".
            string nameFirst = nameComma < 0 ? "" : upper.Substring(nameComma + 1).Trim();
            return nameLast.StartsWith(last) && nameFirst.StartsWith(first);
        }

        private static bool IsDigits(string text)
        {
            // An empty text is not numeric, so it never counts as an HRN or SSN search.
            if (text.Length == 0)
            {
                return false;
            }
            foreach (char c in text)
            {
                if (!char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Duplicate check: same SSN, or same last name and first initial with the same birth date,
        /// or same full name when no birth date is given, or an alias with that name.
        /// </summary>
        private string DuplicateMatch(int dfn, string criteria)
        {
            // The sent identifiers are read from the field list and upper-cased; the SSN loses its
            // dashes as AfterPatientChange stores it.
            string last = SentValue(criteria, "AGGPTLNM").ToUpperInvariant();
            string first = SentValue(criteria, "AGGPTFNM").ToUpperInvariant();
            string ssn = SentValue(criteria, "AGGPTSSN").Replace("-", "").ToUpperInvariant();
            DateTime dob;
            bool hasDob = TryParseDate(SentValue(criteria, "AGGPTDOB"), out dob);
            string myLast = store.GetField(dfn, "AGGPTLNM").ToUpperInvariant();
            string myFirst = store.GetField(dfn, "AGGPTFNM").ToUpperInvariant();
            // Only a non-pseudo SSN of at least nine characters is compared; a sent pseudo SSN
            // never matches.
            if (ssn.Length >= 9 && !ssn.EndsWith("P") && store.GetField(dfn, "AGGPTSSN").ToUpperInvariant() == ssn)
            {
                return "";
            }
            DateTime myDob;
            // sameDob needs a sent DOB that parses and a stored DOB on the same day.
            bool sameDob = hasDob && TryParseDate(store.GetField(dfn, "AGGPTDOB"), out myDob) && myDob.Date == dob.Date;
            bool firstInitial = first.Length > 0 && myFirst.Length > 0 && first[0] == myFirst[0];
            // && binds tighter than ||: same last name plus either the same DOB and first initial,
            // or, when no DOB was sent, the exact same first name; "DOE,JOHN" matches a stored
            // "DOE,JIM" with the same birth date.
            if (last.Length > 0 && myLast == last && (sameDob && firstInitial || !hasDob && myFirst == first))
            {
                return "";
            }
            // Same DOB, exact first name and same last initial catch a slightly different last
            // name: "DOE,JANE" matches a stored "DOW,JANE" born the same day.
            if (sameDob && first.Length > 0 && myFirst == first && myLast.Length > 0 && last.Length > 0 && myLast[0] == last[0])
            {
                return "";
            }
            // Aliases are searched with the last name and first initial as prefixes: last DOE and
            // first JANE search "DOE,J", which matches an alias "DOE,JANET".
            if (last.Length > 0)
            {
                foreach (int ien in store.Records("Alias", dfn, 0))
                {
                    string alias = store.GetRecordField(ien, "AGGPTALS");
                    if (NameMatches(alias, last + "," + (first.Length > 0 ? first.Substring(0, 1) : "")))
                    {
                        return alias;
                    }
                }
            }
            return null;
        }

        // ---------------------------------------------------------------- sub-records

        /// <summary>
        /// Adds (A), edits (E/U) or deletes (D) one record of the window's kind and returns RESULT
        /// and the record key. Deleting a missing record succeeds (saves may be sent twice).
        /// </summary>
        private DataTable UpdateRecord(ServerContext context, WindowDef window, string action, int dfn, int parent, int ien, string list)
        {
            // kind is the window's store kind, which CheckRecord switches on.
            string kind = window.Store;
            // The key column is named by the window, RIEN when it names none; callers read the
            // record's key back from it.
            string key = window.Key.Length > 0 ? window.Key : "RIEN";
            // The action is trimmed and upper-cased, so "d " counts as a delete.
            action = action.Trim().ToUpperInvariant();
            if (action == "D")
            {
                // Only an existing record of this kind that belongs to the patient is deleted; dfn
                // 0 skips the patient test, and the lock is probed for the record's own patient.
                if (ien > 0 && store.RecordExists(ien, kind) && (dfn == 0 || store.RecordDfn(ien) == dfn))
                {
                    CheckNotLockedByOther(context, store.RecordDfn(ien));
                    store.DeleteRecord(ien);
                }
                // The given key is returned even when nothing was deleted.
                return ResultWith(1, "", key, ien);
            }
            // A record saved with dfn 0 gets no lock check.
            if (dfn > 0)
            {
                CheckNotLockedByOther(context, dfn);
            }
            // A new record is made for A, or for key 0 with any action other than E or U; an empty
            // action with key 0 adds, while E with key 0 is refused below.
            if (action == "A" || (ien == 0 && action != "E" && action != "U"))
            {
                ien = store.NewRecord(kind, dfn, parent, context.User.Duz);
            }
            else if (ien == 0 || !store.RecordExists(ien, kind))
            {
                // An edit needs an existing record of this same kind; a key of another kind is
                // refused too.
                throw new Refusal("The " + window.Name + " entry " + ien + " does not exist.");
            }
            // Fields are stored before CheckRecord because the checks read the stored values back,
            // not the sent list.
            ApplyFields(kind, dfn, ien, list);
            CheckRecord(kind, ien);
            return ResultWith(1, "", key, ien);
        }

        /// <summary>The server's checks of a stored record.</summary>
        private void CheckRecord(string kind, int ien)
        {
            // The patient and parent come from the record itself, not from the caller's arguments.
            int dfn = store.RecordDfn(ien);
            int parent = store.RecordParent(ien);
            // Kinds not listed below are stored without checks.
            switch (kind)
            {
                case "Alias":
                    Require(ien, "AGGPTALS", "The alias name is required.");
                    break;
                case "Legal Name":
                    Require(ien, "AGGLNMC", "The legal name is required.");
                    break;
                case "Other Tribe":
                    {
                        string tribe = Require(ien, "AGGOTTRI", "The other tribe is required.");
                        // The other tribe is compared exactly with the patient's AGGPTTRI and may
                        // not equal it.
                        if (tribe == store.GetField(dfn, "AGGPTTRI"))
                        {
                            throw new Refusal("The other tribe cannot be the tribe of membership.");
                        }
                        // Another record of the patient with the same tribe, ignoring case,
                        // refuses the save.
                        CheckUnique(kind, ien, dfn, 0, "AGGOTTRI", "This tribe is already listed.");
                        // QuantumProblem gets the patient's AGGPTTRI, AGGPTTRQ and AGGPTBLQ with
                        // all other tribes, the one just stored included; any text it returns
                        // refuses the save.
                        string problem = QuantumProblem(store.GetField(dfn, "AGGPTTRI"), store.GetField(dfn, "AGGPTTRQ"),
                            store.GetField(dfn, "AGGPTBLQ"), OtherTribesOf(dfn));
                        if (problem != null)
                        {
                            throw new Refusal(problem);
                        }
                        break;
                    }
                case "Other Language":
                    Require(ien, "AGGLGOTH", "The language is required.");
                    CheckUnique(kind, ien, dfn, 0, "AGGLGOTH", "This language is already listed.");
                    break;
                case "Internet Access":
                    Require(ien, "AGGINAM", "The internet access method is required.");
                    CheckUnique(kind, ien, dfn, 0, "AGGINAM", "This access method is already listed.");
                    break;
                case "Medicaid Eligibility":
                    // Medicaid periods are compared only with the other periods under the same
                    // Medicaid record.
                    CheckPeriod(kind, ien, 0, parent, "AGGMDESD", "AGGMDEED", null);
                    break;
                case "Medicare Eligibility":
                    // Medicare periods are compared across the patient, but only with periods of
                    // the same AGGMCCOV value.
                    CheckPeriod(kind, ien, dfn, 0, "AGGMCESD", "AGGMCEED", "AGGMCCOV");
                    break;
                case "Private Insurance":
                    // -1 checks the date order only: policy dates may be empty, and entries may
                    // overlap.
                    CheckPeriod(kind, ien, -1, -1, "AGGPHESD", "AGGPHEED", null);
                    break;
                case "Medicaid":
                    Require(ien, "AGGMDNUM", "The Medicaid number is required.");
                    break;
                case "Medicare":
                    Require(ien, "AGGMCNUM", "The Medicare number is required.");
                    break;
            }
        }

        private string Require(int ien, string code, string message)
        {
            // The stored value is returned so callers can reuse it.
            string value = store.GetRecordField(ien, code);
            if (value.Length == 0)
            {
                throw new Refusal(message);
            }
            return value;
        }

        private void CheckUnique(string kind, int ien, int dfn, int parent, string code, string message)
        {
            // The value is compared ignoring case with every other record of the kind under the
            // same patient and parent, so "English" clashes with "ENGLISH".
            string value = store.GetRecordField(ien, code);
            foreach (int other in store.Records(kind, dfn, parent))
            {
                if (other != ien && store.GetRecordField(other, code).Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    throw new Refusal(message);
                }
            }
        }

        /// <summary>
        /// A period needs a start on or before its end, and must not overlap the other periods of
        /// the same patient (dfn) or parent record (for the same coverage when coverageCode is set);
        /// dfn -1 checks the order only.
        /// </summary>
        private void CheckPeriod(string kind, int ien, int dfn, int parent, string startCode, string endCode, string coverageCode)
        {
            DateTime start;
            DateTime end;
            bool hasStart = TryParseDate(store.GetRecordField(ien, startCode), out start);
            bool hasEnd = TryParseDate(store.GetRecordField(ien, endCode), out end);
            // With dfn 0 or more a start date is required; only dfn -1 lets it be empty.
            if (dfn >= 0 && !hasStart)
            {
                throw new Refusal("The start date of the eligibility period is required.");
            }
            // An end on the start day passes; the message shows both dates in the MMM dd, yyyy
            // form.
            if (hasStart && hasEnd && end < start)
            {
                throw new Refusal("The end date " + end.ToString("MMM dd, yyyy", Invariant) + " is before the start date " + start.ToString("MMM dd, yyyy", Invariant) + ".");
            }
            if (dfn < 0)
            {
                return;
            }
            foreach (int other in store.Records(kind, dfn, parent))
            {
                if (other == ien)
                {
                    continue;
                }
                // With a coverage code, periods of another coverage may overlap this one freely.
                if (coverageCode != null && store.GetRecordField(other, coverageCode) != store.GetRecordField(ien, coverageCode))
                {
                    continue;
                }
                DateTime otherStart;
                DateTime otherEnd;
                // Other periods without a parseable start are ignored.
                if (!TryParseDate(store.GetRecordField(other, startCode), out otherStart))
                {
                    continue;
                }
                bool otherHasEnd = TryParseDate(store.GetRecordField(other, endCode), out otherEnd);
                // A missing end counts as open to DateTime.MaxValue: a period from the 1st with no
                // end clears one that ended the day before, but clashes with one ending on the
                // 1st.
                if (Overlaps(start, hasEnd ? end : DateTime.MaxValue, otherStart, otherHasEnd ? otherEnd : DateTime.MaxValue))
                {
                    throw new Refusal("The eligibility period overlaps the period starting " + otherStart.ToString("MMM dd, yyyy", Invariant)
                        + (otherHasEnd ? " and ending " + otherEnd.ToString("MMM dd, yyyy", Invariant) : "") + ".");
                }
            }
        }

        internal static bool Overlaps(DateTime start1, DateTime end1, DateTime start2, DateTime end2)
        {
            // Both ends are inclusive and compared by day, so two periods sharing a single day
            // overlap.
            return start1.Date <= end2.Date && start2.Date <= end1.Date;
        }

        /// <summary>Active: an eligibility period (or the policy's effective dates) covering today.</summary>
        private bool IsRecordActive(int ien)
        {
            string kind = store.RecordKind(ien);
            List<int> periods;
            string startCode;
            string endCode;
            switch (kind)
            {
                case "Medicare":
                    // Medicare activity looks at every Medicare Eligibility period of the patient,
                    // not only at periods under this record.
                    periods = store.Records("Medicare Eligibility", store.RecordDfn(ien), 0);
                    startCode = "AGGMCESD";
                    endCode = "AGGMCEED";
                    break;
                case "Medicaid":
                    // Medicaid activity uses only the periods under this record.
                    periods = store.Records("Medicaid Eligibility", 0, ien);
                    startCode = "AGGMDESD";
                    endCode = "AGGMDEED";
                    break;
                case "Private Insurance":
                    // A policy entry is its own single period.
                    periods = new List<int>(new int[] { ien });
                    startCode = "AGGPHESD";
                    endCode = "AGGPHEED";
                    break;
                default:
                    // Records of any other kind always count as active.
                    return true;
            }
            foreach (int period in periods)
            {
                DateTime start;
                DateTime end;
                bool hasStart = TryParseDate(store.GetRecordField(period, startCode), out start);
                bool hasEnd = TryParseDate(store.GetRecordField(period, endCode), out end);
                // A period without a start is skipped except for private insurance, where it means
                // no lower bound; a start after today is not yet active.
                if ((!hasStart && kind != "Private Insurance") || (hasStart && start.Date > DateTime.Today))
                {
                    continue;
                }
                // An open end, or an end today or later, makes the record active; with no such
                // period it is inactive.
                if (!hasEnd || end.Date >= DateTime.Today)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>UPDATE ALIASES^DFN^A|U|D^RIEN^F.</summary>
        private DataTable UpdateAliases(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            // Piece 1 is the DFN, piece 2 the action, piece 3 the record key, and the fields start
            // at piece 4.
            return UpdateRecord(context, RequireWindow("Aliases"), Piece(p, 2), dfn, 0, ToInt(Piece(p, 3)), FieldList(p, 4));
        }

        /// <summary>UPDATE LEGAL NAMES^DFN^A|U|D^RIEN^F.</summary>
        private DataTable UpdateLegalNames(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            // The same layout as UpdateAliases, against the Legal Names window.
            return UpdateRecord(context, RequireWindow("Legal Names"), Piece(p, 2), dfn, 0, ToInt(Piece(p, 3)), FieldList(p, 4));
        }

        /// <summary>
        /// UPDATE MEDICAID^DFN^A|E^Medicaid^RIEN^^F (the insurer defaults to the Medicaid insurer of
        /// the state) and UPDATE MEDICAID^DFN^A|E|D^Medicaid Eligibility^RIEN^MIEN^F.
        /// </summary>
        private DataTable UpdateMedicaid(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            string action = Piece(p, 2);
            // Piece 3 names the window, Medicaid when empty, and that window's store picks which
            // of the two forms follows.
            WindowDef window = RequireWindow(Piece(p, 3).Length > 0 ? Piece(p, 3) : "Medicaid");
            string list = FieldList(p, 4);
            if (window.Store == "Medicaid Eligibility")
            {
                // For a period, piece 4 is the parent Medicaid record and piece 5 the period's own
                // key.
                int parent = ToInt(Piece(p, 4));
                // The parent must exist as a Medicaid record before any period is saved under it.
                if (!store.RecordExists(parent, "Medicaid"))
                {
                    throw new Refusal("The Medicaid entry " + parent + " does not exist.");
                }
                return UpdateRecord(context, window, action, dfn, parent, ToInt(Piece(p, 5)), list);
            }
            // For the Medicaid record itself, piece 4 is its key.
            DataTable result = UpdateRecord(context, window, action, dfn, 0, ToInt(Piece(p, 4)), list);
            // The key is read back from RIEN, so an added record's new key is the one filled
            // below.
            int ien = (int)result.Rows[0]["RIEN"];
            // An insurer is filled only when the saved record has none, preferring one for the
            // state in AGGMDSTE; a sent insurer is kept.
            if (action != "D" && store.GetRecordField(ien, "AGGMDINS").Length == 0)
            {
                store.SetRecordField(ien, "AGGMDINS", DefaultInsurer("MEDICAID", store.GetRecordField(ien, "AGGMDSTE")));
            }
            return result;
        }

        /// <summary>
        /// UPDATE MEDICARE^DFN^A|E^Medicare^^F (one Medicare record per patient; the insurer
        /// defaults to the Medicare insurer) and UPDATE MEDICARE^DFN^A|E|D^Medicare Eligibility^MIEN^F.
        /// </summary>
        private DataTable UpdateMedicare(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            string action = Piece(p, 2);
            WindowDef window = RequireWindow(Piece(p, 3).Length > 0 ? Piece(p, 3) : "Medicare");
            string list = FieldList(p, 4);
            if (window.Store == "Medicare Eligibility")
            {
                // Medicare periods are patient children with no parent, and piece 4 is their key.
                return UpdateRecord(context, window, action, dfn, 0, ToInt(Piece(p, 4)), list);
            }
            // The patient's first Medicare record, if any, is the one saved.
            List<int> existing = store.Records("Medicare", dfn, 0);
            int ien = existing.Count > 0 ? existing[0] : 0;
            if (action.ToUpperInvariant() != "D")
            {
                // Any action but D is replaced, so a sent A edits an existing record and a sent E
                // adds when none exists; D is passed on and deletes the existing record.
                action = ien > 0 ? "E" : "A";
            }
            DataTable result = UpdateRecord(context, window, action, dfn, 0, ien, list);
            ien = (int)result.Rows[0]["RIEN"];
            if (action != "D" && store.GetRecordField(ien, "AGGMCINS").Length == 0)
            {
                // Without a state the first insurer of type MEDICARE is used.
                store.SetRecordField(ien, "AGGMCINS", DefaultInsurer("MEDICARE", ""));
            }
            return result;
        }

        /// <summary>The insurer of a type (HIDE_WINDOW), preferring one of the given state.</summary>
        private string DefaultInsurer(string type, string stateIen)
        {
            // The state row is looked up by its IEN; when it is null, no state preference applies.
            TableRow state = data.FindTableRow("5", ToInt(stateIen));
            string first = "";
            foreach (TableRow insurer in data.TableRows("9999999.18"))
            {
                // Only insurers whose HIDE_WINDOW equals the type, ignoring case, are candidates.
                if (!insurer.Get("HIDE_WINDOW").Equals(type, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // The first candidate in table order is kept as the fallback.
                if (first.Length == 0)
                {
                    first = insurer.Ien.ToString();
                }
                // A candidate whose STATE equals the state's ABBR, ignoring case, is returned at
                // once.
                if (state != null && insurer.Get("STATE").Equals(state.Get("ABBR"), StringComparison.OrdinalIgnoreCase))
                {
                    return insurer.Ien.ToString();
                }
            }
            // Without a state match the first candidate is returned, or "" when there is none.
            return first;
        }

        /// <summary>
        /// UPDATE A MULTIPLE RECORD^window^A|E|D^parentKey^subIEN^F: the save of one row of a
        /// multiple (other tribes, languages, internet access, eligibility periods, histories).
        /// </summary>
        private DataTable UpdateMultipleRecord(ServerContext context, string[] p)
        {
            WindowDef window = RequireWindow(Piece(p, 1));
            // Windows of the patient record itself and windows whose store is "none" are refused.
            if (window.IsPatient || window.Store == "none")
            {
                throw new ServerException("'" + window.Name + "' is not a window of sub-records.");
            }
            // Piece 3 is a DFN when the window's parent is the patient, otherwise the key of a
            // parent record.
            string parentKey = Piece(p, 3);
            int dfn;
            int parent = 0;
            if (window.Parent == "patient")
            {
                dfn = RequireDfn(parentKey);
            }
            else
            {
                parent = ToInt(parentKey);
                // The parent must exist with the kind named by window.Parent, and its patient
                // becomes dfn, so lock and ownership checks follow the parent's patient.
                if (!store.RecordExists(parent, window.Parent))
                {
                    throw new Refusal("The " + window.Parent + " entry " + parentKey + " does not exist.");
                }
                dfn = store.RecordDfn(parent);
            }
            // The action is piece 2, the record key piece 4, and the fields start at piece 5.
            return UpdateRecord(context, window, Piece(p, 2), dfn, parent, ToInt(Piece(p, 4)), FieldList(p, 5));
        }

        // ---------------------------------------------------------------- private insurance

        /// <summary>
        /// UPDATE PRIVATE INSUR^A|E^DFN^PIIEN^PLIEN^F: the patient's entry on a policy. PHOLD names an
        /// existing policy to join; otherwise a new policy is made from the holder fields, its holder
        /// being the patient named by PPAT or SAME (or nobody registered). Returns RESULT, AGGPIIEN, AGGPLIEN.
        /// </summary>
        private DataTable UpdatePrivateInsurance(ServerContext context, string[] p)
        {
            string action = Piece(p, 1).ToUpperInvariant();
            int dfn = RequireDfn(Piece(p, 2));
            int entry = ToInt(Piece(p, 3));
            string list = FieldList(p, 4);
            // The patient's lock is probed before anything else, deletes included.
            CheckNotLockedByOther(context, dfn);
            // PHOLD, when sent, is the key of the policy to join.
            int policy = ToInt(SentValue(list, "PHOLD"));
            if (policy == 0)
            {
                // The pickers' hidden PHOLD box does not reach the save: the policy whose holder
                // fields the holder search filled in is the one joined.
                policy = MatchingPolicy(ToInt(SentValue(list, "AGGPIINS")), SentValue(list, "AGGPIHLN"), SentValue(list, "AGGPINUM"));
            }
            // A policy found either way must exist as a Policy record.
            if (policy > 0 && !store.RecordExists(policy, "Policy"))
            {
                throw new Refusal("The policy " + policy + " does not exist.");
            }
            if (action == "D")
            {
                // Only an entry of this patient is removed, and its policy with it when no entries
                // remain.
                if (store.RecordExists(entry, "Private Insurance") && store.RecordDfn(entry) == dfn)
                {
                    RemovePolicyEntry(entry);
                }
                // A delete returns the sent entry key, and as AGGPLIEN the number in piece 4.
                return ResultWith(1, "", "AGGPIIEN", entry, "AGGPLIEN", ToInt(Piece(p, 4)));
            }
            string insurer = SentValue(list, "AGGPIINS");
            // An entry key of 0 means an add even when the action says E.
            if (action == "A" || entry == 0)
            {
                if (policy == 0)
                {
                    // A new policy needs a non-zero insurer.
                    if (ToInt(insurer) == 0)
                    {
                        throw new Refusal("The insurer of the policy is required.");
                    }
                    // Policies are stored with no patient or parent, which is how MatchingPolicy
                    // lists them all.
                    policy = store.NewRecord("Policy", 0, 0, context.User.Duz);
                }
                // A patient may hold only one entry per policy.
                List<int> existing = store.Records("Private Insurance", dfn, policy);
                if (existing.Count > 0)
                {
                    throw new Refusal("The patient is already a member of this policy (entry " + existing[0] + ").");
                }
                // The entry is stored under the policy as parent and under the patient as dfn.
                entry = store.NewRecord("Private Insurance", dfn, policy, context.User.Duz);
            }
            else
            {
                // An edit must name an existing entry of this patient.
                if (!store.RecordExists(entry, "Private Insurance") || store.RecordDfn(entry) != dfn)
                {
                    throw new Refusal("The private insurance entry " + entry + " does not exist for this patient.");
                }
                // Naming another policy moves the entry there, and the old policy is deleted if it
                // has no entries left.
                if (policy > 0 && policy != store.RecordParent(entry))
                {
                    int old = store.RecordParent(entry);
                    store.SetRecordParent(entry, policy);
                    DropEmptyPolicy(old);
                }
            }
            // The policy is reread from the entry, so every path below works on the entry's actual
            // policy.
            policy = store.RecordParent(entry);
            // PPAT wins over SAME; a number greater than 0 names a registered patient as the
            // holder.
            string holder = SentValue(list, "PPAT").Length > 0 ? SentValue(list, "PPAT") : SentValue(list, "SAME");
            if (ToInt(holder) > 0)
            {
                // RequireDfn refuses a holder who is not a patient; the holder's DFN is kept on
                // the policy as HOLDER_DFN.
                int holderDfn = RequireDfn(holder);
                store.SetRecordField(policy, "HOLDER_DFN", holderDfn.ToString());
            }
            string policyInsurer = store.GetRecordField(policy, "AGGPIINS");
            // A sent insurer different from the policy's stored one is refused; an empty value on
            // either side passes.
            if (policyInsurer.Length > 0 && ToInt(insurer) > 0 && ToInt(insurer) != ToInt(policyInsurer))
            {
                throw new Refusal("The selected policy belongs to another insurer.");
            }
            // Sent fields are stored before the holder fill, so values the user sent are kept and
            // only empty holder fields come from the holder's registration.
            ApplyFields("Private Insurance", dfn, entry, list);
            if (ToInt(holder) > 0)
            {
                FillHolderFromPatient(policy, ToInt(holder));
            }
            // The holder name is read from the policy record; with no holder patient and no name
            // sent the save is refused.
            if (store.GetRecordField(policy, "AGGPIHLN").Length == 0)
            {
                throw new Refusal("The policy holder's name is required.");
            }
            // CheckRecord for this kind only tests that the entry's end date is not before its
            // start.
            CheckRecord("Private Insurance", entry);
            return ResultWith(1, "", "AGGPIIEN", entry, "AGGPLIEN", policy);
        }

        /// <summary>The policy of this insurer, holder name and policy number (0 when none).</summary>
        private int MatchingPolicy(int insurer, string holderName, string number)
        {
            // Without all three values no policy is matched.
            if (insurer == 0 || holderName.Length == 0 || number.Length == 0)
            {
                return 0;
            }
            foreach (int policy in store.Records("Policy", 0, 0))
            {
                // The insurer is compared as a number, holder name and number ignoring case; the
                // first policy in Records order wins.
                if (ToInt(store.GetRecordField(policy, "AGGPIINS")) == insurer
                    && store.GetRecordField(policy, "AGGPIHLN").Equals(holderName, StringComparison.OrdinalIgnoreCase)
                    && store.GetRecordField(policy, "AGGPINUM").Equals(number, StringComparison.OrdinalIgnoreCase))
                {
                    return policy;
                }
            }
            return 0;
        }

        /// <summary>Holder fields left empty on the policy are taken from the holder's registration.</summary>
        private void FillHolderFromPatient(int policy, int holder)
        {
            foreach (KeyValuePair<string, string> pair in HolderValues(holder))
            {
                if (store.GetRecordField(policy, pair.Key).Length == 0)
                {
                    // Only empty policy fields are filled, each with the part of the patient's
                    // value before the first FS, its internal value.
                    store.SetRecordField(policy, pair.Key, pair.Value.Split(FS)[0]);
                }
            }
        }

        /// <summary>The policy holder fields a registered patient gives (internal values).</summary>
        private List<KeyValuePair<string, string>> HolderValues(int holder)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            // The holder name comes from PatientName rather than from a single field.
            list.Add(new KeyValuePair<string, string>("AGGPIHLN", PatientName(holder)));
            // Each row pairs a policy field with the patient field it is copied from.
            string[,] map =
            {
                { "AGGPIHAD", "AGGPTAD1" }, { "AGGPIHCY", "AGGPTCTY" }, { "AGGPIHST", "AGGPTSTE" }, { "AGGPIHZP", "AGGPTZIP" },
                { "AGGPIHPH", "AGGPTHPH" }, { "AGGPIHDB", "AGGPTDOB" }, { "AGGPIHSX", "AGGPTSEX" }, { "AGGPIEMP", "AGGPTEPL" },
                { "AGGPIEMS", "AGGEMSTS" }
            };
            for (int i = 0; i < map.GetLength(0); i++)
            {
                // Values are taken as stored, with any FS-separated parts; FillHolderFromPatient
                // keeps only the first.
                list.Add(new KeyValuePair<string, string>(map[i, 0], store.GetField(holder, map[i, 1])));
            }
            return list;
        }

        private void RemovePolicyEntry(int entry)
        {
            // The parent is read before the entry is deleted, because it is needed afterwards to
            // drop the policy.
            int policy = store.RecordParent(entry);
            store.DeleteRecord(entry);
            DropEmptyPolicy(policy);
        }

        private void DropEmptyPolicy(int policy)
        {
            // A policy is deleted only when no Private Insurance entry remains under it; a key of
            // 0 or a missing policy does nothing.
            if (policy > 0 && store.RecordExists(policy, "Policy") && store.Records("Private Insurance", 0, policy).Count == 0)
            {
                store.DeleteRecord(policy);
            }
        }

        /// <summary>
        /// UPDATE POLICY MEMBER^DFN^INS^PLIEN^A|E|D^F: adds, changes or removes a member (MBDFN in F,
        /// else DFN) of the policy. The member form's own save (no F) changes nothing.
        /// </summary>
        private DataTable UpdatePolicyMember(ServerContext context, string[] p)
        {
            // Piece 1 is the DFN, piece 3 the policy, piece 4 the action, and the fields start at
            // piece 5.
            string list = FieldList(p, 5);
            string action = Piece(p, 4).ToUpperInvariant();
            int policy = ToInt(Piece(p, 3));
            // Such a save returns success before the policy is even checked.
            if (list.Length == 0 && action != "A" && action != "D")
            {
                return Result(1, "");
            }
            if (!store.RecordExists(policy, "Policy"))
            {
                throw new Refusal("The policy " + Piece(p, 3) + " does not exist.");
            }
            // MBDFN in the fields names the member; without it the patient in piece 1 is the
            // member.
            int member = ToInt(SentValue(list, "MBDFN"));
            if (member == 0)
            {
                member = ToInt(Piece(p, 1));
            }
            // The entry comes from AGGPIIEN when sent, else from the member's first entry on this
            // policy, 0 when none.
            int entry = ToInt(SentValue(list, "AGGPIIEN"));
            if (entry == 0 && member > 0)
            {
                List<int> found = store.Records("Private Insurance", member, policy);
                entry = found.Count > 0 ? found[0] : 0;
            }
            if (action == "D")
            {
                // Only an entry on this policy is removed, after probing the lock of that entry's
                // patient; the policy goes too when left empty.
                if (store.RecordExists(entry, "Private Insurance") && store.RecordParent(entry) == policy)
                {
                    CheckNotLockedByOther(context, store.RecordDfn(entry));
                    RemovePolicyEntry(entry);
                }
                // The entry key is returned, 0 when no entry was found.
                return ResultWith(1, "", "AGGPIIEN", entry);
            }
            // The member must be a registered patient; RequireDfn takes the text form of the
            // number.
            member = RequireDfn(member.ToString());
            CheckNotLockedByOther(context, member);
            // A member with no entry yet is added to the policy.
            if (entry == 0)
            {
                entry = store.NewRecord("Private Insurance", member, policy, context.User.Duz);
            }
            else if (!store.RecordExists(entry, "Private Insurance") || store.RecordParent(entry) != policy)
            {
                // An AGGPIIEN that is not on this policy is refused rather than moved.
                throw new Refusal("The member entry " + entry + " is not on this policy.");
            }
            // The fields are stored under the member's DFN; the check that follows only tests the
            // date order.
            ApplyFields("Private Insurance", member, entry, list);
            CheckRecord("Private Insurance", entry);
            return ResultWith(1, "", "AGGPIIEN", entry);
        }
    }
}
