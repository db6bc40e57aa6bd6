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
            var builder = WebApplication.CreateBuilder(args);
            service = new(new BaseClientService.Initializer()
            {
                HttpClientInitializer = GoogleCredential.GetApplicationDefault().CreateScoped(SheetsService.Scope.SpreadsheetsReadonly),
            });

            // Read the sheet once: column A is the key, column B the value (null where a row has none)
            var rows = service.Spreadsheets.Values.Get(builder.Configuration["SpreadsheetId"], "A:B").Execute().Values;
            Data._CurrentInfo = new(DateTime.Now, rows.ToDictionary(row => row[0].ToString(), row => row.Count > 1 ? row[1] : null));

            builder.Services.AddControllers();
            var app = builder.Build();
            app.MapControllers();
            app.Run();
        }
    }
}
