using System;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Web;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
    public class Util
    {
        public static bool IsNullOrEmpty(string z)
        {
            return String.IsNullOrEmpty(z);
        }

        public static bool IsNullOrEmpty(decimal d)
        {
            return d == 0;
        }

        public static bool IsNullOrEmpty(DateTime t)
        {
            return t == DateTime.MinValue;
        }
    }

    /// <summary>
    /// Converts between the entity's values and the text of the page: dates as yyyy-MM-dd, an
    /// empty date as "", text that does not parse as 0 or DateTime.MinValue.
    /// </summary>
    public class XConvert
    {
        public string ZZLiveBlock { get; set; } = "";
        public StreamContext Trans { get; set; }

        public string ToString(string z)
        {
            return z ?? "";
        }

        public string ToString(int n)
        {
            return n.ToString(CultureInfo.InvariantCulture);
        }

        public string ToString(decimal d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        public string ToString(DateTime t)
        {
            return t == DateTime.MinValue ? "" : t.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public string ToDateTimeString(DateTime t)
        {
            return t == DateTime.MinValue ? "" : t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public int ToInt(string z)
        {
            int n;
            return Int32.TryParse(z, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
        }

        public decimal ToDecimal(string z)
        {
            decimal d;
            return Decimal.TryParse(z, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public DateTime ToDateTime(string z)
        {
            DateTime t;
            return DateTime.TryParse(z, CultureInfo.InvariantCulture, DateTimeStyles.None, out t) ? t : DateTime.MinValue;
        }
    }

    public class ZZGeneral
    {
        /// <summary>
        /// The name of the connection string, from the appSetting DbName.
        /// </summary>
        public static string DbName()
        {
            return ConfigurationManager.AppSettings["DbName"] ?? "";
        }

        /// <summary>
        /// The value of the current request, posted or in the query, or "".
        /// </summary>
        public static string XRequest(string cName)
        {
            return XRequest(HttpContext.Current, cName) ?? "";
        }

        /// <summary>
        /// The value of the request, posted or in the query, or null when it is absent.
        /// </summary>
        internal static string XRequest(HttpContext objHttpContext, string cName)
        {
            if (objHttpContext == null)
            {
                return null;
            }
            HttpRequest objRequest = objHttpContext.Request;
            if (objRequest.HttpMethod == "POST" && objRequest.Form[cName] != null)
            {
                return objRequest.Form[cName];
            }
            return objRequest.QueryString[cName];
        }

        public static string Base64Encoder(string z)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(z));
        }
    }
}
