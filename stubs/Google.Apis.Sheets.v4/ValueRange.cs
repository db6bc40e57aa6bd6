/*
 * Stand-in for Google's Sheets client library, which is not served here: the rows that a values read returns.
 */
namespace Google.Apis.Sheets.v4.Data
{
    public class ValueRange
    {
        public IList<IList<object>> Values { get; set; }
    }
}
