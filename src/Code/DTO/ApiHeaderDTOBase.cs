/*
 * Declares the same four fields as ApiHeaderDTO, all private, with no properties exposing them.
 */
namespace GApis.Code.DTO
{
    public class ApiHeaderDTOBase
    {
        private string headerName;
        private string headerValue;
        private int idApi;
        private int? idApiHeader;

        public ApiHeaderDTOBase()
        {
        }
    }
}
