// Replacement of the remote M (RPMS) server: a stand-in, not the real server. Written from this
// program's callers only. This file: the window engine, one generic handler set driven by the
// window definitions of the data files: definitions, choices, lookup tables, BUILD WINDOW
// DISPLAY/MANY/MULTIPLE rendered from the store, and the parsing and storing of CODE=value lists
// sent by the UPDATE commands (values checked against their field type, choice list or table).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace ServerStandIn
{
    public sealed partial class MServer
    {
        /// <summary>Columns returned as Int32 (keys).</summary>
        private static readonly string[] IntColumns = { "DFN", "RIEN", "MIEN", "AGGPIIEN", "AGGPLIEN", "MBDFN" };

        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        // ---------------------------------------------------------------- dates

        /// <summary>Parses a date as the program sends it; false for empty, unparseable or before 1800 ("Jan 01, 0001").</summary>
        internal static bool TryParseDate(string text, out DateTime date)
        {
            date = DateTime.MinValue;
            string s = (text ?? "").Replace("\"", "").Trim();
            if (s.Length == 0)
            {
                return false;
            }
            string[] formats =
            {
                "MMM dd, yyyy", "MMM d, yyyy", "MMM dd, yyyy HH:mm", "MMM dd, yyyy@HH:mm", "MMM dd, yyyy hh:mm tt",
                "MMM dd, yyyy HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss", "M/d/yyyy",
                "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "MM/dd/yyyy", "d.M.yyyy", "d/M/yyyy", "yyyyMMdd"
            };
            bool ok = DateTime.TryParseExact(s, formats, Invariant, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(s, Invariant, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date);
            return ok && date.Year >= 1800;
        }

        internal static string StoreDate(DateTime date, bool withTime)
        {
            return withTime ? date.ToString("yyyy-MM-dd HH:mm", Invariant) : date.ToString("yyyy-MM-dd", Invariant);
        }

        internal static string ShowDate(string stored)
        {
            DateTime date;
            return TryParseDate(stored, out date) ? date.ToString("MMM dd, yyyy", Invariant) : "";
        }

        // ---------------------------------------------------------------- definitions, choices, tables

        /// <summary>GET WINDOW DEFINITION^win^C|O (empty win = every window); BQI GET VFILE DISPLAY^win^R.</summary>
        private DataTable GetWindowDefinition(ServerContext context, string[] p)
        {
            string name = Piece(p, 1);
            DataTable table = new DataTable();
            foreach (string column in ServerData.DefinitionColumns)
            {
                table.Columns.Add(column, typeof(string));
            }
            List<WindowDef> list = new List<WindowDef>();
            if (name.Length == 0)
            {
                list.AddRange(data.Windows());
            }
            else
            {
                WindowDef window = data.Window(name);
                if (window == null)
                {
                    throw new ServerException("The window '" + name + "' is not defined on the server.");
                }
                list.Add(window);
                // A patient form's definition carries the sub-windows of its multiple fields as
                // well; the forms pick their rows by VFILE_NAME or VFILE_NUMBER.
                foreach (FieldDef field in window.Fields)
                {
                    if (Piece(p, 2) == "C" && window.IsPatient && field.CodeType == "M" && data.Window(field["MULT_REF"]) != null)
                    {
                        list.Add(data.Window(field["MULT_REF"]));
                    }
                }
            }
            foreach (WindowDef window in list)
            {
                foreach (FieldDef field in window.Fields)
                {
                    DataRow row = table.NewRow();
                    foreach (string column in ServerData.DefinitionColumns)
                    {
                        row[column] = field[column];
                    }
                    // Sub-windows carry their load, save and delete calls (the client reads row 0;
                    // deletes go through the save call, which carries {TRANSTYPE}).
                    if (window.DisplayRpc.Length > 0 || window.EditRpc.Length > 0)
                    {
                        row["DISPLAY_RPC"] = window.DisplayRpc;
                        row["DISPLAY_RPC_PARAM"] = window.DisplayRpcParam;
                        row["EDIT_RPC"] = window.EditRpc;
                        row["EDIT_RPC_PARAM"] = window.EditRpcParam;
                        row["DELETE_RPC"] = window.EditRpc;
                        row["DELETE_RPC_PARAM"] = window.EditRpcParam;
                    }
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        /// <summary>GET WINDOW CHOICE^FormType|VFILE^CODE: the code's choice list.</summary>
        private DataTable GetWindowChoice(ServerContext context, string[] p)
        {
            DataTable table = NewTable("CHOICE_CODE", typeof(string), "CHOICE_TEXT", typeof(string),
                "CHOICE_HELP", typeof(string), "HELP_ASSOC", typeof(string));
            foreach (string[] choice in data.Choices(Piece(p, 2)))
            {
                table.Rows.Add(choice[0], choice[1], choice[2], "");
            }
            return table;
        }

        private DataTable TableShape(string tableName)
        {
            DataTable table = NewTable("IEN", typeof(int), "Column1", typeof(string));
            foreach (string column in data.TableColumns(tableName))
            {
                table.Columns.Add(column, typeof(string));
            }
            return table;
        }

        private void AddTableRow(DataTable table, TableRow entry)
        {
            DataRow row = table.NewRow();
            row["IEN"] = entry.Ien;
            row["Column1"] = entry.Name;
            foreach (KeyValuePair<string, string> extra in entry.Extra)
            {
                row[extra.Key] = extra.Value;
            }
            table.Rows.Add(row);
        }

        /// <summary>GET WINDOW DEF TABLE^TABLE and BQI GET VFILE TABLE^TABLE: every row, IEN and Column1 (+ extras).</summary>
        private DataTable GetWindowDefTable(ServerContext context, string[] p)
        {
            string tableName = Piece(p, 1);
            if (!data.HasTable(tableName))
            {
                throw new ServerException("The table '" + tableName + "' does not exist on the server.");
            }
            return TableWithRows(tableName);
        }

        /// <summary>Every row of a table of tables.txt, IEN and Column1 (+ extras); empty when it has none.</summary>
        private DataTable TableWithRows(string tableName)
        {
            DataTable table = TableShape(tableName);
            foreach (TableRow entry in data.TableRows(tableName))
            {
                AddTableRow(table, entry);
            }
            return table;
        }

        /// <summary>
        /// WINDOW TABLE LOOKUP^TABLE^text^screen: rows whose name contains the text (or whose IEN
        /// is the text); a screen "COLUMN=value" keeps rows whose extra column has that value.
        /// </summary>
        private DataTable WindowTableLookup(ServerContext context, string[] p)
        {
            string tableName = Piece(p, 1);
            string text = Piece(p, 2).ToUpperInvariant();
            string screen = Piece(p, 3);
            if (!data.HasTable(tableName))
            {
                throw new ServerException("The table '" + tableName + "' does not exist on the server.");
            }
            DataTable table = TableShape(tableName);
            foreach (TableRow entry in data.TableRows(tableName))
            {
                bool match = text.Length == 0 || entry.Name.ToUpperInvariant().Contains(text) || entry.Ien.ToString() == text;
                int eq = screen.IndexOf('=');
                if (match && eq > 0)
                {
                    match = entry.Get(screen.Substring(0, eq).Trim()).Equals(screen.Substring(eq + 1).Trim(), StringComparison.OrdinalIgnoreCase);
                }
                if (match)
                {
                    AddTableRow(table, entry);
                }
            }
            return table;
        }

        /// <summary>The display name of a table entry ("" when unknown); table 9000001 = patients.</summary>
        private string TableText(string tableName, string ien)
        {
            int key = ToInt(ien);
            if (tableName == "9000001")
            {
                return store.PatientExists(key) ? PatientName(key) : "";
            }
            TableRow row = data.FindTableRow(tableName, key);
            return row == null ? "" : row.Name;
        }

        // ---------------------------------------------------------------- reading values

        private WindowDef RequireWindow(string name)
        {
            WindowDef window = data.Window(name);
            if (window == null)
            {
                throw new ServerException("The window '" + name + "' is not defined on the server.");
            }
            return window;
        }

        /// <summary>A field definition of the same window by code.</summary>
        private static FieldDef FindField(IList<FieldDef> fields, string code)
        {
            foreach (FieldDef field in fields)
            {
                if (field.Code == code)
                {
                    return field;
                }
            }
            return null;
        }

        /// <summary>
        /// The internal (stored) value of a field for a patient (ien 0) or a record (ien &gt; 0);
        /// ien -1 reads only the overrides. ON=parent/patient, FIELD=, FROM= and CALC= are applied.
        /// </summary>
        private string ReadValue(FieldDef field, IList<FieldDef> fields, int dfn, int ien, IDictionary<string, string> overrides)
        {
            string value;
            if (overrides != null && overrides.TryGetValue(field.Code, out value))
            {
                return value;
            }
            string calc = field["CALC"];
            if (calc.Length > 0)
            {
                return Calculate(calc, field, dfn, ien);
            }
            string from = field["FROM"];
            if (from.Length > 0)
            {
                string[] parts = from.Split(':');
                FieldDef source = FindField(fields, parts[0]);
                if (source == null)
                {
                    return "";
                }
                TableRow entry = data.FindTableRow(source.Table, ToInt(ReadValue(source, fields, dfn, ien, overrides)));
                if (entry == null)
                {
                    return "";
                }
                string column = parts.Length > 1 ? parts[1] : field.Code;
                return column == "Column1" ? entry.Name : entry.Get(column);
            }
            if (ien < 0)
            {
                return "";
            }
            string on = field["ON"];
            if (on == "patient" || ien == 0)
            {
                int owner = ien > 0 ? store.RecordDfn(ien) : dfn;
                return store.GetField(owner, field.StoredCode);
            }
            if (on == "parent")
            {
                int parent = store.RecordParent(ien);
                return parent > 0 ? store.GetRecordField(parent, field.StoredCode) : "";
            }
            return store.GetRecordField(ien, field.StoredCode);
        }

        /// <summary>Values the server computes (CALC= in fields.txt).</summary>
        private string Calculate(string calc, FieldDef field, int dfn, int ien)
        {
            int owner = ien > 0 ? store.RecordDfn(ien) : dfn;
            switch (calc)
            {
                case "PTNAME":
                    return owner > 0 ? PatientName(owner) : "";
                case "AGE":
                    return owner > 0 ? PatientAge(owner) : "";
                case "DFN":
                    return owner > 0 ? owner.ToString() : "";
                case "DOB":
                    return owner > 0 ? ShowDate(store.GetField(owner, "AGGPTDOB")) : "";
                case "KEY":
                    return ien > 0 ? ien.ToString() : "";
                case "PARENT":
                    return ien > 0 ? store.RecordParent(ien).ToString() : "";
                case "STATUS":
                    return ien > 0 ? (IsRecordActive(ien) ? "ACTIVE" : "INACTIVE") : "";
                case "TRIBES":
                    return ListText(owner, "Other Tribe", "AGGOTTRI", "AGGOTTRQ");
                case "LANGUAGES":
                    return ListText(owner, "Other Language", "AGGLGOTH", null);
                case "INTERNET":
                    return ListText(owner, "Internet Access", "AGGINAM", null);
                case "CREATOR":
                    return ien > 0 ? RecordCreator(ien) : "";
                case "CREATED":
                    return ien > 0 ? StoreDate(store.RecordCreated(ien), false) : "";
                case "NOTREG":
                    {
                        int policy = ien > 0 ? store.RecordParent(ien) : 0;
                        return policy > 0 && ToInt(store.GetRecordField(policy, "HOLDER_DFN")) == 0 ? "Y" : "N";
                    }
                default:
                    // NONE and unknown: client-side fields (pickers, flags) with no stored value.
                    return "";
            }
        }

        private string RecordCreator(int ien)
        {
            return store.RecordCreatedBy(ien);
        }

        /// <summary>"LAST,FIRST MIDDLE SUFFIX" from the name fields.</summary>
        internal string PatientName(int dfn)
        {
            string name = store.GetField(dfn, "AGGPTLNM") + "," + store.GetField(dfn, "AGGPTFNM");
            foreach (string code in new string[] { "AGGPTMNM", "AGGPTSFX" })
            {
                string part = store.GetField(dfn, code);
                if (part.Length > 0)
                {
                    name += " " + part;
                }
            }
            return name == "," ? "" : name;
        }

        internal string PatientAge(int dfn)
        {
            DateTime dob;
            if (!TryParseDate(store.GetField(dfn, "AGGPTDOB"), out dob))
            {
                return "";
            }
            DateTime until = DateTime.Today;
            DateTime dod;
            if (TryParseDate(store.GetField(dfn, "AGGPTDOD"), out dod))
            {
                until = dod;
            }
            int years = until.Year - dob.Year;
            if (until < dob.AddYears(years))
            {
                years--;
            }
            return Math.Max(0, years).ToString();
        }

        /// <summary>A readable list of a patient's sub-records: "NAME (quantum), NAME".</summary>
        private string ListText(int dfn, string kind, string code, string extraCode)
        {
            if (dfn <= 0)
            {
                return "";
            }
            List<string> parts = new List<string>();
            WindowDef window = WindowOfStore(kind);
            FieldDef field = window == null ? null : FindField(window.Fields, code);
            foreach (int ien in store.Records(kind, dfn, 0))
            {
                string value = store.GetRecordField(ien, code);
                string text = value;
                if (field != null && field.CodeType == "T")
                {
                    text = TableText(field.Table, value);
                }
                else if (field != null && field.CodeType == "C")
                {
                    text = data.ChoiceText(code, value) ?? value;
                }
                if (extraCode != null && store.GetRecordField(ien, extraCode).Length > 0)
                {
                    text += " (" + store.GetRecordField(ien, extraCode) + ")";
                }
                parts.Add(text);
            }
            return string.Join(", ", parts.ToArray());
        }

        private WindowDef WindowOfStore(string kind)
        {
            foreach (WindowDef window in data.Windows())
            {
                if (window.Store == kind && window.Fields.Count > 0)
                {
                    return window;
                }
            }
            return null;
        }

        // ---------------------------------------------------------------- rendering

        private static bool IsIntColumn(string code)
        {
            return Array.IndexOf(IntColumns, code) >= 0;
        }

        /// <summary>A fresh table with one column per code (first occurrence), typed by CODE_TYPE, plus the key columns.</summary>
        private static DataTable ShapeFor(IList<FieldDef> fields, params string[] keyColumns)
        {
            DataTable table = new DataTable();
            foreach (string key in keyColumns)
            {
                if (!string.IsNullOrEmpty(key) && !table.Columns.Contains(key))
                {
                    table.Columns.Add(key, IsIntColumn(key) ? typeof(int) : typeof(string));
                }
            }
            foreach (FieldDef field in fields)
            {
                if (table.Columns.Contains(field.Code))
                {
                    continue;
                }
                Type type = typeof(string);
                if (IsIntColumn(field.Code))
                {
                    type = typeof(int);
                }
                else if (field.CodeType == "D")
                {
                    type = typeof(DateTime);
                }
                table.Columns.Add(field.Code, type);
            }
            return table;
        }

        /// <summary>
        /// Adds one row: display mode gives coded values as internal&lt;FS&gt;external (C, T, K);
        /// multiple mode (MIE grids) gives C and K bare, T as IEN&lt;FS&gt;name; dates typed.
        /// </summary>
        private void AddRenderedRow(DataTable table, IList<FieldDef> fields, int dfn, int ien, bool multiple,
            IDictionary<string, string> overrides, IDictionary<string, object> keys)
        {
            DataRow row = table.NewRow();
            foreach (FieldDef field in fields)
            {
                if (!row.IsNull(field.Code))
                {
                    continue;
                }
                string raw = ReadValue(field, fields, dfn, ien, overrides);
                row[field.Code] = Render(field, raw, multiple, table.Columns[field.Code].DataType);
            }
            if (keys != null)
            {
                foreach (KeyValuePair<string, object> key in keys)
                {
                    row[key.Key] = key.Value ?? DBNull.Value;
                }
            }
            table.Rows.Add(row);
        }

        private object Render(FieldDef field, string raw, bool multiple, Type type)
        {
            if (raw.Length == 0)
            {
                return type == typeof(string) ? (object)"" : DBNull.Value;
            }
            if (type == typeof(int))
            {
                int number;
                return int.TryParse(raw.Split(FS)[0], out number) ? (object)number : DBNull.Value;
            }
            if (type == typeof(DateTime))
            {
                DateTime date;
                return TryParseDate(raw, out date) ? (object)date : DBNull.Value;
            }
            switch (field.CodeType)
            {
                case "C":
                    return multiple ? raw : raw + FS + (data.ChoiceText(field.Code, raw) ?? raw);
                case "K":
                    return multiple ? raw : raw + FS + (raw == "Y" ? "YES" : "NO");
                case "T":
                    return raw + FS + TableText(field.Table, raw);
                default:
                    return raw;
            }
        }

        /// <summary>
        /// BUILD WINDOW DISPLAY^win^key: one row for the patient (key DFN; empty key = column set
        /// only) or for a record (Legal Names: key RIEN; Medicare: key DFN, 0 rows when none).
        /// </summary>
        private DataTable BuildWindowDisplay(ServerContext context, string[] p)
        {
            WindowDef window = RequireWindow(Piece(p, 1));
            List<FieldDef> fields = data.FieldsWithIncludes(window);
            string key = Piece(p, 2);
            if (window.IsPatient || window.Store == "none")
            {
                DataTable table = ShapeFor(fields, window.IsPatient ? "DFN" : null);
                if (window.IsPatient && key.Length > 0)
                {
                    int dfn = RequireDfn(key);
                    Dictionary<string, object> keys = new Dictionary<string, object>();
                    keys["DFN"] = dfn;
                    AddRenderedRow(table, fields, dfn, 0, false, null, keys);
                }
                return table;
            }
            DataTable result = ShapeFor(fields, window.Key);
            if (key.Length == 0)
            {
                return result;
            }
            List<int> iens = new List<int>();
            if (window.DisplayBy == "DFN")
            {
                iens = store.Records(window.Store, RequireDfn(key), 0);
            }
            else if (store.RecordExists(ToInt(key), window.Store))
            {
                iens.Add(ToInt(key));
            }
            if (iens.Count > 0)
            {
                AddRecordRow(result, window, fields, iens[0], false);
            }
            return result;
        }

        private void AddRecordRow(DataTable table, WindowDef window, IList<FieldDef> fields, int ien, bool multiple)
        {
            Dictionary<string, object> keys = new Dictionary<string, object>();
            if (window.Key.Length > 0)
            {
                keys[window.Key] = ien;
            }
            AddRenderedRow(table, fields, store.RecordDfn(ien), ien, multiple, null, keys);
        }

        /// <summary>BUILD WINDOW MANY^win^flag^DFN: one row per record of the patient, with its key.</summary>
        private DataTable BuildWindowMany(ServerContext context, string[] p)
        {
            WindowDef window = RequireWindow(Piece(p, 1));
            if (window.IsPatient || window.Store == "none")
            {
                throw new ServerException("BUILD WINDOW MANY needs a window of sub-records, not '" + window.Name + "'.");
            }
            int dfn = RequireDfn(Piece(p, 3));
            List<FieldDef> fields = data.FieldsWithIncludes(window);
            DataTable table = ShapeFor(fields, window.Key);
            foreach (int ien in store.Records(window.Store, dfn, 0))
            {
                AddRecordRow(table, window, fields, ien, false);
            }
            return table;
        }

        /// <summary>
        /// BUILD WINDOW MULTIPLE^win^field#^parentKey[^subIEN]: the sub-entries of a patient (DFN)
        /// or of a parent record (RIEN), in MIE form; the full column set even when empty.
        /// </summary>
        private DataTable BuildWindowMultiple(ServerContext context, string[] p)
        {
            WindowDef window = RequireWindow(Piece(p, 1));
            return MultipleRows(window, Piece(p, 3), Piece(p, 4));
        }

        private DataTable MultipleRows(WindowDef window, string parentKey, string only)
        {
            if (window.IsPatient || window.Store == "none")
            {
                throw new ServerException("BUILD WINDOW MULTIPLE needs a window of sub-records, not '" + window.Name + "'.");
            }
            List<FieldDef> fields = data.FieldsWithIncludes(window);
            DataTable table = ShapeFor(fields, window.Key);
            List<int> iens;
            if (window.Parent == "patient")
            {
                iens = store.Records(window.Store, RequireDfn(parentKey), 0);
            }
            else
            {
                int parent = ToInt(parentKey);
                iens = parent > 0 ? store.Records(window.Store, 0, parent) : new List<int>();
            }
            foreach (int ien in iens)
            {
                if (only.Length == 0 || ToInt(only) == ien)
                {
                    AddRecordRow(table, window, fields, ien, true);
                }
            }
            return table;
        }

        /// <summary>PATIENT LANGUAGES^DFN: the patient's other languages (window Other Languages).</summary>
        private DataTable PatientLanguages(ServerContext context, string[] p)
        {
            return MultipleRows(RequireWindow("Other Languages"), Piece(p, 1), "");
        }

        /// <summary>PATIENT INT ACC METH^DFN: the patient's internet access methods.</summary>
        private DataTable PatientInternetAccess(ServerContext context, string[] p)
        {
            return MultipleRows(RequireWindow("Internet Access Method"), Piece(p, 1), "");
        }

        // ---------------------------------------------------------------- parsing and storing updates

        /// <summary>"CODE=value&lt;FS&gt;CODE=value" into ordered pairs (first '=' splits).</summary>
        internal static List<KeyValuePair<string, string>> ParseFields(string list)
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrEmpty(list) || list.IndexOf('=') < 0)
            {
                return pairs;
            }
            string[] parts = list.Split(FS);
            for (int i = 0; i < parts.Length; i++)
            {
                int eq = parts[i].IndexOf('=');
                if (eq <= 0)
                {
                    // A coded value "int<FS>ext" sent as it was displayed: the external part follows.
                    continue;
                }
                string code = parts[i].Substring(0, eq).Trim();
                string value = parts[i].Substring(eq + 1);
                pairs.Add(new KeyValuePair<string, string>(code, value));
            }
            return pairs;
        }

        /// <summary>The field list of a command: its last piece when that holds CODE=value pairs.</summary>
        internal static string FieldList(string[] p, int firstPossible)
        {
            if (p.Length <= firstPossible)
            {
                return "";
            }
            string last = p[p.Length - 1];
            return last.IndexOf('=') > 0 ? last : "";
        }

        /// <summary>Every saved field of the windows of a store ("patient" or a record kind), by code.</summary>
        private Dictionary<string, FieldDef> SavedFieldsOf(string storeKind)
        {
            Dictionary<string, FieldDef> map = new Dictionary<string, FieldDef>();
            foreach (WindowDef window in data.Windows())
            {
                if (window.Store != storeKind)
                {
                    continue;
                }
                foreach (FieldDef field in window.Fields)
                {
                    if (field.IsSaved && !map.ContainsKey(field.Code))
                    {
                        map[field.Code] = field;
                    }
                }
            }
            return map;
        }

        /// <summary>A sent value made internal and checked against the field's type, choices or table.</summary>
        private string Normalize(FieldDef field, string value)
        {
            string v = (value ?? "").TrimEnd();
            string label = field["DISPLAY_COLUMN"].Length > 0 ? field["DISPLAY_COLUMN"] : field.Code;
            switch (field.CodeType)
            {
                case "D":
                    {
                        DateTime date;
                        if (TryParseDate(v, out date))
                        {
                            return StoreDate(date, field.Code.Contains("DATETIME"));
                        }
                        string bare = v.Replace("\"", "").Trim();
                        if (bare.Length == 0 || bare.EndsWith("0001") || bare.EndsWith("1753"))
                        {
                            return "";
                        }
                        throw new Refusal("'" + v + "' is not a valid date for " + label + ".");
                    }
                case "K":
                    v = v.Split(FS)[0].Trim().ToUpperInvariant();
                    return v.Length == 0 ? "" : (v.StartsWith("Y") || v == "TRUE" ? "Y" : "N");
                case "C":
                    {
                        v = v.Split(FS)[0].Trim();
                        List<string[]> list = data.Choices(field.Code);
                        if (v.Length == 0 || list.Count == 0)
                        {
                            return v;
                        }
                        foreach (string[] choice in list)
                        {
                            if (choice[0].Equals(v, StringComparison.OrdinalIgnoreCase))
                            {
                                return choice[0];
                            }
                        }
                        foreach (string[] choice in list)
                        {
                            if (choice[1].Equals(v, StringComparison.OrdinalIgnoreCase))
                            {
                                return choice[0];
                            }
                        }
                        throw new Refusal("'" + v + "' is not a valid choice for " + label + ".");
                    }
                case "T":
                    {
                        v = v.Split(FS)[0].Trim();
                        if (v.Length == 0)
                        {
                            return "";
                        }
                        int ien;
                        if (!int.TryParse(v, out ien))
                        {
                            throw new Refusal("'" + v + "' is not an entry of " + label + ".");
                        }
                        bool exists = field.Table == "9000001" ? store.PatientExists(ien)
                            : !data.HasTable(field.Table) || data.FindTableRow(field.Table, ien) != null;
                        if (!exists)
                        {
                            throw new Refusal("Entry " + v + " does not exist for " + label + ".");
                        }
                        return ien.ToString();
                    }
                case "N":
                    {
                        double number;
                        v = v.Trim();
                        if (v.Length > 0 && v != "-1" && !double.TryParse(v, NumberStyles.Float, Invariant, out number))
                        {
                            throw new Refusal("'" + v + "' is not a number for " + label + ".");
                        }
                        return v == "-1" ? "" : v;
                    }
                default:
                    {
                        // Text: coded display values ("int<FS>ext") keep their internal part.
                        string text = v.Split(FS)[0];
                        int max;
                        if (int.TryParse(field["UPPER"], out max) && max > 0 && max < 80 && text.Length > max)
                        {
                            throw new Refusal(label + " may have at most " + max + " characters.");
                        }
                        return text;
                    }
            }
        }

        /// <summary>
        /// Stores the sent fields of a patient (ien 0) or record: each code must be a saved field of
        /// the store's windows (others are ignored). Returns the codes whose value changed.
        /// </summary>
        private List<string> ApplyFields(string storeKind, int dfn, int ien, string list)
        {
            Dictionary<string, FieldDef> saved = SavedFieldsOf(storeKind);
            List<string> changed = new List<string>();
            foreach (KeyValuePair<string, string> pair in ParseFields(list))
            {
                FieldDef field;
                if (!saved.TryGetValue(pair.Key, out field))
                {
                    continue;
                }
                string value = Normalize(field, pair.Value);
                bool didChange;
                string on = field["ON"];
                if (ien == 0)
                {
                    didChange = store.SetField(dfn, field.StoredCode, value);
                }
                else if (on == "parent")
                {
                    int parent = store.RecordParent(ien);
                    didChange = parent > 0 && store.SetRecordField(parent, field.StoredCode, value);
                }
                else if (on == "patient")
                {
                    // Values shown from the member's own registration are changed there, not here.
                    didChange = false;
                }
                else
                {
                    didChange = store.SetRecordField(ien, field.StoredCode, value);
                }
                if (didChange)
                {
                    changed.Add(field.Code);
                }
            }
            return changed;
        }

        /// <summary>The value a field list sends for a code ("" when absent), without FS parts.</summary>
        internal static string SentValue(string list, string code)
        {
            foreach (KeyValuePair<string, string> pair in ParseFields(list))
            {
                if (pair.Key == code)
                {
                    return pair.Value.Split(FS)[0].Trim();
                }
            }
            return "";
        }

        internal static bool Sends(string list, string code)
        {
            foreach (KeyValuePair<string, string> pair in ParseFields(list))
            {
                if (pair.Key == code)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Lines "Label: value" of a window for text reports (face sheet).</summary>
        private void AppendWindowText(StringBuilder text, WindowDef window, int dfn, int ien)
        {
            List<FieldDef> fields = window.Fields;
            foreach (FieldDef field in fields)
            {
                string label = field["DISPLAY_COLUMN"];
                string calc = field["CALC"];
                if (label.Length == 0 || field.CodeType == "M" || field.CodeType == "B" || field["COL_TYPE_PEND"] == "H"
                    || calc == "NONE" || calc == "KEY" || calc == "PARENT" || calc == "DFN" || calc == "PTNAME" || IsIntColumn(field.Code))
                {
                    continue;
                }
                string raw = ReadValue(field, fields, dfn, ien, null);
                if (raw.Length == 0)
                {
                    continue;
                }
                string shown = raw;
                if (field.CodeType == "D")
                {
                    shown = ShowDate(raw);
                }
                else if (field.CodeType == "C")
                {
                    shown = data.ChoiceText(field.Code, raw) ?? raw;
                }
                else if (field.CodeType == "K")
                {
                    shown = raw == "Y" ? "YES" : "NO";
                }
                else if (field.CodeType == "T")
                {
                    shown = TableText(field.Table, raw);
                }
                else if (field.Code == "AGGPTSSN")
                {
                    shown = MaskSsn(raw);
                }
                text.Append("  ").Append(label.PadRight(34)).Append(": ").Append(shown.Replace("\r", "").Replace("\n", "\r\n" + new string(' ', 38))).Append("\r\n");
            }
        }
    }
}
