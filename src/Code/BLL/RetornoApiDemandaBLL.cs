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
   /// <summary>
   /// Calls a registered service with its stored headers and parameters and packages the status and
   /// response, plus an XML conversion when the response is JSON.
   /// </summary>
   public class RetornoApiDemandaBLL
   {
      ConexaoDAL _minhaConexao;

      #region PROCEDURES

      /// <summary>
      /// Both database reads run before the request; if either throws, no call is made and the
      /// exception reaches the caller.
      /// </summary>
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
         // Only IdApi is set on the filter DTO, so every header of the API is sent.
         ApiHeaderBLL apiHeaderBLL = new ApiHeaderBLL();
         apiHeaderDTO.IdApi = _apiDemandaComunicaDTO.IdApi;
         DataTable listaHeaders = apiHeaderBLL.apiHeaderSelectAll(_stringConnection, apiHeaderDTO);
         if (listaHeaders != null && listaHeaders.Rows.Count > 0)
         {
            foreach (DataRow rowAux in listaHeaders.Rows)
            {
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
               listaParameterApi.Add(new string[] {
                    rowAux["contentType"].ToString(),
                    rowAux["parameterName"].ToString(),
                    rowAux["parameterValue"].ToString()
                });
            }
         }
         #endregion

         #region CONSUMINDO A API
         // Throws UriFormatException for a relative or malformed endpoint before any request is
         // built.
         Uri url = new Uri(_apiDemandaComunicaDTO.EndPoint);
         url.GetLeftPart(UriPartial.Authority);
         url.PathAndQuery.ToString();
         RestClient client = new RestClient(url);
         RestRequest request = new RestRequest();
         // Method ids 1 to 5 map to GET, POST, PUT, PATCH and DELETE; any other id leaves
         // RestSharp's default method in place.
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 1) { request.Method = RestSharp.Method.GET; }
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 2) { request.Method = RestSharp.Method.POST; }
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 3) { request.Method = RestSharp.Method.PUT; }
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 4) { request.Method = RestSharp.Method.PATCH; }
         if ((int?)_apiDemandaComunicaDTO.IdMetodo == 5) { request.Method = RestSharp.Method.DELETE; }
         for (int i = 0; i < listaHeadersApi.Count; i++)
         {
            request.AddHeader(listaHeadersApi[i][0], listaHeadersApi[i][1]);
         }

         // The JSON body is added only when text is present; an empty or null body sends none.
         if (!string.IsNullOrEmpty(_apiDemandaComunicaDTO.Corpo))
         {
            corpoEnvio = _apiDemandaComunicaDTO.Corpo;
            request.AddParameter("application/json", corpoEnvio, ParameterType.RequestBody);
         }

         for (int i = 0; i < listaParameterApi.Count; i++)
         {
            // The assignment copies the parameter value over the name slot, so each object
            // serializes as {"valor": value}; for example value "42" gives {"valor":"42"}.
            var valor = new
            {
               valor = listaParameterApi[i][1] = listaParameterApi[i][2]
            };
            string stringFormatoJson = Newtonsoft.Json.JsonConvert.SerializeObject(valor);
            // Each stored parameter is added as another request-body parameter under its content
            // type.
            request.AddParameter(listaParameterApi[i][0], stringFormatoJson, ParameterType.RequestBody);
         }

         // Transport failures do not throw here; they surface through the response status and
         // content.
         IRestResponse response = client.Execute(request);
         retornoApiDemandaDTO.Codigo = response.StatusCode.ToString();
         // Codigo and Status both hold the status enum name, for example "OK" rather than 200.
         retornoApiDemandaDTO.Status = response.StatusCode.ToString();
         try
         {
            // If Content is null this throws, and the outer catch replaces the body with an error
            // text naming the API.
            retornoApiDemandaDTO.CorpoRetorno = response.Content.ToString();
            string stringJson = string.Empty;
            try
            {
               // Bytes are taken as ASCII, so non-ASCII characters become '?' before the
               // JSON-to-XML conversion; the default quotas apply.
               XDocument retornoXml = XDocument.Load(JsonReaderWriterFactory.CreateJsonReader(System.Text.Encoding.ASCII.GetBytes(retornoApiDemandaDTO.CorpoRetorno), new XmlDictionaryReaderQuotas()));
               retornoApiDemandaDTO.CorpoRetornoXml = retornoXml;
            }
            catch (Exception)
            {
               // A body that is not valid JSON leaves CorpoRetornoXml unset while CorpoRetorno
               // keeps the raw text.
               stringJson = String.Empty;
            }
         }
         catch (Exception)
         {
            retornoApiDemandaDTO.CorpoRetorno = "Erro Retorno Api - " + _apiDemandaComunicaDTO.NomeApi;
         }

         #endregion

         return retornoApiDemandaDTO;
      }

      #endregion

   }

}
