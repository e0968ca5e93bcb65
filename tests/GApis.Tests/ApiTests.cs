/*
 * Exercises the api, header and parameter BLL classes against the test database, and frmMain's
 * edit-and-save path through reflection. Each test inserts its own api, either through IncluirApi
 * or through apiSave with id 0. It then checks what the save, select, count, step and delete calls
 * return for that api. Counts are compared with a count read before inserting, because rows
 * inserted earlier stay in the database. Ids are read from the one-row tables that the save calls
 * return.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GApis.Code.BLL;
using GApis.Code.DTO;
using Xunit;
using static GApis.Tests.Banco;

namespace GApis.Tests
{
    public class ApiTests
    {
        readonly ApiBLL apiBLL = new ApiBLL();

        /// <summary>
        /// Inserts an api with a unique name, active and with method 1 unless told otherwise, and
        /// returns its new id. DemandaTests also use it, pointing the endpoint at their local HTTP
        /// server.
        /// </summary>
        internal static int IncluirApi(string endPoint, ushort idMetodo = 1, bool isAtivo = true, string corpo = null) =>
            Id(new ApiBLL().apiSave(StringConexao, new ApiDTO
            {
                IdApi = 0, Nome = Nome("api"), IdMetodo = idMetodo, EndPoint = endPoint, Corpo = corpo,
                IsConstroiCorpo = false, Ordem = 0, IsAtivo = isAtivo,
            }), "idApi");

        [Fact]
        public void ApiSave_IncluiAlteraEFiltra()
        {
            int antes = Primeiro(apiBLL.ApiQtde(StringConexao));
            var api = new ApiDTO
            {
                IdApi = 0, Nome = Nome("api"), IdMetodo = 2, EndPoint = "http://127.0.0.1/a", Corpo = "{\"a\":1}",
                IsConstroiCorpo = true, Ordem = 3, IsAtivo = false,
            };
            int id = Id(apiBLL.apiSave(StringConexao, api), "idApi");
            Assert.Equal(antes + 1, Primeiro(apiBLL.ApiQtde(StringConexao)));

            // Filtering by IdApi alone must give exactly one row. Method 2 is expected back named
            // POST, and the bit columns read back as True or False through ToString.
            DataRow incluida = apiBLL.apiSelectAll(StringConexao, new ApiDTO { IdApi = id }).Rows.Cast<DataRow>().Single();
            Assert.Equal(("POST", "{\"a\":1}", "True", "3", "False"),
                (incluida["metodo"].ToString(), incluida["corpo"].ToString(), incluida["isConstroiCorpo"].ToString(),
                 incluida["ordem"].ToString(), incluida["isAtivo"].ToString()));

            // Saving again with the id set updates the same row: the id returned is unchanged and
            // the count stays at antes + 1.
            api.IdApi = id;
            api.IdMetodo = 5;
            api.IsAtivo = true;
            Assert.Equal(id, Id(apiBLL.apiSave(StringConexao, api), "idApi"));
            Assert.Equal(antes + 1, Primeiro(apiBLL.ApiQtde(StringConexao)));

            DataTable porMetodo = apiBLL.apiSelectAll(StringConexao, new ApiDTO { IdMetodo = 5 });
            Assert.Contains(id, Ids(porMetodo, "idApi"));
            // Every row filtered by method 5 must name DELETE, so the filter keeps only that
            // method.
            Assert.All(porMetodo.Rows.Cast<DataRow>(), r => Assert.Equal("DELETE", r["metodo"]));
            Assert.Contains(id, Ids(apiBLL.apiSelectAll(StringConexao, new ApiDTO { IsAtivo = true }), "idApi"));
            Assert.DoesNotContain(id, Ids(apiBLL.apiSelectAll(StringConexao, new ApiDTO { IsAtivo = false }), "idApi"));
        }

        [Fact]
        public void ApiPreparAddOrEdit_EditarEGravarMantemApiInativa()
        {
            int idApi = IncluirApi("http://127.0.0.1/inativa", isAtivo: false);
            using (var form = Form())
            {
                // Through reflection, the form fills its method list and loads the inactive api.
                // Edit mode 'E' must then show the api as Inativa, and saving from the form must
                // leave isAtivo False.
                Chamar(form, "ListBoxMetodoPopular");
                Chamar(form, "apiLoad", (ushort)idApi);
                form.apiPreparAddOrEdit('E');
                Assert.Equal("Inativa", Campo<ComboBox>(form, "cbIsAtivoApiCad").Text);

                form.apiSave((ushort)idApi);
            }
            Assert.Equal("False", apiBLL.apiSelectAll(StringConexao, new ApiDTO { IdApi = idApi }).Rows[0]["isAtivo"].ToString());
        }

        [Fact]
        public void ApiHeader_GravaListaNavegaContaEExclui()
        {
            var headerBLL = new ApiHeaderBLL();
            int idApi = IncluirApi("http://127.0.0.1/h");
            int Gravar(int id, string nome) =>
                Id(headerBLL.apiHeaderSave(StringConexao, new ApiHeaderDTO { IdApiHeader = id, IdApi = idApi, HeaderName = nome, HeaderValue = "v" + nome }), "idApiHeader");
            int Passo(string sinal, int id) => Id(headerBLL.apiHeaderSelectStep(StringConexao, sinal, idApi, id), "idApiHeader");

            int h1 = Gravar(0, "H1"), h2 = Gravar(0, "H2"), h3 = Gravar(0, "H3");
            // Saving with an existing id updates that header and returns the same id.
            Assert.Equal(h2, Gravar(h2, "H2b"));

            DataTable headers = headerBLL.apiHeaderSelectAll(StringConexao, new ApiHeaderDTO { IdApi = idApi });
            Assert.Equal(new[] { h1, h2, h3 }, Ids(headers, "idApiHeader"));
            // Rows are expected in insertion order, with Linha numbering them from 1.
            Assert.Equal(new[] { 1, 2, 3 }, Ids(headers, "Linha"));
            Assert.Equal("vH2b", headers.Rows[1]["headerValue"]);
            Assert.Equal(3, Primeiro(headerBLL.ApiHeaderQtde(StringConexao, idApi)));

            // Stepping with "<" gives the header before the given id, and ">" gives the one after:
            // from h2, that is h1 and h3.
            Assert.Equal(h1, Passo("<", h2));
            Assert.Equal(h3, Passo(">", h2));

            headerBLL.apiHeaderDelete(StringConexao, idApi, h1);
            // With h1 deleted, nothing comes before it, and stepping back from h1 is expected to
            // give h2, the first header left.
            Assert.Equal(h2, Passo("<", h1));
            Assert.Equal(2, Primeiro(headerBLL.ApiHeaderQtde(StringConexao, idApi)));
        }

        [Fact]
        public void ApiParameter_GravaListaNavegaContaEExclui()
        {
            var parameterBLL = new ApiParameterBLL();
            int idApi = IncluirApi("http://127.0.0.1/p");
            int Gravar(int id, string nome) =>
                Id(parameterBLL.apiParameterSave(StringConexao, new ApiParameterDTO
                {
                    IdApiParameter = id, IdApi = idApi, ContentType = "application/json", ParameterName = nome, ParameterValue = "v" + nome,
                }), "idApiParameter");
            int Passo(string sinal, int id) => Id(parameterBLL.apiParameterSelectStep(StringConexao, sinal, idApi, id), "idApiParameter");

            int p1 = Gravar(0, "P1"), p2 = Gravar(0, "P2"), p3 = Gravar(0, "P3");
            Assert.Equal(p2, Gravar(p2, "P2b"));

            DataTable parametros = parameterBLL.apiParameterSelectAll(StringConexao, new ApiParameterDTO { IdApi = idApi });
            Assert.Equal(new[] { p1, p2, p3 }, Ids(parametros, "idApiParameter"));
            Assert.Equal("vP2b", parametros.Rows[1]["parameterValue"]);
            Assert.Equal(3, Primeiro(parameterBLL.ApiParameterQtde(StringConexao, idApi)));

            Assert.Equal(p1, Passo("<", p2));
            Assert.Equal(p3, Passo(">", p2));

            // Here the last parameter is deleted, and stepping back from its id still gives p2,
            // the one before it.
            parameterBLL.apiParameterDelete(StringConexao, idApi, p3);
            Assert.Equal(p2, Passo("<", p3));
            Assert.Equal(2, Primeiro(parameterBLL.ApiParameterQtde(StringConexao, idApi)));
        }
    }
}
