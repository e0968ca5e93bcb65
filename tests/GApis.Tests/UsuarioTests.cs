/*
 * Tests user storage and login against the database behind Banco.StringConexao. They cover insert
 * and update through UsuarioSave, lookup by login through UsuarioSelectAll, the row count from
 * UsuarioQtde, first/previous/next/last navigation with UsuarioSelectStep, and deletion. They also
 * check salted password hashing with HashHelperDTO and the fixed contents of the method table.
 * Each test creates its own users rather than relying on existing rows, apart from the method
 * table.
 */
using System;
using System.Data;
using System.Linq;
using GApis.Code.BLL;
using GApis.Code.DAL;
using GApis.Code.DTO;
using Xunit;
using static GApis.Tests.Banco;

namespace GApis.Tests
{
    public class UsuarioTests
    {
        readonly UsuarioBLL usuarioBLL = new UsuarioBLL();

        /// <summary>
        /// Id 0 makes UsuarioSave insert a new row, and the new id is read from its idUsuario
        /// column. The name is built from the login, so login "x" is stored with name "Nome x".
        /// </summary>
        int Incluir(string login, string senhaHash = "hash") =>
            Id(usuarioBLL.UsuarioSave(StringConexao, new UsuarioDTO(0, login, "Nome " + login, senhaHash)), "idUsuario");

        /// <summary>
        /// Only the login is set; the other filter fields are empty strings.
        /// </summary>
        DataTable PorLogin(string login) => usuarioBLL.UsuarioSelectAll(StringConexao, new UsuarioDTO(0, login, string.Empty, string.Empty));

        [Fact]
        public void Conexao_AbreEComIdDeConexao()
        {
            var conexao = new ConexaoDAL();
            conexao.conectaBD(StringConexao);
            // A non-empty ClientConnectionId shows that conectaBD actually opened a session with
            // the server.
            Assert.NotEqual(Guid.Empty, conexao.conexao.ClientConnectionId);
            conexao.Dispose();
        }

        [Fact]
        public void UsuarioSave_IncluiContaEAltera()
        {
            // The count is taken first, so the checks compare against existing data instead of
            // assuming an empty table.
            int antes = Primeiro(usuarioBLL.UsuarioQtde(StringConexao));
            string login = Nome("cad");

            int id = Incluir(login);

            Assert.Equal(id, Id(PorLogin(login), "idUsuario"));
            Assert.Equal(antes + 1, Primeiro(usuarioBLL.UsuarioQtde(StringConexao)));

            // Saving with an existing id updates that row in place. The same id comes back and the
            // count stays at antes + 1.
            Assert.Equal(id, Id(usuarioBLL.UsuarioSave(StringConexao, new UsuarioDTO(id, login, "Outro Nome", "hash2")), "idUsuario"));
            DataRow alterado = PorLogin(login).Rows[0];
            Assert.Equal("Outro Nome", alterado["nome"]);
            Assert.Equal("hash2", alterado["senhaHash"]);
            Assert.Equal(antes + 1, Primeiro(usuarioBLL.UsuarioQtde(StringConexao)));
        }

        [Fact]
        public void Login_ValidaSenhaDaLinhaDoLogin()
        {
            var hashHelper = new HashHelperDTO();
            string login = Nome("log");
            string senhaHash = hashHelper.GerarHash("segredo");
            Incluir(login, senhaHash);

            // As btnSenhaValidar_Click asks: by login, then the typed password against the stored hash.
            DataRow linha = usuarioBLL.UsuarioSelectAll(StringConexao, new UsuarioDTO(0, login, null, null)).Rows[0];
            Assert.True(hashHelper.ValidarSenha(linha["senhaHash"].ToString(), "segredo"));
            Assert.False(hashHelper.ValidarSenha(linha["senhaHash"].ToString(), "errada"));

            // Salted: the same password never gives the same hash twice.
            Assert.NotEqual(senhaHash, hashHelper.GerarHash("segredo"));
            // A hash stored before salting (SHA-256 in hex) still logs in.
            Assert.True(hashHelper.ValidarSenha("a36cac71d1a44a1593a22d98403455bd2d6f737e465c4cf3fcead29381a08335", "segredo"));
        }

        [Fact]
        public void UsuarioSelectStep_NavegaEUsuarioDeleteExclui()
        {
            // The checks below expect a and c to be b's direct neighbours, so no other user id may
            // fall between these three inserts.
            int a = Incluir(Nome("a")), b = Incluir(Nome("b")), c = Incluir(Nome("c"));
            int[] todos = Ids(usuarioBLL.UsuarioSelectAll(StringConexao, new UsuarioDTO(0, null, null, null)), "idUsuario");

            // "|<" and ">|" jump to the first and last id of the whole table whatever id is
            // passed, hence the comparison with the min and max of all rows.
            Assert.Equal(todos.Min(), Id(usuarioBLL.UsuarioSelectStep(StringConexao, "|<", b), "idUsuario"));
            Assert.Equal(a, Id(usuarioBLL.UsuarioSelectStep(StringConexao, "<", b), "idUsuario"));
            Assert.Equal(c, Id(usuarioBLL.UsuarioSelectStep(StringConexao, ">", b), "idUsuario"));
            Assert.Equal(todos.Max(), Id(usuarioBLL.UsuarioSelectStep(StringConexao, ">|", b), "idUsuario"));

            // UsuarioDelete returns the deleted row, and deleting the same id again returns an
            // empty table.
            Assert.Equal(b, Id(usuarioBLL.UsuarioDelete(StringConexao, b), "idUsuario"));
            Assert.Empty(usuarioBLL.UsuarioSelectAll(StringConexao, new UsuarioDTO(b, null, null, null)).Rows);
            Assert.Empty(usuarioBLL.UsuarioDelete(StringConexao, b).Rows);
            // After a delete, "<" from the deleted id lands on its neighbour.
            Assert.Equal(a, Id(usuarioBLL.UsuarioSelectStep(StringConexao, "<", b), "idUsuario"));
        }

        [Fact]
        public void MetodoSelectAll_ListaGetADeleteEmOrdem()
        {
            DataTable metodos = new MetodoBLL().metodoSelectAll(StringConexao, new MetodoDTO());

            // The method table is expected to hold exactly ids 1 to 5, ordered by id, in the order
            // GET, POST, PUT, PATCH, DELETE.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Ids(metodos, "idMetodo"));
            Assert.Equal(new[] { "GET", "POST", "PUT", "PATCH", "DELETE" }, metodos.Rows.Cast<DataRow>().Select(r => r["metodo"].ToString()));
        }
    }
}
