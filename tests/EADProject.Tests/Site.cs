/*
 * Test infrastructure shared by every test class: SiteFixture launches the site once through
 * start.sh on free ports, waits until it answers, and kills it when the tests finish.
 * SiteCollection puts all classes marked [Collection("site")] in one xUnit collection, so they
 * share that single fixture and do not run in parallel with each other. Browser wraps HttpClient
 * with a cookie jar and no redirect following, so tests see each 302 and its Location, and
 * Response carries status, Location and body back. Sql and Unique are static helpers used to read
 * or seed the site's SQLite files and to keep test data from colliding.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace EADProject.Tests
{
    /// <summary>Starts the site with the README's start script on free ports and stops it at the end.</summary>
    public sealed class SiteFixture : IDisposable
    {
        /// <summary>
        /// Set once per test run by walking up from the test binaries until a folder holding
        /// start.sh is found.
        /// </summary>
        public static readonly string Root = FindRoot();
        public readonly string BaseUrl;
        private readonly Process process;

        public SiteFixture()
        {
            int port = FreePort();
            BaseUrl = "http://127.0.0.1:" + port;
            var start = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root, UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            // The script gets two separate free ports: PORT for the site's HTTP address and
            // FCGI_PORT for its second listener.
            start.EnvironmentVariables["FCGI_PORT"] = FreePort().ToString();
            process = Process.Start(start);
            var browser = new Browser(BaseUrl);
            // Up to 120 polls one second apart, about two minutes; errors while the site is still
            // coming up are swallowed and retried.
            for (int i = 0; i < 120; i++)
            {
                try
                {
                    if (browser.Get("/").Status == 200) return;
                }
                catch (Exception) { }
                Thread.Sleep(1000);
            }
            throw new Exception("the site did not start");
        }

        public void Dispose()
        {
            // SIGTERM is sent through the kill command, then the script gets up to 20 seconds to
            // exit.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(20000);
        }

        /// <summary>Runs SQL against one of the site's App_Data databases (rows that no screen adds).</summary>
        public static string Sql(string database, string sql)
        {
            // The SQL is passed to the sqlite3 command line inside double quotes, so any double
            // quote in it is escaped with a backslash.
            var info = new ProcessStartInfo("sqlite3", Path.Combine(Root, "src/EADProject/App_Data", database + ".db") + " \"" + sql.Replace("\"", "\\\"") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                // Standard output is read to the end before waiting, which avoids blocking on a
                // full pipe; sqlite3 separates columns with | and rows with newlines, and a query
                // with no rows gives an empty string.
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return output;
            }
        }

        public static string Unique(string prefix)
        {
            // Ten hex digits of a new GUID, e.g. prefix item giving item3f2a9c01be, so names
            // differ between tests and runs.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        private static int FreePort()
        {
            // Binding port 0 makes the system pick a free port, which is read and then released
            // for the site to use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    public sealed class Response
    {
        public int Status;
        public string Location;
        public string Body;
    }

    /// <summary>One browser session: keeps its cookies, does not follow redirects.</summary>
    public sealed class Browser
    {
        private readonly HttpClient client;

        public Browser(string baseUrl)
        {
            // Redirects are not followed so tests can assert on Location, and the cookie container
            // keeps the session across requests.
            var handler = new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false };
            client = new HttpClient(handler) { BaseAddress = new Uri(baseUrl), Timeout = TimeSpan.FromSeconds(120) };
        }

        public Response Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, path));
        }

        public Response Post(string path, params string[] fields)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            // Fields come as name, value pairs; an odd count makes fields[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < fields.Length; i += 2) pairs.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(pairs) });
        }

        /// <summary>Posts a multipart form with one file (fileField, fileName, bytes) and text fields.</summary>
        public Response PostFile(string path, string fileField, string fileName, byte[] bytes, params string[] fields)
        {
            var content = new MultipartFormDataContent();
            for (int i = 0; i < fields.Length; i += 2) content.Add(new StringContent(fields[i + 1]), fields[i]);
            // With a null fileField no file part is added, which is how tests submit a form with
            // no new upload.
            if (fileField != null) content.Add(new ByteArrayContent(bytes), fileField, fileName);
            return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = content });
        }

        private Response Send(HttpRequestMessage request)
        {
            // Blocks on Result, so each call is synchronous; Location is null when the response
            // has no such header.
            using (var response = client.SendAsync(request).Result)
            {
                return new Response
                {
                    Status = (int)response.StatusCode,
                    Location = response.Headers.Location == null ? null : response.Headers.Location.ToString(),
                    Body = response.Content.ReadAsStringAsync().Result
                };
            }
        }
    }
}
