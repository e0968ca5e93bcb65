/*
 * Performs one HTTP call for an API described by an ApiDemandaComunicaDTO and returns what came
 * back. ConsomeApi first reads the stored headers and parameters for IdApi through ApiHeaderBLL
 * and ApiParameterBLL, whose failures surface as message boxes and exceptions. It then builds a
 * RestSharp request from the endpoint, method id, headers, JSON body and parameters, and executes
 * it synchronously. The result carries the numeric and named status code, the raw body and, when
 * the body parses as JSON, an XML form of it.
 */
using System;
using System.Data;
using GApis.Code.DAL;
using GApis.Code.DTO;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using System.Xml;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using System.Security.Policy;
using System.Collections.Generic;
using RestSharp;
using static System.Net.WebRequestMethods;
using System.Windows.Forms;

namespace GApis.Code.BLL
{
   public class RetornoApiDemandaBLL
   {
      ConexaoDAL _minhaConexao;

      #region PROCEDURES

      public RetornoApiDemandaDTO ConsomeApi(string _stringConnection, ApiDemandaComunicaDTO _apiDemandaComunicaDTO)
      {
         string corpoEnvio = string.Empty;
         string corpoRetorno = string.Empty;
         List<string[]> listaHeadersApi = new List<string[]>();
         List<string[]> listaParameterApi = new List<string[]>();
         RetornoApiDemandaDTO retornoApiDemandaDTO = new RetornoApiDemandaDTO();

         #region PREENCHE CABECALHO API
         // CAPTURA LISTA DE CABEÇALHOS
         ApiHeaderDTO apiHeaderDTO = new ApiHeaderDTO();
         ApiHeaderBLL apiHeaderBLL = new ApiHeaderBLL();
         apiHeaderDTO.IdApi = _apiDemandaComunicaDTO.IdApi;
         // Only IdApi is set on the filter DTO; the other filter fields keep the DTO's defaults.
         DataTable listaHeaders = apiHeaderBLL.apiHeaderSelectAll(_stringConnection, apiHeaderDTO);
         if (listaHeaders != null && listaHeaders.Rows.Count > 0)
         {
            foreach (DataRow rowAux in listaHeaders.Rows)
            {
               // Each row becomes a {name, value} pair. A NULL column becomes an empty string
               // through ToString, and a missing column throws.
               listaHeadersApi.Add(new string[] {
                    rowAux["headerName"].ToString(),
                    rowAux["headerValue"].ToString()
                });
            }
         }
         #endregion

         #region PREENCHE PARAMETROS API
         // CAPTURA LISTA DE PARAMETROS
         ApiParameterDTO apiParameterDTO = new ApiParameterDTO();
         ApiParameterBLL apiParameterBLL = new ApiParameterBLL();
         apiParameterDTO.IdApi = _apiDemandaComunicaDTO.IdApi;
         DataTable listaParameters = apiParameterBLL.apiParameterSelectAll(_stringConnection, apiParameterDTO);
         if (listaParameters != null && listaParameters.Rows.Count > 0)
         {
            foreach (DataRow rowAux in listaParameters.Rows)
            {
               // The order matters: index 0 is the content type, 1 the name and 2 the value, as
               // read back in the loop that adds them.
               listaParameterApi.Add(new string[] {
                    rowAux["contentType"].ToString(),
                    rowAux["parameterName"].ToString(),
                    rowAux["parameterValue"].ToString()
                });
            }
         }
         #endregion

         #region CONSUMINDO A API
         // The endpoint must be an absolute URI; a null or malformed value throws here, before any
         // request is sent.
         Uri url = new Uri(_apiDemandaComunicaDTO.EndPoint);
         url.GetLeftPart(UriPartial.Authority);
         url.PathAndQuery.ToString();
         RestClient client = new RestClient(url);
         RestRequest request = new RestRequest();
         // IdMetodo values 1 to 5 map to GET, POST, PUT, PATCH and DELETE; for example, 4 gives
         // PATCH. Any other value leaves the request at RestSharp's default, GET.
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 1) { request.Method = RestSharp.Method.GET; }
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 2) { request.Method = RestSharp.Method.POST; }
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 3) { request.Method = RestSharp.Method.PUT; }
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 4) { request.Method = RestSharp.Method.PATCH; }
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 5) { request.Method = RestSharp.Method.DELETE; }
         for (int i = 0; i < listaHeadersApi.Count; i++)
         {
            // Headers are added in the order the procedure returned them.
            request.AddHeader(listaHeadersApi[i][0], listaHeadersApi[i][1]);
         }

         // A non-empty Corpo is sent as the raw body with content type application/json; a null or
         // empty one sends no body.
         if (!string.IsNullOrEmpty(_apiDemandaComunicaDTO.Corpo))
         {
            corpoEnvio = _apiDemandaComunicaDTO.Corpo;
            request.AddParameter("application/json", corpoEnvio, ParameterType.RequestBody);
         }

         for (int i = 0; i < listaParameterApi.Count; i++)
         {
            // Each stored parameter goes out under its own name, with its content type: in the
            // query string for GET and DELETE, in the form body for POST, PUT and PATCH (where
            // RestSharp sends the body above, when there is one, instead of the form).
            request.AddParameter(listaParameterApi[i][1], listaParameterApi[i][2], listaParameterApi[i][0], ParameterType.GetOrPost);
         }

         // Blocks until the call completes. RestSharp reports transport failures inside the
         // response instead of throwing, and then the status code is 0, so Codigo and Status both
         // read "0".
         IRestResponse response = client.Execute(request);
         // Codigo holds the numeric status code, for example "200", and Status its name, "OK".
         retornoApiDemandaDTO.Codigo = ((int)response.StatusCode).ToString();
         retornoApiDemandaDTO.Status = response.StatusCode.ToString();
         try
         {
            // If reading the body fails, the outer catch replaces CorpoRetorno with an error text
            // naming the API.
            retornoApiDemandaDTO.CorpoRetorno = response.Content.ToString();
            string stringJson = string.Empty;
            try
            {
               // Bytes are taken as UTF-8, so accented and other non-ASCII characters reach the
               // JSON-to-XML conversion as they are; the default quotas apply.
               XDocument retornoXml = XDocument.Load(JsonReaderWriterFactory.CreateJsonReader(System.Text.Encoding.UTF8.GetBytes(retornoApiDemandaDTO.CorpoRetorno), new XmlDictionaryReaderQuotas()));
               // The JSON is wrapped in a root element with type attributes; for example, {"a":1}
               // becomes <root type="object"><a type="number">1</a></root>.
               retornoApiDemandaDTO.CorpoRetornoXml = retornoXml;
            }
            catch (Exception)
            {
               // A body that is not JSON, such as HTML or plain text, lands here: CorpoRetornoXml
               // stays unset while CorpoRetorno keeps the raw text.
               stringJson = String.Empty;
            }
         }
         catch (Exception)
         {
            retornoApiDemandaDTO.CorpoRetorno = "Erro Retorno Api - " + _apiDemandaComunicaDTO.NomeApi;
         }

         #endregion

         // The DTO is returned whatever the HTTP status; errors from the lookups or from building
         // the Uri leave earlier as exceptions.
         return retornoApiDemandaDTO;
      }

      #endregion

   }

}
