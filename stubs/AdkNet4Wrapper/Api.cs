// Stand-in for the accounting system's ADK wrapper (AdkNet4Wrapper), which needs the accounting
// system itself and can't run here. It keeps a company's tables in one plain file, adk.txt, in
// the company folder: one record a line, the table's name first and then its fields, separated
// by ';' (numbers with '.' as decimal point):
//   PRM;<company name>
//   PRM2;<vat code 1>;<vat code 2>;<vat code 3>;<vat code 4>
//   CURRENCY;<code>;<unit>;<buy>;<sell>
// Fields are numbered from 0 in that order. Only the calls that DPAB.Adk makes are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace AdkNet4Wrapper
{
    public static class Api
    {
        public enum ADK_SORT_ORDER
        {
            BY_CODE
        }

        public const string ADK_DB_PRM = "PRM";
        public const string ADK_DB_PRM2 = "PRM2";
        public const string ADK_DB_CURRENCY = "CURRENCY";

        public const int ADKE_OK = 0;
        public const int ADKE_NO_COMPANY = 1;
        public const int ADKE_NOT_OPEN = 2;
        public const int ADKE_NOT_FOUND = 3;
        public const int ADKE_EOF = 4;

        private const string CompanyFile = "adk.txt";

        private class Cursor
        {
            public string Table;
            public List<string[]> Rows;
            public int Position = -1;
            public string[] Buffer = new string[0];
        }

        private static string companyFile;
        private static List<string[]> records;
        private static readonly Dictionary<int, Cursor> cursors = new Dictionary<int, Cursor>();
        private static int nextHandle = 1;

        /// <summary>
        /// Opens the company in the folder ftg. The plain company file keeps no users and needs no
        /// common files, so sys, user and password are not checked.
        /// </summary>
        public static int AdkOpen2(string sys, string ftg, string user, string password)
        {
            var file = Path.Combine(ftg ?? string.Empty, CompanyFile);
            if (!File.Exists(file))
                return ADKE_NO_COMPANY;

            companyFile = file;
            records = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => l.Split(';')).ToList();
            return ADKE_OK;
        }

        public static void AdkClose()
        {
            companyFile = null;
            records = null;
            cursors.Clear();
        }

        public static string AdkGetErrorText(int error)
        {
            switch (error)
            {
                case ADKE_OK: return "OK";
                case ADKE_NO_COMPANY: return "Mappen innehåller inget företag";
                case ADKE_NOT_OPEN: return "Inget företag är öppnat";
                case ADKE_NOT_FOUND: return "Posten finns inte";
                case ADKE_EOF: return "Inga fler poster";
                default: return "Okänt fel " + error;
            }
        }

        public static int AdkCreateData(string table)
        {
            cursors[nextHandle] = new Cursor { Table = table };
            return nextHandle++;
        }

        public static void AdkDeleteStruct(int data)
        {
            cursors.Remove(data);
        }

        public static int AdkSetSortOrder(int data, ADK_SORT_ORDER order)
        {
            var cursor = cursors[data];
            if (records == null)
                return ADKE_NOT_OPEN;
            cursor.Rows = Rows(cursor.Table).OrderBy(r => r[1], StringComparer.Ordinal).ToList();
            cursor.Position = -1;
            return ADKE_OK;
        }

        public static int AdkFirst(int data)
        {
            return MoveTo(data, 0);
        }

        public static int AdkNext(int data)
        {
            return MoveTo(data, cursors[data].Position + 1);
        }

        /// <summary>
        /// Finds the record whose field 0 (its code) equals field 0 of the buffer.
        /// </summary>
        public static int AdkFind(int data)
        {
            var cursor = cursors[data];
            if (records == null)
                return ADKE_NOT_OPEN;
            var key = cursor.Buffer.Length > 0 ? cursor.Buffer[0] : null;
            return MoveTo(data, RowsOf(cursor).FindIndex(r => r[1] == key), ADKE_NOT_FOUND);
        }

        public static string AdkGetStr(int data, int field)
        {
            var buffer = cursors[data].Buffer;
            return field < buffer.Length ? buffer[field] : string.Empty;
        }

        public static double AdkGetDouble(int data, int field)
        {
            var value = AdkGetStr(data, field);
            return value.Length == 0 ? 0 : double.Parse(value, CultureInfo.InvariantCulture);
        }

        public static void AdkSetStr(int data, int field, string value)
        {
            var cursor = cursors[data];
            if (cursor.Buffer.Length <= field)
                Array.Resize(ref cursor.Buffer, field + 1);
            cursor.Buffer[field] = value;
        }

        public static void AdkSetDouble(int data, int field, double value)
        {
            AdkSetStr(data, field, value.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes the buffer back to the current record and saves the company file.
        /// </summary>
        public static int AdkUpdate(int data)
        {
            var cursor = cursors[data];
            if (records == null)
                return ADKE_NOT_OPEN;
            var row = RowsOf(cursor).ElementAtOrDefault(cursor.Position);
            if (row == null)
                return ADKE_NOT_FOUND;
            Array.Copy(cursor.Buffer, 0, row, 1, Math.Min(cursor.Buffer.Length, row.Length - 1));
            File.WriteAllLines(companyFile, records.Select(r => string.Join(";", r)));
            return ADKE_OK;
        }

        private static int MoveTo(int data, int position, int notFound = ADKE_EOF)
        {
            var cursor = cursors[data];
            if (records == null)
                return ADKE_NOT_OPEN;
            var row = position < 0 ? null : RowsOf(cursor).ElementAtOrDefault(position);
            if (row == null)
                return notFound;
            cursor.Position = position;
            cursor.Buffer = row.Skip(1).ToArray();
            return ADKE_OK;
        }

        private static List<string[]> RowsOf(Cursor cursor)
        {
            return cursor.Rows ?? (cursor.Rows = Rows(cursor.Table));
        }

        private static List<string[]> Rows(string table)
        {
            return records.Where(r => r[0] == table).ToList();
        }
    }
}
