/*
 * Wraps a RestSharp client for the HiCredits back-end: one shared RestClient, built with
 * per-content-type deserializers and a cookie container, carries the calls. AddAuthentication puts
 * HTTP Basic credentials on that client, so each merchant method sets them before executing. The
 * login in GetAccessAsync instead clears them and sends the credentials as form fields. Replies
 * pass through CheckResponse, which raises RestResponseEvent for those it rejects. Typed calls
 * read Data through the registered deserializers, while untyped calls parse the raw content as
 * JSON themselves and return null when the check fails.
 */
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Delegates;
using it.reply.pay.mobile.windows.lib.Enums;
using it.reply.pay.mobile.windows.lib.JSON;
using it.reply.pay.mobile.windows.lib.Text;
using it.reply.pay.mobile.windows.lib.XML;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Windows.Security.ExchangeActiveSyncProvisioning;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class HiCreditsRestClient
    {
        /// <summary>
        /// Supplies the operating system and product name reported by OSVersion and DeviceModel.
        /// </summary>
        EasClientDeviceInformation myDevInfo = new EasClientDeviceInformation();
        /// <summary>
        /// Exposes the shared client, so changes made through it affect every method here.
        /// </summary>
        public RestClient Client
        {
            get
            {
                return _client;
            }

        }
        public Dictionary<string, RestResponseCookie> CookieDict { get; set; }
        /// <summary>
        /// Appends a fixed " 8.1" to the reported system name, so a name X yields "X 8.1".
        /// </summary>
        public string OSVersion { get { return myDevInfo.OperatingSystem + " 8.1"; } }
        public string DeviceModel { get { return myDevInfo.SystemProductName; } }
        public string AppVersion { get; set; }
        public event RestResponseEventHandler RestResponseEvent;
        /// <summary>
        /// The single client behind the requests; its authenticator and cookies carry over from one
        /// call to the next.
        /// </summary>
        RestClient _client;
        /// <summary>
        /// Holds the access data of the last login the back-end accepted. Refused logins leave it
        /// unchanged.
        /// </summary>
        dtoMposInitResponse _accessHiCredits = new dtoMposInitResponse();


        /// <summary>
        /// The timeout is in milliseconds and applies to every request the shared client sends. The
        /// cookie container keeps cookies set by one reply for later calls.
        /// </summary>
        public HiCreditsRestClient(int req_timeout_millis)
        {
            CookieDict = new Dictionary<string, RestResponseCookie>();
            _client = NewRestClient();
            _client.CookieContainer = new CookieContainer();
            _client.Timeout = req_timeout_millis;
        }

        /// <summary>
        /// Builds a client pointed at Consts.baseIP that asks for UTF-8 replies. ClearHandlers
        /// first removes RestSharp's own deserializers, so only those registered here decode
        /// replies. With ignoreHandlers true, the client is left with no deserializers.
        /// </summary>
        public RestClient NewRestClient(bool ignoreHandlers = false)
        {
            RestClient restClient = new RestClient();
            restClient.BaseUrl = new Uri(Consts.baseIP);
            restClient.AddDefaultHeader("Accept-Charset", "utf-8");
            restClient.ClearHandlers();

            if (!ignoreHandlers)
            {
                restClient.AddHandler("text/json", new DynamicJsonDeserializer());
                restClient.AddHandler("text/x-json", new DynamicJsonDeserializer());
                restClient.AddHandler("text/javascript", new DynamicJsonDeserializer());

                restClient.AddHandler("text/xml", new DynamicXmlDeserializer());
                restClient.AddHandler("application/xml", new DynamicXmlDeserializer());
                // Content types not listed here fall to the "*" entry and are read as XML.
                restClient.AddHandler("*", new DynamicXmlDeserializer());

                restClient.AddHandler("text/plain", new DynamicTextDeserializer());
                restClient.AddHandler("application/x-www-form-urlencoded", new DynamicTextDeserializer());
                restClient.AddHandler("application/json", new DynamicJsonDeserializer());
            }
            
            return restClient;
        }

        public void AddAuthentication(string user, string pwd)
        {
            // Replaces any earlier authenticator, so the last credentials set are the ones every
            // later request on the client carries.
            _client.Authenticator = new HttpBasicAuthenticator(user, pwd);
        }

        /// <summary>
        /// Accepts a reply that exists, is not 401 Unauthorized, and either succeeded or carries
        /// JSON or XML. A 500 with application/json passes and its body is still read. A 500 with
        /// text/html, a 401 of any content type, or no reply at all fails.
        /// </summary>
        public bool CheckResponse(IRestResponse resp)
        {
            // a refusal comes with the back-end's own JSON or XML answer; an error page or no answer is no result
            bool res = resp != null && resp.StatusCode != HttpStatusCode.Unauthorized
                && (resp.IsSuccessful || (resp.ContentType ?? "").Contains("json") || (resp.ContentType ?? "").Contains("xml"));
            
            // Listeners hear only of rejected replies; they receive the status code, or 0 when
            // there is no reply.
            if (!res && RestResponseEvent != null)
                RestResponseEvent(resp, new RestResponseEventArgs(resp != null ? (int)resp.StatusCode : 0));
            
            return res;
        }


        

        private string AddOptionalParameters(string url)
        {
            // EscapeUriString turns spaces and similar characters into percent codes, so "X 8.1"
            // becomes "X%208.1". It leaves & and = alone, so the field separators survive.
            string query = Uri.EscapeUriString("osVer=" + OSVersion + "&model=" + DeviceModel + "&appVer=" + AppVersion + "&dbVer=" + DB_VERSION);

            // A URL that already has a query gets the fields joined with "&"; any other URL starts
            // a query with "?". For example, "path?page=1" becomes "path?page=1&osVer=…".
            return url.Contains("?") ? url + "&" + query : url + "?" + query;
        }

        /// <summary>
        /// Effettua giustifica dell'accesso allo store e restituisce utils
        /// </summary>
        public async Task<dtoMposInitResponse> InitAccess(string username, string password)
        {
            return await GetAccessAsync(Consts.baseIPInitAccess, username, password);
        }

        /// <summary>
        /// Logs in at the back-end and keeps the session's access data; a refusal comes back with its error code
        /// </summary>
        public async Task<dtoMposInitResponse> GetAccessAsync(string baseUrl, string username, string password)
        {
            var request = new RestRequest(baseUrl + "api.php/mposLogin", Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            // Login takes its credentials as form fields, so any Basic authenticator left from an
            // earlier call is removed first. It stays removed until the next AddAuthentication.
            _client.Authenticator = null;
            request.AddParameter("username", username);
            request.AddParameter("password", password);

            var resp = await _client.ExecuteAsync<dtoMposInitResponse>(request);
            if (CheckResponse(resp) && resp.Data != null)
            {
                // Error replies are returned to the caller but never stored in _accessHiCredits.
                if (!resp.Data.IsError())
                    _accessHiCredits = resp.Data;
                return resp.Data;
            }
            // Null means the reply failed CheckResponse or carried no decodable data.
            return null;
        }

        /// <summary>
        /// Logs out at a path given relative to the client's base address. The logout request body
        /// is sent only when one is passed.
        /// </summary>
        public async Task<dtoStatus> CloseAccess(string userId,string password, dtoMposLogoutRequest logoutRequest = null )
        {
            var url = "api.php/mposLogout";

            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            if (logoutRequest != null)
                request.AddBody(logoutRequest);

            var resp = await _client.ExecuteAsync(request);
            System.Diagnostics.Debug.WriteLine("CloseAccess" + resp.Content);
            if (CheckResponse(resp))
            {
                // The untyped call leaves decoding to this method: the content is parsed as JSON
                // whatever its content type, and a new dtoStatus is built from the parsed one.
                var parsed = SimpleJson.DeserializeObject<dtoStatus>(resp.Content);
                return new dtoStatus(parsed);
            }

            return null;
        }

        /// <summary>
        /// Fetches POS settings from Consts.baseIPGCMServices2 with a POST that carries no fields.
        /// </summary>
        public async Task<dtoPosSettingsResponse> posSettingRequest(string userid, string password)
        {
            var url = Consts.baseIPGCMServices2;

            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };

            AddAuthentication(userid, password);
            
            var resp = await _client.ExecuteAsync<dtoPosSettingsResponse>(request);
            // An aborted request returns null without reaching CheckResponse, so no
            // RestResponseEvent is raised for it.
            if (resp.ResponseStatus != ResponseStatus.Aborted)
            {
                if (CheckResponse(resp))
                {
                    try
                    {

                        return resp.Data;
                    }
                    catch (Exception ex)
                    {

                        System.Diagnostics.Debug.WriteLine(ex.Message);
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Restituisce le info del merchant
        /// </summary>
        public async Task<dtoDetailMerchantResponse> GetProfileMerchant(String userId, string password)
        {
            var url = Consts.baseIPConfigMerchant + "api.php/configure";

            var request = new RestRequest(url, Method.GET)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            
            AddAuthentication(userId, password);

            // Data is decoded by the deserializer registered for the reply's content type; with a
            // "*" fallback, an unlisted type is read as XML.
            var resp = await _client.ExecuteAsync<dtoDetailMerchantResponse>(request);
            if (CheckResponse(resp))
            {
                try
                {

                    return resp.Data;
                }
                catch(Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// Restituisce l'immagine dell'icona customizzata
        /// </summary>
        public async Task<dtoReturnData> GetLogoMerchant(String userId, string password)
        {
            var url = Consts.baseIPLogoMerchant + "api.php/downloadPicture?type=logo";

            var request = new RestRequest(url, Method.GET)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);

            var resp = await _client.ExecuteAsync(request);
            // Besides passing the check, the reply must have a raw body before its content is
            // parsed as JSON.
            if (CheckResponse(resp) && resp.RawBytes != null)
            {
                var parsed = SimpleJson.DeserializeObject<dtoReturnData>(resp.Content);
                return new dtoReturnData(parsed);
            }
            return null;
            
        }

        /// <summary>
        /// Cancella tutti i dati del merchant
        /// </summary>
        public async Task<dtoStatus> DeleteProfile(String userId, string password)
        {
            var url = Consts.baseIPDeleteMerchant + "api.php/deleteMerchant";

            var request = new RestRequest(url, Method.GET)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);

            // The parsed status is the only sign of whether the deletion happened; a rejected
            // reply yields null.
            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                var parsed = SimpleJson.DeserializeObject<dtoStatus>(resp.Content);
                return new dtoStatus(parsed);
            }
            return null;
        }


        /// <summary>
        /// Restituisce la lista degli scenari abilitati x il merchant
        /// </summary>
        public async Task<dtoMerchantScenEnabledListResponse> GetScenaryEnabledMerchant(String userId, string password)
        {
            var url = Consts.BaseIPMerchantScenarios + "api.php/scenariList";

            var request = new RestRequest(url, Method.GET)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);

            // As with the other typed calls, Data comes from the registered deserializers; the raw
            // content is written to the debug output first.
            var resp = await _client.ExecuteAsync<dtoMerchantScenEnabledListResponse>(request);
            if (CheckResponse(resp))
            {
                System.Diagnostics.Debug.WriteLine(resp.Content);
                try
                {

                    return resp.Data;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            }
            return null;

           
        }

        /// <summary>
        /// Scarica il messaggio promozionale
        /// </summary>
        public async Task<dtoMsgPromoResponse> GetMessagePromoMerchant(String userId, string password)
        {
            var url = Consts.baseIPMsgPromoMerchant + "api.php/mposPromoMessageDownload";


            var request = new RestRequest(url, Method.GET)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);

            var resp = await _client.ExecuteAsync<dtoMsgPromoResponse>(request);
            if (CheckResponse(resp))
            {
                System.Diagnostics.Debug.WriteLine(resp.Content);
                try
                {

                    return resp.Data;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            }
            return null;

           
        }

        /// <summary>
        /// Scarica l'immagine customizzata
        /// </summary>
        public async Task<dtoReturnData> GetImagePromoMerchant(String userId, string password)
        {
            var url = Consts.baseIPImagePromoMerchant + "api.php/downloadPicture?type=promo";

            var request = new RestRequest(url, Method.GET)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);


            // Once the reply passes CheckResponse, its content is parsed as JSON into
            // dtoReturnData.
            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                var parsed = SimpleJson.DeserializeObject<dtoReturnData>(resp.Content);
                return new dtoReturnData(parsed);
            }
            return null;
        }

        /// <summary>
        /// Impostas mesaggio scontrino
        /// </summary>

        public async Task<dtoStatus> SetMessagePromoMerchant(String userId, string password, dtoMsgPromoRequest reqMsgPromo)
        {
            var url = Consts.baseIPMsgPromoMerchant + "api.php/mposPromoMessageSend";
            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            // Parameters on a POST go out as form fields. A null reqMsgPromo throws here before
            // anything is sent.
            request.AddParameter("passportMessage", reqMsgPromo.passportMessage);
            request.AddParameter("posId", reqMsgPromo.posId);

            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                var parsed = SimpleJson.DeserializeObject<dtoStatus>(resp.Content);
                return new dtoStatus(parsed);
            }
            return null;
        }

        /// <summary>
        /// Effettua upload immagine scontrino
        /// </summary>
        public async Task<dtoStatus> SetImagePromoMerchant(String userId, string password, byte[] image)
        {
            var url = Consts.baseIPImagePromoMerchant + "api.php/uploadPicture";
 
            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            request.AddParameter("type", "promo");
            // The image goes as a multipart file field named picture with an empty file name, next
            // to the form field type=promo.
            request.AddFile("picture",image, "", "application/octet-stream");

            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                var parsed = SimpleJson.DeserializeObject<dtoStatus>(resp.Content);
                return new dtoStatus(parsed);
            }
            return null;
        }

        /// <summary>
        /// Invia lo scontrino x mail
        /// </summary>
        public async Task<dtoStatus> SendReceiptByEmail(String userId, string password, string transId, string customer_email, string customer_sms)
        {
            var url = Consts.baseIPEmailMerchant + "api.php/sendToResponder";


            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            // Both the email and SMS values are sent as given, including when one of them is null
            // or empty.
            request.AddParameter("customer_email", customer_email);
            request.AddParameter("customer_sms", customer_sms);
            
            request.AddParameter("transid", transId);

            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                var parsed = SimpleJson.DeserializeObject<dtoStatus>(resp.Content);
                return new dtoStatus(parsed);
            }
            return null;
        }



        /// <summary>
        /// Restituisce lo scontrino in formato PDF
        /// </summary>
        public async Task<dtoReturnData> GetReceiptPDF(String userId, string password, string transId)
        {
            var url = Consts.baseIPPdfScontrino + "api.php/transactionPdf";

            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            request.AddParameter("transid", transId);

            var resp = await _client.ExecuteAsync(request);

            // The reply must have a raw body; its content is then parsed as JSON into
            // dtoReturnData rather than returned as bytes.
            if (CheckResponse(resp) && resp.RawBytes != null)
            {
                var parsed = SimpleJson.DeserializeObject<dtoReturnData>(resp.Content);
                return new dtoReturnData(parsed);
            }
            return null;
        }

        /// <summary>
        /// Salva lo scontrino
        /// </summary>
        public async Task<dtoStatus> SaveServiceReceipt(String userId, string password, dtoReceipt receipt)
        {
            var url = Consts.baseIPSaveReceipt + "api.php/saveTransaction";

            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            request.AddBody(receipt);

            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                var parsed = SimpleJson.DeserializeObject<dtoStatus>(resp.Content);
                return new dtoStatus(parsed);
            }

            return null;
        }

        /// <summary>
        /// Salava su server firma scontrino
        /// </summary>
        public async Task<dtoStatus> SaveSignature(String userId, string password, string transId, Byte[] imageBytes)
        {
            var url = Consts.baseIPSignReceipt + "api.php/signPayment";

            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            request.AddParameter("transId", transId);
            // Uploads the signature image the same way as SetImagePromoMerchant, keyed by the
            // transId form field instead of a type field.
            request.AddFile("picture", imageBytes, "", "application/octet-stream");

            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                var parsed = SimpleJson.DeserializeObject<dtoStatus>(resp.Content);
                return new dtoStatus(parsed);
            }
            return null;
        }

        /// <summary>
        /// Scarica dal server firma scontrino
        /// </summary>
        public async Task<dtoReturnData> GetSignature(String userId, string password, string transId)
        {
            var url = Consts.baseIPSignReceipt + "api.php/downloadSign";

            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            // The transaction id travels as a form field of the POST, not in the path.
            request.AddParameter("transId", transId);

            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp) && resp.RawBytes != null)
            {
                var parsed = SimpleJson.DeserializeObject<dtoReturnData>(resp.Content);
                return new dtoReturnData(parsed);
            }
            return null;
        }

        /// <summary>
        /// Richiesta di supporto
        /// </summary>
        public async Task<dtoStatus> SupportRequest(String userId, string password, dtoSupportPageRequest supportReq)
        {
            var url = Consts.baseIPSupportRequest + "api.php/requestSupport";

            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            // All seven fields go out as form fields. A null supportReq throws before the request
            // is sent.
            request.AddParameter("id_category", supportReq.id_category);
            request.AddParameter("customer_email", supportReq.customer_email);
            request.AddParameter("customer_sms", supportReq.customer_sms);
            request.AddParameter("customer_user", supportReq.customer_user);
            request.AddParameter("subject", supportReq.subject);
            request.AddParameter("comments", supportReq.comments);
            request.AddParameter("appVer", supportReq.appVer);

            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                var parsed = SimpleJson.DeserializeObject<dtoStatus>(resp.Content);
                return new dtoStatus(parsed);
            }
            return null;
        }

        /// <summary>
        /// Richiesta delle domande
        /// </summary>
        public async Task<dtoQuestionsListResponse> GetSupportQuestionList(String userId, string password)
        {
            var url = Consts.baseIPSupportRequest + "api.php/requestList";

            var request = new RestRequest(url, Method.GET)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);

            // Data comes from the registered deserializers after the raw content is written to the
            // debug output.
            var resp = await _client.ExecuteAsync<dtoQuestionsListResponse>(request);
            if (CheckResponse(resp))
            {
                System.Diagnostics.Debug.WriteLine(resp.Content);
                try
                {

                    return resp.Data;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            }
            return null;

        }

        // GET TRANSACTION LIST
        public async Task<dtoMposTransactionsResponse> GetTransactionList(String userId, string password, int page, int page_size, DateTime date_from, DateTime date_to)
        {
            var url = Consts.baseIPTransListPos + "app_api.php/getTransactionList";
            var request = new RestRequest(url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = new Serializers.JSON()
            };
            AddAuthentication(userId, password);
            request.AddParameter("page", page);
            request.AddParameter("page_size", page_size);
            if (date_from != DateTime.MinValue && date_to != DateTime.MinValue)   // no dates given: the latest transactions
            {
                // Dates keep their time of day and use the invariant culture, so nine in the
                // morning reads "… 09:00:00" with hyphens and colons whatever the device's locale.
                request.AddParameter("date_from", String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss}", date_from));
                request.AddParameter("date_to", String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss}", date_to));
            }
            var resp = await _client.ExecuteAsync(request);
            if (CheckResponse(resp))
            {
                // Parsed with Newtonsoft.Json rather than SimpleJson. The result is passed to the
                // dtoMposTransactionsResponse constructor to build the returned object.
                var parsed = JsonConvert.DeserializeObject<dtoMposTransactionsResponse>(resp.Content);
                return new dtoMposTransactionsResponse(parsed);
            }

            return null;
        }

        

    }

}
