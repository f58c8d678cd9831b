/*
 * Two HTTP handlers return fixed JSON without reading the request: one sends a hard-coded array of
 * four category records, the other always answers with an OK message. Both follow the same
 * sequence: clear any buffered headers and content, disable caching, set a UTF-8 JSON content
 * type, write, flush, then end the request through the application instance.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

namespace KendoGridDemo
{
    public class GetData : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            // The payload is written as-is, with no serializer, so any edit must stay valid JSON
            // and keep the doubled quotes this verbatim string needs.
            string json = @"[{""CategoryID"":9,""CategoryName"":""Amazon"",""SubCategory"":""TV"",""UserID"":""de208caa-12d9-4933-b66f-6c051e9a83c3"",""Frequency"":1,""StartDate"":""/Date(1370059200000)/"",""EndDate"":""/Date(253402232400000)/"",""CategoryType"":""E"",""Amount"":22.5},{""CategoryID"":4,""CategoryName"":""Boat expenses"",""SubCategory"":""Boat"",""UserID"":""de208caa-12d9-4933-b66f-6c051e9a83c3"",""Frequency"":1,""StartDate"":""/Date(1370059200000)/"",""EndDate"":""/Date(253402232400000)/"",""CategoryType"":""E"",""Amount"":22.5},{""CategoryID"":12,""CategoryName"":""Dance expenses"",""SubCategory"":""Dancelkjh"",""UserID"":""de208caa-12d9-4933-b66f-6c051e9a83c3"",""Frequency"":1,""StartDate"":""/Date(1370059200000)/"",""EndDate"":""/Date(253402232400000)/"",""CategoryType"":""E"",""Amount"":22.5},{""CategoryID"":14,""CategoryName"":""Dog Food"",""SubCategory"":""Dog"",""UserID"":""de208caa-12d9-4933-b66f-6c051e9a83c3"",""Frequency"":3,""StartDate"":""/Date(1370059200000)/"",""EndDate"":""/Date(253402232400000)/"",""CategoryType"":""E"",""Amount"":22.5}]";
            context.Response.ClearHeaders();
            context.Response.ClearContent();
            context.Response.Clear();
            // NoCache stops browsers and proxies from reusing an earlier response.
            context.Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            context.Response.ContentType = "text/json";
            context.Response.ContentEncoding = System.Text.Encoding.UTF8;
            context.Response.Write(json);
            context.Response.Flush();
            // CompleteRequest skips the remaining pipeline events and goes to EndRequest, without
            // the exception Response.End would throw.
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }

    public class UpdateData : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ClearHeaders();
            context.Response.ClearContent();
            context.Response.Clear();
            context.Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            context.Response.ContentType = "text/json";
            context.Response.ContentEncoding = System.Text.Encoding.UTF8;
            // The same acknowledgement is sent whatever data the request carries.
            context.Response.Write(@"{""Msg"": ""OK""}");
            context.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
