/*
 * SerwerSms only holds the credentials and one Messages object. That object reads the credentials
 * on each call, builds a JSON object with them, the phone and the text, posts it and hands back
 * the raw reply.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Mirivio.Smsing.SerwerSms
{
    /// <summary>
    /// Client of the SerwerSMS JSON API, signed in with the account's login and password.
    /// </summary>
    public class SerwerSms
    {
        public SerwerSms(string login, string password)
        {
            Login = login;
            Password = password;
            Messages = new Messages(this);
        }

        public string Login { get; }
        public string Password { get; }
        public Messages Messages { get; }
    }

    public class Messages
    {
        const string SendSmsAddress = "https://api2.serwersms.pl/messages/send_sms";
        /// <summary>
        /// A single static client is shared by every Messages instance.
        /// </summary>
        static readonly HttpClient Client = new HttpClient();
        readonly SerwerSms server;

        public Messages(SerwerSms server)
        {
            this.server = server;
        }

        /// <summary>
        /// Posts one text to the phones (joined by commas) and returns the answer's JSON text.
        /// </summary>
        public string SendSms(string phone, string text, string sender, IDictionary<string, string> extra)
        {
            var data = new JObject { ["username"] = server.Login, ["password"] = server.Password, ["phone"] = phone, ["text"] = text };
            // The sender key is omitted, not sent as null, when no sender is given.
            if (sender != null)
                data["sender"] = sender;
            // The extra argument must not be null. Because its entries are written last, any key
            // in it, including username or password, replaces the value set above.
            foreach (var pair in extra)
                data[pair.Key] = pair.Value;

            var request = new HttpRequestMessage(HttpMethod.Post, SendSmsAddress)
            {
                Content = new StringContent(data.ToString(), Encoding.UTF8, "application/json")
            };
            // The call is synchronous and the body is returned whatever the HTTP status. The
            // caller must parse the text to tell items from an error.
            using (var response = Client.Send(request))
            using (var reader = new StreamReader(response.Content.ReadAsStream()))
                return reader.ReadToEnd();
        }
    }
}
