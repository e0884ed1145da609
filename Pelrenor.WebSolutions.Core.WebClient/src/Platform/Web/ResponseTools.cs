using System.Web;

namespace Pelrenor.WebSolutions.Core.WebClient.Platform.Web
{
    public static class ResponseTools
    {
        /// <summary>Answers the current request with the JSON object {"error": message}.</summary>
        public static void WriteErrorJSON(string message)
        {
            var response = HttpContext.Current.Response;
            response.ContentType = "application/json";
            response.Write("{\"error\":" + HttpUtility.JavaScriptStringEncode(message, true) + "}");
        }
    }
}
