/*
 * Runs stored demands end to end. Each test registers an api pointing at a local ServidorHttp,
 * which is built with a status code and a body and exposes the requests it received, looked up by
 * path. Demands are saved through ApiDemandaComunicaBLL. They are run either through the form via
 * ExecutarDemandas, or directly through RetornoApiDemandaBLL.ConsomeApi. The tests then check the
 * request the server saw and what was stored for the demand.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GApis.Code.BLL;
using GApis.Code.DTO;
using Xunit;
using static GApis.Tests.Banco;

namespace GApis.Tests
{
    public class DemandaTests
    {
        readonly ApiDemandaComunicaBLL demandaBLL = new ApiDemandaComunicaBLL();

        /// <summary>
        /// Saves a demand for the api with the given body and a unique external key, and returns
        /// its id from the one-row table.
        /// </summary>
        int Demandar(int idApi, string corpo) =>
            Id(demandaBLL.ApiDemandaComunicaSave(StringConexao, new ApiDemandaComunicaDTO { IdApi = idApi, Corpo = corpo, ChaveExterna = Nome("k") }), "idApiDemandaComunica");

        /// <summary>
        /// Lists demand ids with the last filter set to false. A newly saved demand appears here,
        /// and a demand answered with success no longer does.
        /// </summary>
        long[] Pendentes() =>
            demandaBLL.ApiDemandaComunicaBLLSelectAll(StringConexao, null, null, false).Rows.Cast<DataRow>()
                .Select(r => Convert.ToInt64(r["idApiDemandaComunica"])).ToArray();

        // What the timer does on each tick: frmMain.ApiDemandaExecuta, with the connection string in its box.
        static string ExecutarDemandas()
        {
            using (var form = Form())
            {
                Chamar(form, "ApiDemandaExecuta");
                return Campo<TextBox>(form, "txtLog").Text;
            }
        }

        [Fact]
        public void ApiDemandaExecuta_ChamaAApiEGravaORetorno()
        {
            using (var servidor = new ServidorHttp(200, "{\"status\":\"ok\",\"total\":2,\"cidade\":\"São Paulo\"}"))
            {
                // A unique path lets this test's request be looked up by its own key in Pedidos.
                string caminho = "/" + Nome("pedido");
                // Method 2 comes back as POST in ApiTests, and here the demand's body is expected
                // to arrive as the request body.
                int idApi = ApiTests.IncluirApi(servidor.Url.TrimEnd('/') + caminho, idMetodo: 2);
                new ApiHeaderBLL().apiHeaderSave(StringConexao, new ApiHeaderDTO { IdApiHeader = 0, IdApi = idApi, HeaderName = "X-Chave", HeaderValue = "abc" });
                int idDemanda = Demandar(idApi, "{\"pedido\":7}");
                Assert.Contains(idDemanda, Pendentes());

                ExecutarDemandas();

                var pedido = servidor.Pedidos[caminho];
                Assert.Equal(("POST", "abc", "{\"pedido\":7}"), (pedido.Metodo, pedido.Headers["X-Chave"], pedido.Corpo));
                Assert.StartsWith("application/json", pedido.ContentType);

                DataRow demanda = demandaBLL.ApiDemandaComunicaBLLSelectAll(StringConexao, idDemanda, null, null).Rows[0];
                // The stored answer keeps the non-ASCII "São Paulo" unchanged. The JSON is also
                // stored as XML, with total and cidade as child elements of its root.
                Assert.Equal(("True", "200", "{\"status\":\"ok\",\"total\":2,\"cidade\":\"São Paulo\"}"),
                    (demanda["isDemandaAtendida"].ToString(), demanda["codigoRetorno"].ToString(), demanda["corpoRetorno"].ToString()));
                Assert.IsType<DateTime>(demanda["dataDemandaAtendida"]);
                var xml = System.Xml.Linq.XDocument.Parse(demanda["corpoRetornoXml"].ToString());
                Assert.Equal("2", xml.Root.Element("total").Value);
                Assert.Equal("São Paulo", xml.Root.Element("cidade").Value);
                Assert.DoesNotContain(idDemanda, Pendentes());
            }
        }

        [Fact]
        public void ConsomeApi_RespostaQueNaoEJsonFicaSemXml()
        {
            using (var servidor = new ServidorHttp(200, "texto simples"))
            {
                int idApi = ApiTests.IncluirApi(servidor.Url);
                var retorno = new RetornoApiDemandaBLL().ConsomeApi(StringConexao,
                    new ApiDemandaComunicaDTO { IdApi = idApi, IdMetodo = 1, EndPoint = servidor.Url, NomeApi = "texto" });

                // A body that is not JSON still gives Status OK and is kept as text, with no XML.
                Assert.Equal(("OK", "texto simples"), (retorno.Status, retorno.CorpoRetorno));
                Assert.Null(retorno.CorpoRetornoXml);
            }
        }

        [Fact]
        public void ApiDemandaExecuta_NotFoundDeixaADemandaPendente()
        {
            using (var atende = new ServidorHttp(200, "{\"ok\":1}"))
            using (var servidor = new ServidorHttp(404, "{\"erro\":\"nada\"}"))
            {
                // An answered demand just before it leaves nothing of its answer on this one.
                Demandar(ApiTests.IncluirApi(atende.Url), null);
                int idApi = ApiTests.IncluirApi(servidor.Url + Nome("falta"));
                int idDemanda = Demandar(idApi, null);

                string log = ExecutarDemandas();

                // A 404 shows in the log as NotFound. The demand keeps isDemandaAtendida False
                // with an empty return code and XML, so it stays pending.
                Assert.Contains("RET.||NotFound||", log);
                DataRow demanda = demandaBLL.ApiDemandaComunicaBLLSelectAll(StringConexao, idDemanda, null, null).Rows[0];
                Assert.Equal(("False", "", ""), (demanda["isDemandaAtendida"].ToString(), demanda["codigoRetorno"].ToString(), demanda["corpoRetornoXml"].ToString()));
                Assert.Contains(idDemanda, Pendentes());
            }
        }

        [Fact]
        public void ConsomeApi_EnviaCadaParametroComSeuNome()
        {
            using (var servidor = new ServidorHttp(200, "{}"))
            {
                int idApi = ApiTests.IncluirApi(servidor.Url);
                var parameterBLL = new ApiParameterBLL();
                foreach (var (nome, valor) in new[] { ("cidade", "Recife"), ("uf", "PE") })
                    parameterBLL.apiParameterSave(StringConexao, new ApiParameterDTO { IdApiParameter = 0, IdApi = idApi, ContentType = "text/plain", ParameterName = nome, ParameterValue = valor });

                var retorno = new RetornoApiDemandaBLL().ConsomeApi(StringConexao,
                    new ApiDemandaComunicaDTO { IdApi = idApi, IdMetodo = 1, EndPoint = servidor.Url, NomeApi = "parametros" });

                Assert.Equal("OK", retorno.Status);
                // The two text/plain parameters are sent in the query string, each under its own
                // name and in the order they were saved.
                Assert.Equal("?cidade=Recife&uf=PE", servidor.Pedidos["/"].Consulta);
            }
        }
    }
}
