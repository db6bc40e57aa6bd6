/*
 * Starts the two programs aliased One and Two in in-memory test hosts and checks that GET
 * /common/data returns the same JSON body from each. For program One, it also checks which request
 * origins get a CORS reply. The static constructor sets the environment variables before the first
 * test builds a host, so each program's Main reads them at startup.
 */
extern alias One;
extern alias Two;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

// Starts each program through its own Main, reading stubs/sheet.csv through the Sheets stand-in.
public class DataTests
{
    /// <summary>
    /// The exact body each program must return, compared as a string, so key order and spacing
    /// matter.
    /// </summary>
    const string SampleSheet = "{\"greeting\":\"hello\",\"colour\":\"blue\",\"empty\":null,\"count\":\"3\"}";

    static DataTests()
    {
        // Keeps Google's auth library off its fixed metadata-server address.
        Environment.SetEnvironmentVariable("GCE_METADATA_HOST", "127.0.0.1:1");
        Environment.SetEnvironmentVariable("GOOGLE_APPLICATION_CREDENTIALS", Path.Combine(AppContext.BaseDirectory, "credentials.json"));
        Environment.SetEnvironmentVariable("SpreadsheetId", Path.Combine(AppContext.BaseDirectory, "sheet.csv"));
    }

    [Fact]
    public async Task Program001ServesTheSheet()
    {
        using var factory = new WebApplicationFactory<One::BRABELOR.api>();
        Assert.Equal(SampleSheet, await factory.CreateClient().GetStringAsync("/common/data"));
    }

    [Fact]
    public async Task Program001AllowsOnlyItsOwnOrigin()
    {
        using var factory = new WebApplicationFactory<One::BRABELOR.api>();
        var client = factory.CreateClient();
        foreach (var (origin, allowed) in new[] { ("http://localhost:3000", true), ("http://elsewhere.test", false) })
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "/common/data");
            request.Headers.Add("Origin", origin);
            var response = await client.SendAsync(request);
            // An allowed origin must come back as the header's only value, and a refused origin
            // must get no header at all.
            Assert.Equal(allowed ? new[] { origin } : null, response.Headers.TryGetValues("Access-Control-Allow-Origin", out var values) ? values : null);
        }
    }

    [Fact]
    public async Task Program002ServesTheSheet()
    {
        using var factory = new WebApplicationFactory<Two::BRABELOR.api>();
        Assert.Equal(SampleSheet, await factory.CreateClient().GetStringAsync("/common/data"));
    }
}
