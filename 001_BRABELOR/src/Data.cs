/*
 * Holds a static timestamped snapshot field and a static accessor that the data endpoint
 * serializes; the accessor returns the snapshot's dictionary.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Sheets.v4;
using Google.Apis.Services;
using Microsoft.Extensions.Configuration;
using System.IO.Compression;

namespace BRABELOR
{
    public class Data {
        public static KeyValuePair<DateTime, Dictionary<string, object>> _CurrentInfo; 
        
        public static Dictionary<string, object> GetCurrentInfo() {
            return _CurrentInfo.Value;
        }
    }
}
