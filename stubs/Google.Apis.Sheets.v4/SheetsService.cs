/*
 * Stand-in for Google's Sheets client library, which is not served here. It holds only the members
 * that the programs call. The spreadsheet id is the path of a local CSV file: each line is a row,
 * its cells split on commas, and an A1 column range such as A:B keeps just those columns.
 */
using Google.Apis.Services;
using Google.Apis.Sheets.v4.Data;

namespace Google.Apis.Sheets.v4
{
    public class SheetsService
    {
        public SheetsService(BaseClientService.Initializer initializer) { }

        public static class Scope
        {
            public const string SpreadsheetsReadonly = "https://www.googleapis.com/auth/spreadsheets.readonly";
        }

        public SpreadsheetsResource Spreadsheets { get; } = new();

        public class SpreadsheetsResource
        {
            public ValuesResource Values { get; } = new();
        }

        public class ValuesResource
        {
            public GetRequest Get(string spreadsheetId, string range) => new(spreadsheetId, range);
        }

        public record GetRequest(string SpreadsheetId, string Range)
        {
            public ValueRange Execute()
            {
                var columns = Range.Split(':').Select(Column).ToArray();
                var rows = new List<IList<object>>();
                foreach (var line in File.ReadAllLines(SpreadsheetId))
                {
                    var cells = line.Split(',').Skip(columns[0]).Take(columns[^1] - columns[0] + 1).ToList<object>();
                    // Like Sheets, a row holds no empty cells after its last value.
                    while (cells.Count > 0 && (string)cells[^1] == "") cells.RemoveAt(cells.Count - 1);
                    rows.Add(cells);
                }
                return new ValueRange { Values = rows };
            }

            // A1 column letters to a zero-based index: A is 0, Z is 25, AA is 26.
            static int Column(string letters) => letters.Aggregate(0, (n, c) => n * 26 + char.ToUpperInvariant(c) - 'A' + 1) - 1;
        }
    }
}
