/*
 * Defines the entry class, which holds a static Sheets API client field reachable from anywhere in
 * the process.
 */
using System.Net.Http.Headers;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Mvc;
using Google.Apis.Sheets.v4;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using System.Threading.Channels;
using Google.Apis.Sheets.v4.Data;
namespace BRABELOR
{
    public class api
    {
        static public SheetsService service;
        public static void Main(string[] args)
        {
        }
    }
}
