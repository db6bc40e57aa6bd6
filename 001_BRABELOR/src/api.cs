/*
 * Starts the web host. It loads user secrets into configuration and builds a read-only Sheets
 * client, stored in a static field. It then registers a CORS policy and controllers, binds the app
 * to one local URL and blocks while serving requests.
 */
using Google.Apis.Sheets.v4;
using Google.Apis.Auth.OAuth2;
using Microsoft.Extensions.Configuration;
using Google.Apis.Services;
using BRABELOR;

namespace BRABELOR
{
    public class api
    { 
        public static SheetsService service;
        public static void Main(string[] args)
        {
            // Configure configuration builder
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args
            });
            builder.Configuration.AddUserSecrets<api>();

            // Load Google Cloud credentials  
            string[] Scopes = { SheetsService.Scope.SpreadsheetsReadonly };
            // GetApplicationDefault throws if no default credentials are found, so startup stops
            // before the host is built. Scoping limits the token to read-only spreadsheet access.
            var credentials = GoogleCredential.GetApplicationDefault().CreateScoped(Scopes);

            // Initialize service
            service = new(new BaseClientService.Initializer()
            {
                HttpClientInitializer = credentials,
                ApplicationName = "LORVOZA API",
            });

            // Read the sheet once: column A is the key, column B the value (null where a row has none)
            var rows = service.Spreadsheets.Values.Get(builder.Configuration["SpreadsheetId"], "A:B").Execute().Values;
            Data._CurrentInfo = new(DateTime.Now, rows.ToDictionary(row => row[0].ToString(), row => row.Count > 1 ? row[1] : null));

            // API building and Cors Configuration
            var services = builder.Services;
            var policyName = "MyCorsPolicy";
            // The policy name must match the one passed to UseCors below. Only this single origin
            // is allowed, and no credentials are permitted.
            services.AddCors(options => options.AddPolicy(policyName, policyBuilder => {
                policyBuilder.WithOrigins("http://localhost:3000")
                             .AllowAnyHeader()
                             .AllowAnyMethod()
                             .DisallowCredentials();
            }));
            services.AddControllers();
            var app = builder.Build();
            // The app listens on the same origin that the CORS policy allows.
            app.Urls.Add("http://localhost:3000");
            app.UseCors(policyName);
            app.UseHttpsRedirection();
            app.MapControllers();

            Console.WriteLine("Running: " + app.Urls.FirstOrDefault() + "/common/data");
            app.Run();
        }
    }
}
