// Stand-in for the payment back-end: an HttpListener server for the three APIs the REST client calls -
// the MposWeb XML API (MposWeb/mposws/...), the api.php JSON API and the QR payment service (CampServerWLWeb/jaxrs/...).
// Its users, terminals, scenarios, bank host, firmware and support questions come from a data file (backend-data.txt);
// it checks HTTP Basic credentials (userid:password) and keeps in memory what it is sent: transactions, signatures,
// promo message and image, receipts, support requests and QR payments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace BackEnd
{
    public sealed class BackEndServer : IDisposable
    {
        class User
        {
            public string Name, Id, Password, Email, Business;
            public List<string[]> Terminals = new List<string[]>();   // posId, terminalId, pax key
            public List<string[]> Scenarios = new List<string[]>();   // code, type name
            public string PromoMessage, PromoPos;
            public Dictionary<string, byte[]> Pictures = new Dictionary<string, byte[]>();
        }

        class Reply
        {
            public int Status = 200;
            public string Type;
            public byte[] Body;
        }

        // Fields of a transaction that the back-end gives back, in the order it writes them.
        static readonly string[] TransactionFields = { "transactionId", "operationType", "paymentType", "transactionStatus", "fullPrice", "total",
            "discountType", "discountAmount", "note", "transactionTime", "posId", "terminalId", "stan", "pan" };
        static readonly string[] Payments = { "PAYMENT", "PAGAMENTO", "SALE" }, Reversals = { "REVERSAL", "STORNO", "VOID" };
        static readonly string[] Approved = { "TransactionOK", "PAGATO", "SIGNATURE_REQUIRED" };

        readonly Dictionary<string, User> users = new Dictionary<string, User>();
        readonly List<string[]> firmware = new List<string[]>();
        readonly List<string> questions = new List<string>();
        string[] host = { "", "127.0.0.1", "0" };
        readonly Dictionary<string, Dictionary<string, string>> transactions = new Dictionary<string, Dictionary<string, string>>();
        readonly Dictionary<string, byte[]> signatures = new Dictionary<string, byte[]>();
        readonly Dictionary<string, Dictionary<string, string>> qrPayments = new Dictionary<string, Dictionary<string, string>>();
        readonly List<object> received = new List<object>();   // receipts, notifications, support requests, firmware confirmations
        readonly object sync = new object();
        HttpListener listener;
        int counter;
        public TextWriter Log = TextWriter.Null;   // one line a request: verb, path, status

        public BackEndServer(string dataFile)
        {
            foreach (var raw in File.ReadAllLines(dataFile))
            {
                var f = raw.Trim().Split((char[])null, 6, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0 || f[0].StartsWith("#")) continue;
                switch (f[0])
                {
                    case "user": users[f[2]] = new User { Name = f[1], Id = f[2], Password = f[3], Email = f[4], Business = f.Length > 5 ? f[5] : f[1] }; break;
                    case "terminal": users[f[1]].Terminals.Add(new[] { f[2], f[3], f.Length > 4 ? f[4] : "" }); break;
                    case "scenario": users[f[1]].Scenarios.Add(new[] { f[2], f.Length > 3 ? string.Join(" ", f.Skip(3)) : f[2] }); break;
                    case "host": host = new[] { f[1], f[2], f[3] }; break;
                    case "firmware": firmware.Add(new[] { f[1], f[2] }); break;
                    case "question": questions.Add(raw.Trim().Substring(9).Trim()); break;
                }
            }
        }

        /// <summary>Listens on http://127.0.0.1:port/ and answers each request as it comes.</summary>
        public string Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(Accept, null);
            return "http://127.0.0.1:" + port + "/";
        }

        void Accept(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try { ctx = listener.EndGetContext(ar); listener.BeginGetContext(Accept, null); }
            catch (Exception) { return; }
            Serve(ctx);
        }

        public void Dispose()
        {
            listener?.Close();
        }

        void Serve(HttpListenerContext ctx)
        {
            Reply reply;
            try
            {
                byte[] body;
                using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                lock (sync) reply = Route(ctx.Request, body);
            }
            catch (Exception e)
            {
                reply = new Reply { Status = 500, Type = "text/plain", Body = Encoding.UTF8.GetBytes(e.Message) };
            }
            Log.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + reply.Status);
            try
            {
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.Type;
                ctx.Response.ContentLength64 = reply.Body.Length;
                ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        Reply Route(HttpListenerRequest req, byte[] body)
        {
            string path = req.Url.AbsolutePath.TrimStart('/'), verb = req.HttpMethod;
            var q = req.QueryString;
            var text = Encoding.UTF8.GetString(body);
            if (path.StartsWith("api.php/") || path.StartsWith("app_api.php/"))
                return JsonApi(req, path.Substring(path.IndexOf('/') + 1), body);
            if (path == "MposWeb/mposws/public/init")
            {
                var init = XDocument.Parse(text).Root;
                var u = users.Values.FirstOrDefault(x => x.Name == F(init, "username"));
                if (u == null || u.Password != F(init, "password"))
                    return Error(403, "dtoMposInitResponse", "4009", "Wrong credentials");
                return Xml(200, "dtoMposInitResponse", Access(u).Properties().SelectMany(Elements));
            }
            bool qr = path.StartsWith("CampServerWLWeb/jaxrs/");
            string[] seg = path.Substring(qr ? 22 : path.StartsWith("MposWeb/mposws/auth/") ? 20 : 0).Split('/');
            // The image of a QR code is public: it is shown to the payer.
            if (qr && seg.Length == 3 && seg[0] == "paymentItems" && seg[2] == "image")
                return qrPayments.ContainsKey(seg[1]) ? new Reply { Type = "image/png", Body = Png(seg[1]) } : Error(404, "dtoStatus", "10008", "Payment not found");
            var user = Authenticate(req);
            if (user == null)
                return Error(401, qr ? "dtoStatus" : ErrorRoot(seg, verb), "4009", "Wrong credentials");
            var doc = body.Length > 0 && text.TrimStart().StartsWith("<") ? XDocument.Parse(text).Root : null;
            return qr ? QrApi(req, user, seg, doc) : XmlApi(req, user, seg, verb, doc, text, q);
        }

        // ---- MposWeb/mposws/auth/... (XML) ----

        Reply XmlApi(HttpListenerRequest req, User user, string[] seg, string verb, XElement doc, string text, System.Collections.Specialized.NameValueCollection q)
        {
            string p = string.Join("/", seg);
            switch (p)
            {
                case "logOut/logOutMobilePos": return Xml(200, "dtoStatus");
                case "setting/posSettings": return Xml(200, "dtoPosSettingsResponse", Settings(user).Properties().SelectMany(Elements));
                case "merchant": return Xml(200, "dtoDetailMerchantResponse", Profile(user).Properties().SelectMany(Elements));
                case "merchant/scenery": return Xml(200, "dtoMerchantScenEnabledListResponse", user.Scenarios.Select(s => Scenario("merchantScenEnableList", s)));
                case "merchant/logo": return Picture(user, "logo", "dtoReturnData", false);
                case "merchant/promo/image":
                    if (verb == "PUT") { user.Pictures["promo"] = Convert.FromBase64String(text); return Xml(200, "dtoStatus"); }
                    return Picture(user, "promo", "dtoReturnData", false);
                case "merchant/promo/message":
                    if (verb == "PUT") { user.PromoMessage = F(doc, "passportMessage"); user.PromoPos = F(doc, "posId"); return Xml(200, "dtoStatus"); }
                    return Xml(200, "dtoMsgPromoResponse", new XElement("passportMessage", user.PromoMessage), new XElement("posId", user.PromoPos));
                case "merchant/servicereceipts": received.Add(doc); return Xml(201, "dtoStatus");
                case "delete": user.Pictures.Clear(); user.PromoMessage = user.PromoPos = null; return Xml(200, "dtoStatus");
                case "user/password":
                    if (F(doc, "oldPassword") != user.Password || string.IsNullOrEmpty(F(doc, "newPassword")) || F(doc, "newPassword") != F(doc, "confirmNewPassword"))
                        return Error(400, "dtoStatus", "4009", "Password not changed");
                    user.Password = F(doc, "newPassword");
                    return Xml(200, "dtoStatus");
                case "support/request": received.Add(doc); return Xml(201, "dtoStatus");
                case "support/questionlist": return Xml(200, "dtoQuestionsListResponse", questions.Select(x => new XElement("question", x)));
                case "firmware/checkUpdate":
                case "firmware/downloadFirmware":
                case "firmware/confirmUpgradeFirmware":
                    var fw = firmware.FirstOrDefault(x => x[0] == F(doc, "productName"));
                    if (seg[1] == "confirmUpgradeFirmware") { received.Add(doc); return Xml(201, "dtoStatus"); }
                    if (fw == null || fw[1] == F(doc, "firmwareVersion"))
                        return Error(404, seg[1] == "checkUpdate" ? "dtoMposFirmwareResponse" : "dtoStatus", "10052", "No update found");
                    if (seg[1] == "checkUpdate") return Xml(200, "dtoMposFirmwareResponse", new XElement("firmwareVersion", fw[1]));
                    if ((req.Headers["Accept"] ?? "").Contains("octet-stream"))
                        return new Reply { Type = "application/octet-stream", Body = Encoding.ASCII.GetBytes("FIRMWARE " + fw[0] + " " + fw[1] + "\n") };
                    return Xml(200, "dtoStatus");
                case "transactions": return OlderTransactionCall(user, doc);
                case "transactions/reverse": return Store(user, F(doc, "transactionId"), doc);
                case "transactions/reversibletrans": return Reversible(user);
                case "transactions/send-email": return Notify(user, G(Form(text), "transId"), G(Form(text), "customer-email"), false);
                case "transactions/report":
                    if (doc != null) return Report(user, D(F(doc, "date_from")), Until(D(F(doc, "date_to"))));
                    return Report(user, Day(q["date-from"]), Until(Day(q["date-to"])));
                case "transactions/transactionsList":
                    return List(user, q["page"], q["page-size"], Day(q["date-from"] ?? q["date_from"]), Until(Day(q["date-to"] ?? q["date_to"])), false);
            }
            if (seg.Length >= 2 && seg[0] == "transactions")
            {
                string id = seg[1], sub = seg.Length > 2 ? seg[2] : "";
                if (id == "posConfiguration") return Configure(user, sub);
                var t = Transaction(user, id);
                if (t == null) return Error(404, sub == "receipt" || sub == "signature" && verb == "GET" ? "dtoReturnData" : sub == "" && verb == "GET" ? "dtoMposTransactionResponse" : "dtoStatus", "10008", "Transaction not found");
                switch (sub)
                {
                    case "": return verb == "GET" ? Xml(200, "dtoMposTransactionResponse", Fields(user, t)) : Store(user, id, doc);
                    case "recover": t["transactionStatus"] = F(doc, "transactionStatus") ?? t["transactionStatus"]; return Xml(200, "dtoStatus");
                    case "send-email": return Notify(user, id, q["customer-email"], false);
                    case "receipt": return new Reply { Type = "application/pdf", Body = Pdf(t) };
                    case "signature":
                        if (verb == "POST") { signatures[id] = Convert.FromBase64String(text); return Xml(201, "dtoStatus"); }
                        return signatures.TryGetValue(id, out var png) ? new Reply { Type = "image/png", Body = png } : Error(404, "dtoReturnData", "10022", "Signature not found");
                }
            }
            return Error(404, "dtoStatus", "9001", "Unknown operation " + string.Join("/", seg));
        }

        // The older calls all post to .../transactions; the body's root tells which one it is.
        Reply OlderTransactionCall(User user, XElement doc)
        {
            switch (doc?.Name.LocalName)
            {
                case "dtoMposNewTransactionRequest":
                    var id = NewTransaction(user, "CREATED");
                    foreach (var n in new[] { "fullPrice", "total", "discountType", "discountAmount", "note" })
                        if (F(doc, n) != null) transactions[id][n] = F(doc, n);
                    return Xml(201, "dtoMposNewTransactionResponse", new XElement("transactionId", id));
                case "dtoMposTransactionDataToStoreRequest": return Store(user, F(doc, "transactionId"), doc);
                case "dtoMposGetTransactionRequest":
                    var t = Transaction(user, F(doc, "key"));
                    return t == null ? Error(404, "dtoMposTransactionResponse", "10008", "Transaction not found") : Xml(200, "dtoMposTransactionResponse", Fields(user, t));
                case "dtoMposRecoverTransactionRequest":
                    var r = Transaction(user, F(doc, "transactionId"));
                    if (r == null) return Error(404, "dtoStatus", "10008", "Transaction not found");
                    r["transactionStatus"] = F(doc, "transactionStatus") ?? r["transactionStatus"];
                    return Xml(200, "dtoStatus");
            }
            return Error(400, "dtoStatus", "9001", "Unknown request");
        }

        Reply Store(User user, string id, XElement doc)
        {
            var t = Transaction(user, id);
            if (t == null) return Error(404, "dtoStatus", "10008", "Transaction not found");
            if (F(doc, "transactionId") != null && F(doc, "transactionId") != id) return Error(400, "dtoStatus", "10006", "Transaction id mismatch");
            if (string.IsNullOrEmpty(F(doc, "transactionStatus"))) return Error(400, "dtoStatus", "10010", "Transaction status missing");
            foreach (var n in TransactionFields.Where(n => F(doc, n) != null))
                t[n] = F(doc, n);
            t["stored"] = "true";
            return Xml(201, "dtoStatus");
        }

        Reply Configure(User user, string posId)
        {
            var term = user.Terminals.FirstOrDefault(x => x[0] == posId);
            if (term == null) return Error(403, "dtoPosConfigurationResponse", "10045", "POS not enabled");
            var id = NewTransaction(user, "CREATED");
            transactions[id]["operationType"] = "CONFIGURATION";
            return Xml(200, "dtoPosConfigurationResponse", new XElement("transactionId", id), new XElement("termid", term[1]), new XElement("gtId", host[0]),
                new XElement("ipServer", host[1]), new XElement("tcpPort", host[2]), new XElement("transportProtocol", "TCPIP"), new XElement("connection", "LAN"));
        }

        // Only the user's last stored transaction can be reversed, and only if it is an approved payment.
        Reply Reversible(User user)
        {
            var last = Mine(user).Where(t => t.ContainsKey("stored")).OrderBy(Seq).LastOrDefault();
            if (last == null || !Reversible(last))
                return Error(404, "dtoMposTransactionResponse", "10008", "No reversible transaction");
            return Xml(200, "dtoMposTransactionResponse", Fields(user, last));
        }

        bool Reversible(Dictionary<string, string> t) => Payments.Contains(V(t, "operationType")) && Approved.Contains(V(t, "transactionStatus")) && !Mine(users[t["user"]]).Any(o => o.ContainsKey("stored") && Reversals.Contains(V(o, "operationType")) && Seq(o) > Seq(t));

        Reply Report(User user, DateTime from, DateTime to)
        {
            var done = Mine(user).Where(t => t.ContainsKey("stored") && Approved.Contains(V(t, "transactionStatus")) && Time(t) >= from && Time(t) < to).ToList();
            var pay = done.Where(t => Payments.Contains(V(t, "operationType"))).ToList();
            var rev = done.Where(t => Reversals.Contains(V(t, "operationType"))).ToList();
            return Xml(200, "dtoTransactionsReportResponse", new XElement("numberOfPayments", pay.Count), new XElement("totalPayments", pay.Sum(Total)),
                new XElement("numberOfReversals", rev.Count), new XElement("totalReversals", rev.Sum(Total)));
        }

        Reply List(User user, string page, string size, DateTime from, DateTime to, bool json)
        {
            var all = Mine(user).Where(t => t["operationType"] != "CONFIGURATION" && Time(t) >= from && Time(t) < to).OrderByDescending(Time).ToList();
            var shown = all;
            if (int.TryParse(page, out var pg) && int.TryParse(size, out var sz) && pg > 0 && sz > 0)
                shown = all.Skip((pg - 1) * sz).Take(sz).ToList();
            else if (page != null && (!int.TryParse(page, out pg) || pg < 0))
                return json ? Json(400, new JObject { ["errorCode"] = "10026" }) : Error(400, "dtoMposTransactionsResponse", "10026", "Wrong page");
            if (json)
                return Json(200, new JObject { ["statusCode"] = "200", ["totalNumberOfTransactionsFound"] = all.Count, ["transaction"] = new JArray(shown.Select(t => TransactionJson(user, t))) });
            return Xml(200, "dtoMposTransactionsResponse", shown.Select(t => new XElement("transaction", Fields(user, t))), new XElement("totalNumberOfTransactionsFound", all.Count));
        }

        Reply Notify(User user, string id, string email, bool json)
        {
            string code = Transaction(user, id) == null ? "10008" : email == null || !email.Contains("@") ? "10028" : null;
            if (code != null)
                return json ? Json(code == "10008" ? 404 : 400, new JObject { ["errorCode"] = code }) : Error(code == "10008" ? 404 : 400, "dtoStatus", code, "Receipt not sent");
            received.Add("receipt " + id + " to " + email);
            return json ? Json(201, new JObject { ["statusCode"] = "201" }) : Xml(201, "dtoStatus");
        }

        Reply Picture(User user, string type, string root, bool json)
        {
            if (!user.Pictures.TryGetValue(type, out var bytes))
                return json ? Json(404, new JObject { ["errorCode"] = "10040" }) : Error(404, root, "10040", "Image not found");
            return json ? Json(200, new JObject { ["statusCode"] = "200", ["RawData"] = new JArray(bytes.Select(b => (int)b)) }) : new Reply { Type = "image/png", Body = bytes };
        }

        // ---- CampServerWLWeb/jaxrs/... (QR payments, XML) ----

        Reply QrApi(HttpListenerRequest req, User user, string[] seg, XElement doc)
        {
            string p = string.Join("/", seg);
            if (p == "paymentItems")
            {
                var id = "QR" + (++counter).ToString("D6");
                var code = id + "-" + ((uint)(user.Id + id).GetHashCode()).ToString("X8");
                qrPayments[code] = new Dictionary<string, string> { ["trans_id"] = id, ["qrCode"] = code, ["price"] = F(doc, "price"), ["currency"] = F(doc, "currency"), ["status"] = "PENDING", ["user"] = user.Id };
                var img = req.Url.GetLeftPart(UriPartial.Authority) + "/CampServerWLWeb/jaxrs/paymentItems/" + code + "/image";
                return Xml(201, "DtoPaymentItemStatus", new XElement("statusCode", "201"), new XElement("trans_id", id), new XElement("qrCode", code), new XElement("imgUrl", img));
            }
            if (p == "MobilePOS/getBanner")
                return Xml(200, "dtoMobilePOS", new XAttribute("POSId", user.Terminals.Select(t => t[0]).FirstOrDefault() ?? ""), new XElement("username", user.Name),
                    new XElement("enabled", "true"), new XElement("ragionesociale", user.Business));
            if (seg.Length >= 3 && seg[0] == "transactions" && seg[1] == "qrcode")
            {
                var code = seg.Length > 3 || seg[2] != "" ? seg[2] : F(doc, "qrCode");
                var mine = qrPayments.Values.Where(x => x["qrCode"] == code && x["user"] == user.Id).Select(QrXml).ToList();
                if (seg[2] == "") return mine.Count == 0 ? Error(404, "dtoTransaction", "10008", "Transaction not found") : Xml(200, "dtoTransaction", mine[0].Elements());
                return Xml(mine.Count == 0 ? 404 : 200, "dtoTransactions", mine);
            }
            if (seg.Length == 3 && seg[0] == "transactions" && seg[1] == "merchant")
            {
                var id = (string)doc?.Attribute("id") ?? F(doc, "id") ?? F(doc, "trans_id");
                var t = qrPayments.Values.FirstOrDefault(x => x["trans_id"] == id && x["user"] == user.Id);
                if (t == null) return Error(404, "dtoStatus", "10008", "Transaction not found");
                switch (seg[2])
                {
                    case "move": t["status"] = "MOVED"; break;
                    case "cancel": t["status"] = "CANCELLED"; break;
                    case "revert": t["status"] = "REVERTED"; break;
                    case "update": t["price"] = F(doc, "price") ?? t["price"]; t["currency"] = F(doc, "currency") ?? t["currency"]; break;
                    default: return Error(404, "dtoStatus", "9001", "Unknown operation");
                }
                return Xml(200, "dtoStatus", new XElement("statusCode", "200"));
            }
            return Error(404, "dtoStatus", "9001", "Unknown operation " + p);
        }

        static XElement QrXml(Dictionary<string, string> t) => new XElement("dtoTransaction", new[] { "trans_id", "qrCode", "price", "currency", "status" }.Select(n => new XElement(n, t[n])));

        // ---- api.php / app_api.php (JSON; forms and multipart uploads) ----

        Reply JsonApi(HttpListenerRequest req, string op, byte[] body)
        {
            var form = (req.ContentType ?? "").StartsWith("multipart/") ? Multipart(req.ContentType, body)
                : Form(Encoding.UTF8.GetString(body)).ToDictionary(kv => kv.Key, kv => (object)kv.Value);
            foreach (string k in req.QueryString) if (k != null) form[k] = req.QueryString[k];
            string S(string k) => form.TryGetValue(k, out var v) ? v as string : null;
            var ok = new JObject { ["statusCode"] = "200" };
            var created = new JObject { ["statusCode"] = "201" };
            if (op == "mposLogin")
            {
                var u = users.Values.FirstOrDefault(x => x.Name == S("username"));
                return u == null || u.Password != S("password") ? Json(403, new JObject { ["errorCode"] = "4009", ["errorDescription"] = "Wrong credentials" }) : Json(200, Access(u));
            }
            var user = Authenticate(req);
            if (user == null) return Json(401, new JObject { ["errorCode"] = "4009", ["errorDescription"] = "Wrong credentials" });
            switch (op)
            {
                case "mposLogout": return Json(200, ok);
                case "posSettings": return Json(200, Settings(user));
                case "configure": return Json(200, Profile(user));
                case "downloadPicture": return Picture(user, S("type") ?? "logo", null, true);
                case "deleteMerchant": user.Pictures.Clear(); user.PromoMessage = user.PromoPos = null; return Json(200, ok);
                case "scenariList": return Json(200, new JObject { ["statusCode"] = "200", ["merchantScenEnableList"] = ScenariosJson(user) });
                case "mposPromoMessageDownload": return Json(200, new JObject { ["statusCode"] = "200", ["passportMessage"] = user.PromoMessage, ["posId"] = user.PromoPos });
                case "mposPromoMessageSend": user.PromoMessage = S("passportMessage"); user.PromoPos = S("posId"); return Json(200, ok);
                case "uploadPicture":
                    if (!(form.TryGetValue("picture", out var pic) && pic is byte[])) return Json(400, new JObject { ["errorCode"] = "10040" });
                    user.Pictures[S("type") ?? "logo"] = (byte[])pic;
                    return Json(200, ok);
                case "sendToResponder": return Notify(user, S("transid"), S("customer_email"), true);
                case "transactionPdf":
                    var t = Transaction(user, S("transid"));
                    return t == null ? Json(404, new JObject { ["errorCode"] = "10008" }) : Json(200, new JObject { ["statusCode"] = "200", ["RawData"] = new JArray(Pdf(t).Select(b => (int)b)) });
                case "saveTransaction": received.Add(Encoding.UTF8.GetString(body)); return Json(201, created);
                case "signPayment":
                    if (Transaction(user, S("transId")) == null) return Json(404, new JObject { ["errorCode"] = "10008" });
                    if (!(form.TryGetValue("picture", out var sig) && sig is byte[])) return Json(400, new JObject { ["errorCode"] = "10022" });
                    signatures[S("transId")] = (byte[])sig;
                    return Json(201, created);
                case "downloadSign":
                    return signatures.TryGetValue(S("transId") ?? "", out var s) && Transaction(user, S("transId")) != null
                        ? Json(200, new JObject { ["statusCode"] = "200", ["RawData"] = new JArray(s.Select(b => (int)b)) }) : Json(404, new JObject { ["errorCode"] = "10022" });
                case "requestSupport": received.Add(form); return Json(201, created);
                case "requestList": return Json(200, new JObject { ["statusCode"] = "200", ["question"] = new JArray(questions) });
                case "getTransactionList":
                    DateTime from = DateTime.MinValue, to = DateTime.MaxValue;
                    if (S("date_from") != null && !DateTime.TryParseExact(S("date_from"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
                        || S("date_to") != null && !DateTime.TryParseExact(S("date_to"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out to))
                        return Json(400, new JObject { ["errorCode"] = "10025" });
                    return List(user, S("page"), S("page_size"), from, to == DateTime.MaxValue ? to : to.AddSeconds(1), true);
            }
            return Json(404, new JObject { ["errorCode"] = "9001" });
        }

        // ---- the data the back-end gives back ----

        // The answer to a login: the credentials of the session (the user's), the scenarios and the enabled terminals.
        JObject Access(User u) => new JObject
        {
            ["statusCode"] = "200", ["userid"] = u.Id, ["username"] = u.Name, ["password"] = u.Password, ["status"] = "REGISTERED",
            ["merchantScenEnableList"] = ScenariosJson(u),
            ["enabledTerminal"] = new JArray(u.Terminals.Select(t => new JObject { ["posId"] = t[0], ["terminalId"] = t[1], ["autenticazionepax"] = t[2] }))
        };

        JObject Settings(User u) => new JObject
        {
            ["statusCode"] = "200", ["paxClientKey"] = u.Terminals.Select(t => t[2]).FirstOrDefault(),
            ["merchantScenEnableList"] = ScenariosJson(u), ["merchant_scenarios"] = ScenariosJson(u)
        };

        static JObject Profile(User u) => new JObject { ["statusCode"] = "200", ["username"] = u.Name, ["businessName"] = u.Business, ["email"] = u.Email };

        static JArray ScenariosJson(User u) => new JArray(u.Scenarios.Select(s => new JObject { ["code"] = s[0], ["typename"] = s[1] }));

        static XElement Scenario(string name, string[] s) => new XElement(name, new XElement("code", s[0]), new XElement("typename", s[1]));

        IEnumerable<XElement> Fields(User user, Dictionary<string, string> t) =>
            TransactionFields.Where(t.ContainsKey).Select(n => new XElement(n, t[n])).Concat(new[] { new XElement("isReversible", Reversible(t) ? "true" : "false") });

        JObject TransactionJson(User user, Dictionary<string, string> t)
        {
            var o = new JObject(TransactionFields.Where(t.ContainsKey).Select(n => new JProperty(n, t[n])));
            o["isReversible"] = Reversible(t);
            return o;
        }

        // ---- helpers ----

        string NewTransaction(User user, string status)
        {
            var id = DateTime.Now.ToString("yyyyMMdd") + (++counter).ToString("D6");
            transactions[id] = new Dictionary<string, string>
            {
                ["transactionId"] = id, ["user"] = user.Id, ["seq"] = counter.ToString(), ["operationType"] = "PAYMENT", ["transactionStatus"] = status,
                ["created"] = DateTime.Now.ToString("s", CultureInfo.InvariantCulture)
            };
            return id;
        }

        Dictionary<string, string> Transaction(User user, string id) => id != null && transactions.TryGetValue(id, out var t) && t["user"] == user.Id ? t : null;

        IEnumerable<Dictionary<string, string>> Mine(User user) => transactions.Values.Where(t => t["user"] == user.Id);

        static int Seq(Dictionary<string, string> t) => int.Parse(t["seq"]);

        static DateTime Time(Dictionary<string, string> t) => D(t.TryGetValue("transactionTime", out var v) ? v : t["created"]);

        static decimal Total(Dictionary<string, string> t) => decimal.Parse(V(t, "total") ?? "0", CultureInfo.InvariantCulture);

        static string V(Dictionary<string, string> t, string k) => t.TryGetValue(k, out var v) ? v : null;

        static DateTime D(string s) => DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

        static DateTime Day(string s) => string.IsNullOrEmpty(s) ? DateTime.MinValue : DateTime.ParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture);

        // The end of a period that ends on the given day (no day: no end).
        static DateTime Until(DateTime day) => day == DateTime.MinValue ? DateTime.MaxValue : day.Date.AddDays(1);

        static string G(Dictionary<string, string> d, string k) => d.TryGetValue(k, out var v) ? v : null;

        User Authenticate(HttpListenerRequest req)
        {
            var h = req.Headers["Authorization"];
            if (h == null || !h.StartsWith("Basic ")) return null;
            string pair;
            try { pair = Encoding.UTF8.GetString(Convert.FromBase64String(h.Substring(6).Trim())); } catch (FormatException) { return null; }
            int i = pair.IndexOf(':');
            return i > 0 && users.TryGetValue(pair.Substring(0, i), out var u) && u.Password == pair.Substring(i + 1) ? u : null;
        }

        static string ErrorRoot(string[] seg, string verb)
        {
            var p = string.Join("/", seg);
            if (p == "setting/posSettings") return "dtoPosSettingsResponse";
            if (p == "merchant") return "dtoDetailMerchantResponse";
            if (p == "transactions/transactionsList") return "dtoMposTransactionsResponse";
            if (p == "transactions/reversibletrans") return "dtoMposTransactionResponse";
            if (p == "transactions/report") return "dtoTransactionsReportResponse";
            return "dtoStatus";
        }

        static readonly XName Nil = XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance");

        // The text of a child element; none for a missing or nil one.
        static string F(XElement e, string name)
        {
            var x = e?.Elements().FirstOrDefault(c => c.Name.LocalName == name);
            return x == null || x.Attribute(Nil) != null ? null : x.Value;
        }

        // A JSON member as XML elements: an array of objects gives one element per object.
        static IEnumerable<XElement> Elements(JProperty p) => p.Value is JArray a
            ? a.Select(x => new XElement(p.Name, ((JObject)x).Properties().Select(q => new XElement(q.Name, (string)q.Value))))
            : new[] { new XElement(p.Name, (string)p.Value) };

        static Reply Xml(int status, string root, params object[] content)
        {
            var e = new XElement(root, content);
            if (e.Element("statusCode") == null) e.AddFirst(new XElement("statusCode", status.ToString()));
            return new Reply { Status = status, Type = "application/xml", Body = Encoding.UTF8.GetBytes(e.ToString(SaveOptions.DisableFormatting)) };
        }

        static Reply Error(int status, string root, string code, string description) =>
            Xml(status, root, new XElement("statusCode", status.ToString()), new XElement("errorCode", code), new XElement("errorDescription", description));

        static Reply Json(int status, JObject o)
        {
            if (o["statusCode"] == null) o.AddFirst(new JProperty("statusCode", status.ToString()));
            return new Reply { Status = status, Type = "application/json", Body = Encoding.UTF8.GetBytes(o.ToString(Newtonsoft.Json.Formatting.None)) };
        }

        static Dictionary<string, string> Form(string body)
        {
            var d = new Dictionary<string, string>();
            if (body.TrimStart().StartsWith("<") || body.TrimStart().StartsWith("{")) return d;
            foreach (var pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split(new[] { '=' }, 2);
                d[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
            }
            return d;
        }

        // multipart/form-data: plain fields as strings, files as bytes (Latin-1 keeps each byte as one char).
        static Dictionary<string, object> Multipart(string contentType, byte[] body)
        {
            var d = new Dictionary<string, object>();
            var boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"');
            var latin = Encoding.GetEncoding("ISO-8859-1");
            foreach (var part in latin.GetString(body).Split(new[] { boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n");
                if (split < 0) continue;
                string head = part.Substring(0, split), value = part.Substring(split + 4);
                if (value.EndsWith("\r\n")) value = value.Substring(0, value.Length - 2);
                int n = head.IndexOf("name=\"");
                if (n < 0) continue;
                var name = head.Substring(n + 6, head.IndexOf('"', n + 6) - n - 6);
                d[name] = head.Contains("filename=") ? (object)latin.GetBytes(value) : Encoding.UTF8.GetString(latin.GetBytes(value));
            }
            return d;
        }

        // A one-page PDF receipt with the transaction's data.
        static byte[] Pdf(Dictionary<string, string> t)
        {
            var lines = new[] { "RECEIPT" }.Concat(TransactionFields.Where(t.ContainsKey).Select(n => n + ": " + t[n]));
            var text = "BT /F1 11 Tf 50 790 Td 14 TL " + string.Concat(lines.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") ' ")) + "ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++) { offsets.Add(pdf.Length); pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n"); }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        // A grey-scale PNG whose black and white bars spell the bits of the code (a plain picture of it, not a QR symbol).
        static byte[] Png(string code)
        {
            var bits = Encoding.ASCII.GetBytes(code).SelectMany(b => Enumerable.Range(0, 8).Select(i => (b >> (7 - i) & 1) == 1)).ToArray();
            int w = bits.Length * 2, h = 40;
            var raw = new MemoryStream();
            for (int y = 0; y < h; y++) { raw.WriteByte(0); for (int x = 0; x < w; x++) raw.WriteByte(bits[x / 2] ? (byte)0 : (byte)255); }
            var z = new MemoryStream();
            z.WriteByte(0x78); z.WriteByte(0x01);
            using (var deflate = new DeflateStream(z, CompressionMode.Compress, true)) raw.WriteTo(deflate);
            uint a = 1, b2 = 0;
            foreach (var x in raw.ToArray()) { a = (a + x) % 65521; b2 = (b2 + a) % 65521; }
            z.Write(BigEndian(b2 << 16 | a), 0, 4);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            Chunk(png, "IHDR", BigEndian((uint)w).Concat(BigEndian((uint)h)).Concat(new byte[] { 8, 0, 0, 0, 0 }).ToArray());
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var td = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (var x in td) { crc ^= x; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1; }
            s.Write(BigEndian((uint)data.Length), 0, 4);
            s.Write(td, 0, td.Length);
            s.Write(BigEndian(crc ^ 0xFFFFFFFF), 0, 4);
        }

        static byte[] BigEndian(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
    }
}
