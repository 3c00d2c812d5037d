// Replacement of the remote M (RPMS) server: a stand-in, not the real server. Written from this
// program's callers only. This file: the fixed "server configuration" read from the tab-separated
// data files in stubs/Server/data (users, divisions, version rows, report list, choice lists,
// lookup tables, windows and their field definitions). Lines starting with '#' are comments; the
// first other line names the columns.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace ServerStandIn
{
    /// <summary>One field of a window (one row of fields.txt).</summary>
    internal sealed class FieldDef
    {
        internal string Window;
        internal string Code;
        internal string Action;
        internal string CodeType;
        internal string Table;
        internal readonly Dictionary<string, string> Columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A definition column or a server-only attribute (FIELD, ON, CALC, FROM); "" when absent.</summary>
        internal string this[string name]
        {
            get
            {
                string value;
                return Columns.TryGetValue(name, out value) ? value : "";
            }
        }

        /// <summary>The code under which the value is kept on its record (FIELD=, default CODE).</summary>
        internal string StoredCode
        {
            get
            {
                string field = this["FIELD"];
                return field.Length > 0 ? field : Code;
            }
        }

        /// <summary>True for rows the program saves (an ACTION other than D and L, not M).</summary>
        internal bool IsSaved
        {
            get { return Action.Length > 0 && Action != "D" && Action != "L" && CodeType != "M" && this["CALC"].Length == 0; }
        }
    }

    /// <summary>One window (one row of windows.txt).</summary>
    internal sealed class WindowDef
    {
        internal string Name;
        internal string Store;     // "patient", a record kind, or "none" (report parameters)
        internal string Key;       // key column of the record kind (RIEN, MIEN, AGGPIIEN)
        internal string Parent;    // "patient" or the parent record kind
        internal string Include;   // other windows whose fields a display of this one also returns
        internal string DisplayRpc;
        internal string DisplayRpcParam;
        internal string EditRpc;
        internal string EditRpcParam;
        internal string DisplayBy;  // BUILD WINDOW DISPLAY key of a record window: DFN (one record per patient) or KEY
        internal List<FieldDef> Fields = new List<FieldDef>();

        internal bool IsPatient
        {
            get { return Store == "patient"; }
        }
    }

    /// <summary>One row of a lookup table (tables.txt).</summary>
    internal sealed class TableRow
    {
        internal int Ien;
        internal string Name;
        internal readonly Dictionary<string, string> Extra = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal string Get(string column)
        {
            string value;
            return Extra.TryGetValue(column, out value) ? value : "";
        }
    }

    internal sealed class ServerData
    {
        /// <summary>The columns of a window definition table, in the order they are returned.</summary>
        internal static readonly string[] DefinitionColumns = new string[]
        {
            "CODE", "ACTION", "CODE_TYPE", "COL_TYPE_PEND", "DISPLAY_COLUMN", "ALT_DISPLAY", "HELP_TEXT",
            "REQ_OPT", "DEFAULT", "TABLE", "TABLE_PRELOAD", "TABLE_LOOKUP", "TABLE_LOOKUP_TYPE", "TABLE_SCREEN",
            "PROV_SCREEN", "MULT_REF", "DISPLAY_RPC", "DISPLAY_RPC_PARAM", "EDIT_RPC", "EDIT_RPC_PARAM",
            "DELETE_RPC", "DELETE_RPC_PARAM", "UPPER", "LOWER", "DEC_PLACES", "CASE", "SIZE", "UNIQUE_VAL",
            "CLEAR_FIELDS", "VALIDATION", "VALID_RPC", "VALID_INPUT", "VFILE_NAME", "VFILE_NUMBER", "TRIGGER",
            "TRIG_RPC", "TRIG_CODES", "NOSAVE", "GROUP", "GROUP_NAME"
        };

        private readonly List<ServerUser> users = new List<ServerUser>();
        private readonly Dictionary<string, string[]> userCodes = new Dictionary<string, string[]>();
        private readonly Dictionary<string, List<string>> userDivisions = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, string> userProvider = new Dictionary<string, string>();
        private readonly List<ServerDivision> divisions = new List<ServerDivision>();
        private readonly List<string[]> versionRows = new List<string[]>();
        private readonly List<string[]> reportRows = new List<string[]>();
        private string[] reportHeader = new string[0];
        private readonly Dictionary<string, List<string[]>> choices = new Dictionary<string, List<string[]>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<TableRow>> tables = new Dictionary<string, List<TableRow>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<string>> tableColumns = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private readonly List<WindowDef> windows = new List<WindowDef>();
        private readonly Dictionary<string, WindowDef> windowsByName = new Dictionary<string, WindowDef>(StringComparer.OrdinalIgnoreCase);

        internal ServerData(string folder)
        {
            ReadUsers(Path.Combine(folder, "users.txt"));
            foreach (string[] row in ReadRows(Path.Combine(folder, "divisions.txt"), null))
            {
                ServerDivision division = new ServerDivision();
                division.Ien = Cell(row, 0);
                division.Name = Cell(row, 1);
                divisions.Add(division);
            }
            ReadRows(Path.Combine(folder, "version.txt"), versionRows);
            ReadRows(Path.Combine(folder, "reports.txt"), reportRows, out reportHeader);
            foreach (string[] row in ReadRows(Path.Combine(folder, "choices.txt"), null))
            {
                List<string[]> list;
                if (!choices.TryGetValue(Cell(row, 0), out list))
                {
                    list = new List<string[]>();
                    choices[Cell(row, 0)] = list;
                }
                list.Add(new string[] { Cell(row, 1), Cell(row, 2), Cell(row, 3) });
            }
            ReadTables(Path.Combine(folder, "tables.txt"));
            ReadWindows(Path.Combine(folder, "windows.txt"), Path.Combine(folder, "fields.txt"));
        }

        /// <summary>
        /// &lt;exe dir&gt;/stubs/Server/data, else the same path above the exe dir (a test runner's
        /// output folder), else under the current directory.
        /// </summary>
        internal static string FindDataFolder()
        {
            string start = AppDomain.CurrentDomain.BaseDirectory;
            DirectoryInfo dir = new DirectoryInfo(start);
            for (int i = 0; i < 8 && dir != null; i++)
            {
                string candidate = Path.Combine(Path.Combine(Path.Combine(dir.FullName, "stubs"), "Server"), "data");
                if (File.Exists(Path.Combine(candidate, "users.txt")))
                {
                    return candidate;
                }
                dir = dir.Parent;
            }
            string current = Path.Combine(Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "stubs"), "Server"), "data");
            if (File.Exists(Path.Combine(current, "users.txt")))
            {
                return current;
            }
            throw new ServerException("The server data files (stubs/Server/data) were not found beside " + start + ".");
        }

        // ---------------------------------------------------------------- reading

        private static string Cell(string[] row, int index)
        {
            return index < row.Length ? row[index].Trim() : "";
        }

        private static List<string[]> ReadRows(string file, List<string[]> into)
        {
            string[] header;
            return ReadRows(file, into, out header);
        }

        /// <summary>Rows of a tab-separated file without comments and the header line.</summary>
        private static List<string[]> ReadRows(string file, List<string[]> into, out string[] header)
        {
            List<string[]> rows = into ?? new List<string[]>();
            header = null;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] cells = line.Split('\t');
                if (header == null)
                {
                    header = cells;
                    continue;
                }
                rows.Add(cells);
            }
            if (header == null)
            {
                header = new string[0];
            }
            return rows;
        }

        /// <summary>"NAME=value|NAME=value" into a dictionary.</summary>
        private static void ReadPairs(string text, Dictionary<string, string> into)
        {
            foreach (string pair in (text ?? "").Split('|'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    into[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
                }
            }
        }

        private void ReadUsers(string file)
        {
            // DUZ NAME ACCESS VERIFY DIVISIONS KEYS PROVIDER
            foreach (string[] row in ReadRows(file, null))
            {
                ServerUser user = new ServerUser();
                user.Duz = Cell(row, 0);
                user.Name = Cell(row, 1);
                user.Keys = new List<string>(Cell(row, 5).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                users.Add(user);
                userCodes[user.Duz] = new string[] { Cell(row, 2), Cell(row, 3) };
                userDivisions[user.Duz] = new List<string>(Cell(row, 4).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                userProvider[user.Duz] = Cell(row, 6);
            }
        }

        private void ReadTables(string file)
        {
            // TABLE IEN Column1 EXTRA(NAME=value|...)
            foreach (string[] row in ReadRows(file, null))
            {
                string table = Cell(row, 0);
                List<TableRow> list;
                List<string> columns;
                if (!tables.TryGetValue(table, out list))
                {
                    list = new List<TableRow>();
                    tables[table] = list;
                    columns = new List<string>();
                    tableColumns[table] = columns;
                }
                else
                {
                    columns = tableColumns[table];
                }
                TableRow entry = new TableRow();
                entry.Ien = int.Parse(Cell(row, 1));
                entry.Name = Cell(row, 2);
                ReadPairs(Cell(row, 3), entry.Extra);
                foreach (string column in entry.Extra.Keys)
                {
                    if (!columns.Contains(column))
                    {
                        columns.Add(column);
                    }
                }
                list.Add(entry);
            }
        }

        private void ReadWindows(string windowFile, string fieldFile)
        {
            // WINDOW STORE KEY PARENT BY INCLUDE DISPLAY_RPC DISPLAY_RPC_PARAM EDIT_RPC EDIT_RPC_PARAM
            foreach (string[] row in ReadRows(windowFile, null))
            {
                WindowDef window = new WindowDef();
                window.Name = Cell(row, 0);
                window.Store = Cell(row, 1);
                window.Key = Cell(row, 2);
                window.Parent = Cell(row, 3);
                window.DisplayBy = Cell(row, 4);
                window.Include = Cell(row, 5);
                window.DisplayRpc = Cell(row, 6);
                window.DisplayRpcParam = Cell(row, 7);
                window.EditRpc = Cell(row, 8);
                window.EditRpcParam = Cell(row, 9);
                windows.Add(window);
                windowsByName[window.Name] = window;
            }
            // WINDOW CODE ACTION CODE_TYPE REQ_OPT COL_TYPE_PEND DISPLAY_COLUMN TABLE MORE(NAME=value|...)
            foreach (string[] row in ReadRows(fieldFile, null))
            {
                WindowDef window;
                if (!windowsByName.TryGetValue(Cell(row, 0), out window))
                {
                    throw new ServerException("fields.txt names the window '" + Cell(row, 0) + "' that windows.txt lacks.");
                }
                FieldDef field = new FieldDef();
                field.Window = window.Name;
                field.Code = Cell(row, 1);
                field.Action = Cell(row, 2);
                field.CodeType = Cell(row, 3);
                field.Table = Cell(row, 7);
                field.Columns["CODE"] = field.Code;
                field.Columns["ACTION"] = field.Action;
                field.Columns["CODE_TYPE"] = field.CodeType;
                field.Columns["REQ_OPT"] = Cell(row, 4);
                field.Columns["COL_TYPE_PEND"] = Cell(row, 5);
                field.Columns["DISPLAY_COLUMN"] = Cell(row, 6);
                field.Columns["TABLE"] = field.Table;
                field.Columns["VFILE_NAME"] = window.Name;
                field.Columns["VFILE_NUMBER"] = window.IsPatient ? "9000001" : "";
                ReadPairs(Cell(row, 8), field.Columns);
                window.Fields.Add(field);
            }
        }

        // ---------------------------------------------------------------- users and divisions

        internal ServerUser FindUserByCodes(string access, string verify)
        {
            foreach (ServerUser user in users)
            {
                string[] codes = userCodes[user.Duz];
                if (codes[0].Equals(access.Trim(), StringComparison.OrdinalIgnoreCase) && codes[1] == verify.Trim())
                {
                    return user;
                }
            }
            return null;
        }

        internal ServerUser FindUser(string duz)
        {
            return users.Find(delegate (ServerUser user) { return user.Duz == duz; });
        }

        internal IList<ServerUser> Users()
        {
            return users;
        }

        internal IList<string> DivisionIensOf(string duz)
        {
            List<string> list;
            return userDivisions.TryGetValue(duz ?? "", out list) ? list : new List<string>();
        }

        internal ServerDivision FindDivision(string ien)
        {
            return divisions.Find(delegate (ServerDivision division) { return division.Ien == ien; });
        }

        /// <summary>Every security key named in users.txt, plus BQIZMGR and BQIZCMED.</summary>
        internal List<string> KnownKeys()
        {
            List<string> keys = new List<string>(new string[] { "BQIZMGR", "BQIZCMED" });
            foreach (ServerUser user in users)
            {
                foreach (string key in user.Keys)
                {
                    if (!keys.Contains(key))
                    {
                        keys.Add(key);
                    }
                }
            }
            return keys;
        }

        /// <summary>The "Users" global table and table 200: IEN, Column1 (name), PROVIDER.</summary>
        internal DataTable UserTable()
        {
            DataTable table = MServer.NewTable("IEN", typeof(int), "Column1", typeof(string), "PROVIDER", typeof(string));
            foreach (ServerUser user in users)
            {
                table.Rows.Add(int.Parse(user.Duz), user.Name, userProvider[user.Duz]);
            }
            return table;
        }

        // ---------------------------------------------------------------- version and reports

        /// <summary>
        /// The one-row global table ("Version Info", "AG Version Info") made of the version.txt
        /// rows TABLE, COLUMN, VALUE of that table; null when it has none.
        /// </summary>
        internal DataTable VersionTable(string name)
        {
            DataTable table = null;
            List<object> values = new List<object>();
            foreach (string[] row in versionRows)
            {
                if (!Cell(row, 0).Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (table == null)
                {
                    table = new DataTable();
                }
                table.Columns.Add(Cell(row, 1), typeof(string));
                values.Add(Cell(row, 2));
            }
            if (table != null)
            {
                table.Rows.Add(values.ToArray());
            }
            return table;
        }

        internal DataTable ReportTable()
        {
            DataTable table = new DataTable();
            foreach (string column in reportHeader)
            {
                table.Columns.Add(column.Trim(), typeof(string));
            }
            foreach (string[] row in reportRows)
            {
                object[] values = new object[reportHeader.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = Cell(row, i);
                }
                table.Rows.Add(values);
            }
            return table;
        }

        /// <summary>True when a report of reports.txt runs this command (prefix stripped).</summary>
        internal bool IsReportRpc(string name)
        {
            return ReportNameOfRpc(name) != null;
        }

        internal string ReportNameOfRpc(string name)
        {
            int rpc = Array.IndexOf(reportHeader, "RPC");
            foreach (string[] row in reportRows)
            {
                if (MServer.NormalizeName(Cell(row, rpc)) == name)
                {
                    return Cell(row, 0);
                }
            }
            return null;
        }

        // ---------------------------------------------------------------- choices and tables

        /// <summary>Choice list of a field code: rows of CHOICE_CODE, CHOICE_TEXT, CHOICE_HELP.</summary>
        internal List<string[]> Choices(string code)
        {
            List<string[]> list;
            if (!choices.TryGetValue(code ?? "", out list))
            {
                return new List<string[]>();
            }
            // "=OTHER": the field shares the list of the field OTHER.
            if (list.Count == 1 && list[0][0].StartsWith("=") && list[0][0] != "=" + code)
            {
                return Choices(list[0][0].Substring(1));
            }
            return list;
        }

        internal string ChoiceText(string code, string value)
        {
            foreach (string[] choice in Choices(code))
            {
                if (choice[0] == value)
                {
                    return choice[1];
                }
            }
            return null;
        }

        internal bool HasTable(string table)
        {
            return table == "200" || tables.ContainsKey(table ?? "");
        }

        internal List<TableRow> TableRows(string table)
        {
            if (table == "200")
            {
                List<TableRow> list = new List<TableRow>();
                foreach (ServerUser user in users)
                {
                    TableRow row = new TableRow();
                    row.Ien = int.Parse(user.Duz);
                    row.Name = user.Name;
                    row.Extra["PROVIDER"] = userProvider[user.Duz];
                    list.Add(row);
                }
                return list;
            }
            List<TableRow> rows;
            return tables.TryGetValue(table ?? "", out rows) ? rows : new List<TableRow>();
        }

        internal List<string> TableColumns(string table)
        {
            if (table == "200")
            {
                return new List<string>(new string[] { "PROVIDER" });
            }
            List<string> columns;
            return tableColumns.TryGetValue(table ?? "", out columns) ? columns : new List<string>();
        }

        internal TableRow FindTableRow(string table, int ien)
        {
            foreach (TableRow row in TableRows(table))
            {
                if (row.Ien == ien)
                {
                    return row;
                }
            }
            return null;
        }

        // ---------------------------------------------------------------- windows

        internal WindowDef Window(string name)
        {
            WindowDef window;
            return windowsByName.TryGetValue((name ?? "").Trim(), out window) ? window : null;
        }

        internal IList<WindowDef> Windows()
        {
            return windows;
        }

        /// <summary>The window's fields followed by those of the windows it includes.</summary>
        internal List<FieldDef> FieldsWithIncludes(WindowDef window)
        {
            List<FieldDef> list = new List<FieldDef>(window.Fields);
            foreach (string name in window.Include.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                WindowDef other = Window(name);
                if (other != null)
                {
                    list.AddRange(other.Fields);
                }
            }
            return list;
        }
    }
}
