/*
 * Runs the web app in memory through WebApplicationFactory and checks each dashboard endpoint's
 * JSON against the fixture rows. Joining the CommunityBank collection makes the database file
 * exist before the first request. Responses are parsed into a JsonElement whose property names are
 * camelCase, as the serializer writes them.
 */
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using DranoVex.Web04.Web;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("CommunityBank")]
    public class DashboardTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient client;

        public DashboardTests(WebApplicationFactory<Program> factory)
        {
            // CreateClient returns a client wired to the in-memory test server, so no network port
            // is used.
            this.client = factory.CreateClient();
        }

        private JsonElement Get(string url)
        {
            // Blocking on Result keeps the helpers synchronous. EnsureSuccessStatusCode throws on
            // any non-2xx answer, so a 500 fails the test here.
            var response = this.client.GetAsync(url).Result;
            response.EnsureSuccessStatusCode();
            return JsonDocument.Parse(response.Content.ReadAsStringAsync().Result).RootElement;
        }

        private static int[] Ids(JsonElement array)
        {
            // Every element needs a numeric id property, or GetProperty throws.
            return array.EnumerateArray().Select(e => e.GetProperty("id").GetInt32()).ToArray();
        }

        [Fact]
        public void ServerSideRendering_Index_ShowsTheWholeDashboard()
        {
            var index = this.Get("/ServerSideRendering/Index/1");
            Assert.Equal("North Unit", index.GetProperty("businessUnitName").GetString());
            // 1550 is the base price of north's unpaid outbound invoices 100, 101 and 102 (1000 +
            // 500 + 50). 340 is inbound 200 and 201 (300 + 40).
            Assert.Equal(1550m, index.GetProperty("credit").GetDecimal());
            Assert.Equal(340m, index.GetProperty("debit").GetDecimal());
            Assert.Equal("Acme Ltd", index.GetProperty("activeJobOrders")[0].GetProperty("customerName").GetString());
            Assert.Equal(new[] { 10 }, Ids(index.GetProperty("activeJobOrders")));
            Assert.Equal(new[] { 200 }, Ids(index.GetProperty("expiredInboundInvoices")));
            Assert.Equal(new[] { 100 }, Ids(index.GetProperty("expiredOutboundInvoice")));
        }

        [Fact]
        public void ClientSideRendering_IndexAndActiveJobOrders()
        {
            var index = this.Get("/ClientSideRendering/Index/2");
            Assert.Equal("South Unit", index.GetProperty("businessUnitName").GetString());
            // South has only outbound 104 and inbound 203, so its credit and debit are their base
            // prices, 900 and 600.
            Assert.Equal(900m, index.GetProperty("credit").GetDecimal());
            Assert.Equal(600m, index.GetProperty("debit").GetDecimal());
            Assert.Equal(new[] { 203 }, Ids(index.GetProperty("expiredInboundInvoices")));
            Assert.Equal(new[] { 104 }, Ids(index.GetProperty("expiredOutboundInvoice")));
            Assert.Equal(new[] { 20 }, Ids(this.Get("/ClientSideRendering/ActiveJobOrders/2")));
        }

        [Fact]
        public void UIComposition_AndTheFullMonty_AgreeOnEachSectionOfAUnit()
        {
            foreach (var section in new[] { "ActiveJobOrders", "ExpiredInboundInvoices", "ExpiredOutboundInvoices" })
            {
                var fromDatabase = this.Get("/UIComposition/" + section + "/1");
                Assert.Single(fromDatabase.EnumerateArray());
                // Comparing raw JSON text checks names, order and values in one step.
                Assert.Equal(fromDatabase.GetRawText(), this.Get("/TheFullMonty/" + section + "/1").GetRawText());
            }
            // 1220 is invoice 100's base price of 1000 plus 22% VAT.
            Assert.Equal(1220m, this.Get("/UIComposition/ExpiredOutboundInvoices/1")[0].GetProperty("totalAmount").GetDecimal());

            var summary = this.Get("/UIComposition/Index/1");
            var fullMonty = this.Get("/TheFullMonty/Index/1");
            Assert.Equal(1550m, summary.GetProperty("credit").GetDecimal());
            Assert.Equal(summary.GetProperty("businessUnitName").GetString(), fullMonty.GetProperty("businessUnitName").GetString());
            Assert.Equal(summary.GetProperty("credit").GetDecimal(), fullMonty.GetProperty("credit").GetDecimal());
            Assert.Equal(summary.GetProperty("debit").GetDecimal(), fullMonty.GetProperty("debit").GetDecimal());
            // The balance is credit minus debit: 1550 − 340 = 1210.
            Assert.Equal(1210m, fullMonty.GetProperty("balance").GetDecimal());
        }

        [Fact]
        public async Task UnknownBusinessUnit_FailsInsteadOfAnsweringAnEmptyDashboard()
        {
            // Calling GetAsync directly, not through Get, lets the test see the 500 instead of
            // EnsureSuccessStatusCode throwing.
            var response = await this.client.GetAsync("/UIComposition/Index/99");
            Assert.Equal(500, (int)response.StatusCode);
        }
    }
}
