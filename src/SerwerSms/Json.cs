/*
 * Holds the shapes of SerwerSMS answers: a success flag with one item per phone, or an error
 * object carrying a code, type and message.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mirivio.Smsing.SerwerSms.Json
{
    public class QueryResult
    {
        public bool success { get; set; }
        public List<QueryItem> items { get; set; } = new List<QueryItem>();

        /// <summary>
        /// Compares with exact string equality, so the same number written with and without a
        /// prefix does not match. Returns null when nothing matches.
        /// </summary>
        public QueryItem Item(string phone)
        {
            return items.FirstOrDefault(i => i.phone == phone);
        }
    }

    public class QueryItem
    {
        public string id { get; set; }
        public string phone { get; set; }
        public string status { get; set; }
        public string error_message { get; set; }
    }

    public class ErrorResult
    {
        public Error error { get; set; }
    }

    public class Error
    {
        public int code { get; set; }
        public string type { get; set; }
        public string message { get; set; }
    }
}
