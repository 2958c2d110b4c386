// Stand-in of the seven SMS gateways that the plug-in calls: one HTTP proxy on 127.0.0.1. A CONNECT
// is answered with TLS under gateway.crt (a client certificate is required for MultiInfo), a plain
// http:// request as it comes. It holds one account, computes each gateway's answer from the request
// in the format that the plug-in's parser reads, counts its own ids and prints each accepted message.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;

namespace Gateways
{
    public record Message(string Gateway, string Id, string Recipient, string Sender, string Text);

    public sealed class GatewayProxy : IDisposable
    {
        const string MultiInfoHost = "api2.multiinfo.plus.pl";
        static readonly Regex Number = new Regex(@"^\+?\d{9,15}$");
        readonly TcpListener listener;
        readonly X509Certificate2 certificate;
        readonly string login;
        readonly string password;
        long lastId = 1000;

        public GatewayProxy(int port, string login, string password)
        {
            this.login = login;
            this.password = password;
            certificate = X509Certificate2.CreateFromPemFile(Path.Combine(AppContext.BaseDirectory, "gateway.crt"),
                Path.Combine(AppContext.BaseDirectory, "gateway.key"));
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Task.Run(AcceptLoop);
        }

        /// <summary>Every message accepted so far, in order.</summary>
        public ConcurrentQueue<Message> Accepted { get; } = new ConcurrentQueue<Message>();

        public void Dispose() => listener.Stop();

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    var (method, target, body) = ReadRequest(stream);
                    string host, path;
                    // A real HTTP proxy answers CONNECT by tunnelling to the named host; this stub
                    // contacts no host and ends TLS itself, so the client sees gateway.crt, not
                    // the gateway's certificate.
                    if (method == "CONNECT")
                    {
                        host = target.Split(':')[0];
                        Write(stream, "HTTP/1.1 200 Connection Established\r\n\r\n");
                        var ssl = new SslStream(stream);
                        var requireClient = host == MultiInfoHost;
                        ssl.AuthenticateAsServer(new SslServerAuthenticationOptions
                        {
                            ServerCertificate = certificate,
                            ClientCertificateRequired = requireClient,
                            RemoteCertificateValidationCallback = (sender, clientCertificate, chain, errors) => !requireClient || clientCertificate != null
                        });
                        stream = ssl;
                        (method, path, body) = ReadRequest(stream);
                    }
                    else
                    {
                        var uri = new Uri(target);
                        host = uri.Host;
                        path = uri.PathAndQuery;
                    }
                    var (status, contentType, answer) = Answer(host, path, body);
                    var content = Encoding.UTF8.GetBytes(answer);
                    Write(stream, $"HTTP/1.1 {status} {(status == 200 ? "OK" : "Error")}\r\nContent-Type: {contentType}; charset=utf-8\r\n" +
                                  $"Content-Length: {content.Length}\r\nConnection: close\r\n\r\n");
                    stream.Write(content);
                    stream.Flush();
                }
                catch (Exception ex) when (ex is IOException || ex is AuthenticationException)
                {
                }
            }
        }

        static (string method, string target, string body) ReadRequest(Stream stream)
        {
            var requestLine = ReadLine(stream).Split(' ');
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
            {
                var colon = line.IndexOf(':');
                headers[line.Substring(0, colon)] = line.Substring(colon + 1).Trim();
            }
            if (headers.TryGetValue("Expect", out var expect) && expect == "100-continue")
                Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
            // Only a Content-Length body is read; a chunked body, which HTTP/1.1 servers must
            // accept, is taken here as empty.
            var body = new byte[headers.TryGetValue("Content-Length", out var length) ? int.Parse(length) : 0];
            stream.ReadExactly(body);
            return (requestLine[0], requestLine[1], Encoding.UTF8.GetString(body));
        }

        static string ReadLine(Stream stream)
        {
            var line = new List<byte>();
            for (var b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0)
                    throw new IOException("Connection closed");
                line.Add((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
        }

        static void Write(Stream stream, string text) => stream.Write(Encoding.ASCII.GetBytes(text));

        (int status, string contentType, string answer) Answer(string host, string path, string body)
        {
            var query = path.Contains('?') ? path.Substring(path.IndexOf('?') + 1) : "";
            var fields = HttpUtility.ParseQueryString(query + "&" + body);
            switch (host)
            {
                case "api.smsapi.pl": return (200, "text/plain", SmsApi(fields));
                case "api.gsmservice.pl": return (200, "text/plain", GsmService(fields));
                case "api.statsms.net": return (200, "text/plain", SmsCenter(fields));
                case "sms.materna.com.pl": return (200, "text/plain", Mprofi(fields));
                case "api.smsplanet.pl": return (200, "text/xml", SmsPlanet(fields["xmldata"]));
                case "api2.serwersms.pl": return (200, "application/json", SerwerSms(body));
                case MultiInfoHost: return MultiInfo(body);
                default: return (404, "text/plain", "Unknown gateway " + host);
            }
        }

        string Accept(string gateway, string recipient, string sender, string text)
        {
            var id = NextId();
            Accepted.Enqueue(new Message(gateway, id, recipient, sender, text));
            Console.WriteLine($"{gateway}: to {recipient} from {sender}: {text}");
            return id;
        }

        string NextId() => Interlocked.Increment(ref lastId).ToString(CultureInfo.InvariantCulture);

        static int Parts(string text, int partLength) => Math.Max(1, (text.Length + partLength - 1) / partLength);

        static bool GoodNumber(string number) => Number.IsMatch(number);

        // SMSAPI: the password comes as its MD5; one number gets OK:<id>:<points> or ERROR:<code>,
        // several get OK:<id>:<points>:<number> or ERROR:<code>:<number>, joined by ';'.
        string SmsApi(NameValueCollection f)
        {
            if (f["username"] != login || f["password"] != Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(password))))
                return "ERROR:101";
            var text = f["message"] ?? "";
            var numbers = (f["to"] ?? "").Split(',');
            var answers = numbers.Select(n => text.Length == 0 ? "ERROR:11"
                : !GoodNumber(n) ? "ERROR:13"
                : "OK:" + Accept("SMSAPI", n, f["from"], text) + ":" + Parts(text, 160) + ".0").ToArray();
            return numbers.Length == 1 ? answers[0] : string.Join(";", numbers.Select((n, i) => answers[i] + ":" + n));
        }

        // GSMService: a bad login gets one line ERR|001, else a line per recipient,
        // OK|<id>|<recipient>|<parts>|<cost> or ERR|<code>|<recipient>.
        string GsmService(NameValueCollection f)
        {
            var text = f["message"] ?? "";
            if (f["login"] != login || f["pass"] != password)
                return "ERR|001";
            return string.Join("\n", (f["recipient"] ?? "").Split(',').Select(n =>
                text.Length == 0 ? $"ERR|110|{n}"
                : !GoodNumber(n) ? $"ERR|116|{n}"
                : $"OK|{Accept("GSMService", n, f["sender"], text)}|{n}|{Parts(text, 160)}|{(0.07m * Parts(text, 160)).ToString(CultureInfo.InvariantCulture)}"));
        }

        // SmsCenter: a line per number, Status:<code>, Id:<id>, Number:<number>.
        string SmsCenter(NameValueCollection f)
        {
            var text = f["text"] ?? "";
            return string.Join("\n", (f["number"] ?? "").Split(',').Select(n =>
                f["user"] != login || f["pass"] != password ? $"Status:001, Id:, Number:{n}"
                : text.Length == 0 ? $"Status:103, Id:, Number:{n}"
                : !GoodNumber(n) ? $"Status:106, Id:, Number:{n}"
                : $"Status:003, Id:{Accept("SmsCenter", n, f["from"], text)}, Number:{n}"));
        }

        // mProfi: one number a request, answered with <id> or ERR<code>, each followed by a blank line.
        string Mprofi(NameValueCollection f)
        {
            var text = f["text"] ?? "";
            var number = f["recipient"] ?? "";
            var answer = f["username"] != login || f["password"] != password ? "ERR100"
                : number.Length == 0 ? "ERR101"
                : !GoodNumber(number) ? "ERR110"
                : text.Length == 0 ? "ERR103"
                : text.Length > 160 ? "ERR105"
                : Accept("mProfi", number, f["provider"], text);
            return answer + "\n\n";
        }

        // SMSPlanet: the form field xmldata holds the request's XML; a <response> per number joined
        // by ';', a refused number followed by ':<number>'.
        string SmsPlanet(string xmldata)
        {
            var data = XElement.Parse(xmldata);
            var sms = data.Element("sms");
            if ((string)data.Element("key") != login || (string)data.Element("password") != password)
                return PlanetError("101", "Niepoprawne lub brak danych autoryzacji");
            var text = (string)sms.Element("msg") ?? "";
            return string.Join(";", sms.Elements("to").Select(to => (string)to).Select(n =>
                text.Length == 0 ? PlanetError("11", "Brak treści wiadomości")
                : !GoodNumber(n) ? PlanetError("13", "Nieprawidłowy numer odbiorcy: " + n) + ":" + n
                : $"<response><result>OK</result><messageId>{Accept("SMSPlanet", n, (string)sms.Element("from"), text)}</messageId></response>"));
        }

        static string PlanetError(string code, string message) =>
            $"<response><result>ERROR</result><messageId></messageId><errorCode>{code}</errorCode><errorMsg>{SecurityElement.Escape(message)}</errorMsg></response>";

        // SerwerSMS: JSON in and out; a bad login gets {"error":{...}}, else an item per number.
        string SerwerSms(string body)
        {
            var request = JsonNode.Parse(body);
            if ((string)request["username"] != login || (string)request["password"] != password)
                return new JsonObject { ["error"] = new JsonObject { ["code"] = 1001, ["type"] = "AuthError", ["message"] = "Nieprawidłowy login lub hasło" } }.ToJsonString();
            var text = (string)request["text"] ?? "";
            var items = new JsonArray();
            foreach (var n in ((string)request["phone"] ?? "").Split(','))
                items.Add(text.Length == 0 || !GoodNumber(n)
                    ? new JsonObject { ["phone"] = n, ["status"] = "unsent", ["error_message"] = text.Length == 0 ? "Brak treści wiadomości" : "Nieprawidłowy numer telefonu" }
                    : new JsonObject { ["id"] = Accept("SerwerSMS", n, (string)request["sender"], text), ["phone"] = n, ["status"] = "queued" });
            return new JsonObject { ["success"] = true, ["items"] = items }.ToJsonString();
        }

        // MultiInfo: SOAP 1.1; SendSms answers one id, SendSmsLong one id per 153-character part,
        // and a refusal is a SOAP fault.
        (int, string, string) MultiInfo(string body)
        {
            var xml = XDocument.Parse(body);
            string Field(string name) => xml.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";
            var operation = xml.Descendants().First(e => e.Name.LocalName == "Body").Elements().First().Name.LocalName;
            var text = Field("Data");
            var number = Field("Destination");
            var fault = Field("login") != login || Field("password") != password ? "Nieprawidłowy login lub hasło"
                : operation != "SendSms" && operation != "SendSmsLong" ? "Operacja nieobsługiwana: " + operation
                : !GoodNumber(number) ? "Nieprawidłowy numer odbiorcy"
                : text.Length == 0 ? "Brak treści wiadomości"
                : null;
            if (fault != null)
                return (500, "text/xml", Soap($"<soap:Fault><faultcode>soap:Client</faultcode><faultstring>{SecurityElement.Escape(fault)}</faultstring></soap:Fault>"));
            var id = Accept("MultiInfo", number, "usługa " + Field("ServiceId"), text);
            var result = operation == "SendSms" ? id
                : string.Concat(new[] { id }.Concat(Enumerable.Range(1, Parts(text, 153) - 1).Select(_ => NextId())).Select(i => $"<long>{i}</long>"));
            return (200, "text/xml", Soap($"<{operation}Response xmlns=\"http://www.multiinfo.plus.pl\"><{operation}Result>{result}</{operation}Result></{operation}Response>"));
        }

        static string Soap(string content) =>
            $"<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>{content}</soap:Body></soap:Envelope>";
    }
}
