/*
 * Holds one process-wide timestamped snapshot and exposes only its dictionary part.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;

namespace BRABELOR
{
    public class Data
    {
        static public KeyValuePair<DateTime, Dictionary<string, object>> _CurrentInfo;

        static public Dictionary<string, object> GetCurrentInfo()
        {
            // The timestamp is dropped here, and an unassigned default pair yields a null Value.
            return _CurrentInfo.Value;
        }
    }
}
