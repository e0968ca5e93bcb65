/*
 * Holds one named parameter value of an API, linked through IdApi, together with a content type
 * string. IdApiParameter is nullable, so a parameter that is not yet saved can leave it unset.
 */
namespace GApis.Code.DTO
{
    public class ApiParameterDTO
    {
        private int? idApiParameter;
        private int idApi;
        private string contentType;
        private string parameterName;
        private string parameterValue;

        public ApiParameterDTO()
        {
        }

        public int? IdApiParameter { get => idApiParameter; set => idApiParameter = value; }

        public int IdApi { get => idApi; set => idApi = value; }

        public string ContentType { get => contentType; set => contentType = value; }

        public string ParameterName { get => parameterName; set => parameterName = value; }

        public string ParameterValue { get => parameterValue; set => parameterValue = value; }
    }
}
