/*
 * These tests start the site through a shared fixture and drive its product grid over HTTP, the
 * way a browser would. Each test posts the same form fields that the grid's client script sends,
 * then reads the product rows back out of the returned HTML. xUnit creates a new instance of the
 * test class for each test, so every test gets its own HttpClient and cookie container and
 * therefore its own session. Each test loads the page once before it posts.
 */
namespace WebApplication1.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Xunit;

    /// <summary>
    /// Starts the site with ./start.sh, as a user does, and stops it by its process id after.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public const string PageUrl = "http://127.0.0.1:8080/WebFormDatasource.aspx";
        private readonly Process site;

        public SiteFixture()
        {
            string root = AppContext.BaseDirectory;
            // Walks up from the test output directory, one parent at a time, until it reaches the
            // folder that holds start.sh.
            while (!File.Exists(Path.Combine(root, "start.sh")))
                root = Path.GetDirectoryName(root);
            this.site = Process.Start(Path.Combine(root, "start.sh"));
            // Polls the page once a second. The exception filter swallows failures only while the
            // five minutes are left and the script is still running. After that the
            // AggregateException escapes, and the fixture fails instead of looping forever.
            for (DateTime end = DateTime.Now.AddMinutes(5); ; Thread.Sleep(1000))
            {
                try
                {
                    new HttpClient().GetStringAsync(PageUrl).Wait();
                    return;
                }
                catch (AggregateException) when (DateTime.Now < end && !this.site.HasExited)
                {
                }
            }
        }

        public void Dispose()
        {
            // Passing true kills the whole process tree, so the processes that start.sh launched
            // stop as well.
            this.site.Kill(true);
        }
    }

    public class ProductGridTests : IClassFixture<SiteFixture>
    {
        /// <summary>
        /// This is the grid's UniqueID under the master page's content placeholder. Posting it as
        /// __EVENTTARGET makes ASP.NET route the postback to the grid's RaisePostBackEvent.
        /// </summary>
        private const string Grid = "ctl00$ContentPlaceHolder1$ProductGrid";
        /// <summary>
        /// The cookie container carries the session cookie between this instance's requests.
        /// </summary>
        private readonly HttpClient session = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        /// <summary>
        /// The grid's rows, each its input values joined by spaces; the empty add row is left out.
        /// </summary>
        private static List<string> Rows(string html)
        {
            // For example, a row whose inputs carry value="10001", value="ALFKI" and
            // value="completed" becomes "10001 ALFKI completed". The header row and the empty add
            // row have no value attributes, so they join to "" and are filtered out.
            return Regex.Matches(html, "<tr>(.*?)</tr>").Select(row => string.Join(" ",
                Regex.Matches(row.Groups[1].Value, "value=\"([^\"]*)\"").Select(value => value.Groups[1].Value)))
                .Where(row => row != "").ToList();
        }

        private List<string> Get()
        {
            return Rows(this.session.GetStringAsync(SiteFixture.PageUrl).Result);
        }

        /// <summary>
        /// Posts as the grid's script does: __doPostBack(grid, {eventType, data}).
        /// </summary>
        private List<string> Post(string eventType, string data)
        {
            // The data argument is spliced into the JSON as it stands, so callers pass a JSON
            // object literal. Productcode is written as a number, just as the grid script sends
            // number inputs.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["__EVENTTARGET"] = Grid,
                ["__EVENTARGUMENT"] = "{\"eventType\":\"" + eventType + "\",\"data\":" + data + "}",
            });
            return Rows(this.session.PostAsync(SiteFixture.PageUrl, form).Result.Content.ReadAsStringAsync().Result);
        }

        private static readonly string[] Seeded = { "10001 ALFKI completed", "10002 ANATR new", "10003 WERSDD process" };

        [Fact]
        public void NewSessionShowsTheThreeSeededProducts()
        {
            Assert.Equal(Seeded, this.Get());
        }

        [Fact]
        public void EditChangesOnlyThatProduct()
        {
            string edit = "{\"Productcode\":10002,\"Productname\":\"BERGS\",\"status\":\"completed\"}";
            // Loads the page in this session first, the way a browser would, before the postback.
            this.Get();
            Assert.Equal(new[] { "10001 ALFKI completed", "10002 BERGS completed", "10003 WERSDD process" }, this.Post("endEdit", edit));
            // A product deleted meanwhile, e.g. from another tab, is not brought back or changed by a late edit.
            this.Post("endDelete", edit);
            Assert.Equal(new[] { "10001 ALFKI completed", "10003 WERSDD process" }, this.Post("endEdit", edit));
        }

        [Fact]
        public void AddedProductComesFirstAndStaysInTheSession()
        {
            this.Get();
            this.Post("endAdd", "{\"Productcode\":10004,\"Productname\":\"CHOPS\",\"status\":\"new\"}");
            Assert.Equal(new[] { "10004 CHOPS new" }.Concat(Seeded), this.Get());
        }

        [Fact]
        public void DeleteRemovesOnlyAMatchingProduct()
        {
            this.Get();
            // Product code 99999 matches nothing, so the list comes back unchanged. Deleting 10001
            // removes only the first seeded row.
            Assert.Equal(Seeded, this.Post("endDelete", "{\"Productcode\":99999,\"Productname\":\"\",\"status\":\"\"}"));
            Assert.Equal(Seeded.Skip(1), this.Post("endDelete", "{\"Productcode\":10001,\"Productname\":\"ALFKI\",\"status\":\"completed\"}"));
        }

        [Fact]
        public void AnotherSessionKeepsItsOwnList()
        {
            this.Get();
            this.Post("endDelete", "{\"Productcode\":10002,\"Productname\":\"ANATR\",\"status\":\"new\"}");
            // A fresh instance has its own empty cookie container, so it is a separate session.
            // That session still sees all three seeded products after this session has deleted
            // 10002.
            Assert.Equal(Seeded, new ProductGridTests().Get());
        }
    }
}
