using Newtonsoft.Json.Linq;

namespace Shromazdeni.Control.WebApiResponse
{
    /// <summary>
    /// Reply of the web service: code 200 is a success, the payload of the action is in response.
    /// </summary>
    class Response
    {
        public int code;
        public string message;
        public string headline;
        public JToken response;

        public bool IsValid()
        {
            return code == 200;
        }

        public T GetResponse<T>()
        {
            return response.ToObject<T>();
        }
    }
}
