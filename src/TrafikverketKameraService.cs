/*
 * Talks to the transport agency's open data API. It holds a fixed county list, one HttpClient with
 * the API base address, and the latest county camera result. Both query methods build an XML
 * request with a login key and a filter, POST it to v2/data.json and deserialize the JSON reply
 * into KameraRoot. The county query stores its result in Kameror for the form to read, while the
 * single-camera query returns its result and turns any failure into null. Both block the calling
 * thread until the reply has been read.
 */
using System.Text.Json;

namespace TrafikverketKamera
{
    public class TrafikverketKameraService
    {
        /// <summary>
        /// One client serves all requests; the relative path v2/data.json resolves against the base
        /// address set in the constructor.
        /// </summary>
        private HttpClient _httpClient;

        /// <summary>
        /// Filled in the constructor; the form binds this list directly as the combo box data
        /// source.
        /// </summary>
        public List<Lan> LanLista { get; set; }
        /// <summary>
        /// Replaced by every county query and set nowhere else, so it is null until the first query
        /// runs.
        /// </summary>
        public KameraRoot Kameror { get; set; }

        public TrafikverketKameraService()
        {
            LanLista = new List<Lan>()
            {
                new Lan() { LanNr = 1, Namn = "Stockholms län" },
                new Lan() { LanNr = 3, Namn = "Uppsala län" },
                new Lan() { LanNr = 4, Namn = "Södermanlands län" },
                new Lan() { LanNr = 5, Namn = "Östergötlands län" },
                new Lan() { LanNr = 6, Namn = "Jönköpings län" },
                new Lan() { LanNr = 7, Namn = "Kronobergs län" },
                new Lan() { LanNr = 8, Namn = "Kalmar län" },
                new Lan() { LanNr = 9, Namn = "Gotlands län" },
                new Lan() { LanNr = 10, Namn = "Blekinge län" },
                new Lan() { LanNr = 12, Namn = "Skåne län" },
                new Lan() { LanNr = 13, Namn = "Hallands län" },
                new Lan() { LanNr = 14, Namn = "Västra Götalands län" },
                new Lan() { LanNr = 17, Namn = "Värmlands län" },
                new Lan() { LanNr = 18, Namn = "Örebro län" },
                new Lan() { LanNr = 19, Namn = "Västmanlands län" },
                new Lan() { LanNr = 20, Namn = "Dalarnas län" },
                new Lan() { LanNr = 21, Namn = "Gävleborgs län" },
                new Lan() { LanNr = 22, Namn = "Västernorrlands län" },
                new Lan() { LanNr = 23, Namn = "Jämtlands län" },
                new Lan() { LanNr = 24, Namn = "Västerbottens län" },
                new Lan() { LanNr = 25, Namn = "Norrbottens län" }
            };

            _httpClient = new HttpClient();
            string baseAddress = "https://api.trafikinfo.trafikverket.se/";
            baseAddress = Environment.GetEnvironmentVariable("TRAFIKVERKET_API_URL") ?? baseAddress;
            _httpClient.BaseAddress = new Uri(baseAddress);
        }

        public void HamtaOrterMedUtplaceradeKamerorBaseratPaLan(int lanNr)
        {
            string authKey = "YOUR_AUTHENTICATION_KEY";
            // The request is XML although the reply is JSON; limit 1000 caps the cameras returned
            // for one county, and the county number goes into an equality filter on CountyNo.
            string filterRequest = $"<REQUEST><LOGIN authenticationkey=\"{authKey}\"/>" +
                $"<QUERY objecttype=\"Camera\" schemaversion=\"1\" limit=\"1000\">" +
                $"<FILTER><EQ name=\"CountyNo\" value=\"{lanNr.ToString()}\"/></FILTER>" +
                $"</QUERY></REQUEST>";

            var httpContent = new StringContent(filterRequest);
            var postAsyncResult = _httpClient.PostAsync("v2/data.json", httpContent);
            // Wait and Result make the async calls blocking, so when this method returns, Kameror
            // is already filled.
            postAsyncResult.Wait();
            var readKameraTask = postAsyncResult.Result.Content.ReadAsStringAsync();
            readKameraTask.Wait();
            string jsonKamera = readKameraTask.Result;

            // A reply whose JSON lacks the expected members leaves RESPONSE or RESULT null, which
            // the form checks before reading.
            Kameror = JsonSerializer.Deserialize<KameraRoot>(jsonKamera);

        }

        public KameraRoot? HamtaKamerabildPaNytt(string kameraId)
        {
            try
            {
                string authKey = "YOUR_AUTHENTICATION_KEY";
                // Same request shape as the county query, but filtered on one camera Id with limit
                // 1, so at most one camera comes back.
                string filterRequest = $"<REQUEST><LOGIN authenticationkey=\"{authKey}\"/>" +
                    $"<QUERY objecttype=\"Camera\" schemaversion=\"1\" limit=\"1\">" +
                    $"<FILTER><EQ name=\"Id\" value=\"{kameraId}\"/></FILTER>" +
                    $"</QUERY></REQUEST>";

                var httpContent = new StringContent(filterRequest);
                var postAsyncResult = _httpClient.PostAsync("v2/data.json", httpContent);
                postAsyncResult.Wait();
                var readKameraTask = postAsyncResult.Result.Content.ReadAsStringAsync();
                readKameraTask.Wait();
                string jsonKamera = readKameraTask.Result;

                return JsonSerializer.Deserialize<KameraRoot>(jsonKamera);

            }
            catch (Exception)
            {
                // Any failure, whether network or parsing, yields null, which the form reports
                // with a message box.
                return null;
            }

        }
    }
}
