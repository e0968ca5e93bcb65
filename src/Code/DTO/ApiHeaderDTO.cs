/*
 * Holds one header name and value, tied to an API through IdApi. IdApiHeader is nullable, so a
 * header that is not yet stored can leave it unset.
 */
namespace GApis.Code.DTO
{
    public class ApiHeaderDTO
    {
        private int? idApiHeader;
        private int idApi;
        private string headerName;
        private string headerValue;

        public ApiHeaderDTO()
        {
        }

        public int? IdApiHeader { get => idApiHeader; set => idApiHeader = value; }

        public int IdApi { get => idApi; set => idApi = value; }

        public string HeaderName { get => headerName; set => headerName = value; }

        public string HeaderValue { get => headerValue; set => headerValue = value; }
    }
}
