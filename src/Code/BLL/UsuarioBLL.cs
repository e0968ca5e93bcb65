/*
 * Wraps the user stored procedures, each run on a new ConexaoDAL that is disposed in finally.
 * Every method fills and returns a DataTable named "Resultado" with the procedure's output.
 * UsuarioQtde rethrows without a message, while the other methods show a blocking error box before
 * rethrowing. A save forwards the DTO's SenhaHash unchanged; the select never forwards it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GApis.Code.DAL;
using GApis.Code.DTO;

namespace GApis.Code.BLL
{ 
    public class UsuarioBLL
    { 
        /// <summary>
        /// A new connection is stored here at the start of every call and disposed in finally, so
        /// it carries nothing between calls.
        /// </summary>
        ConexaoDAL _minhaConexao;

        #region PROCEDURES

        /// <summary>
        /// Runs usuarioQtde with no parameters; the table holds whatever the procedure returns.
        /// </summary>
        public DataTable UsuarioQtde(string _stringConnection)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("usuarioQtde", _minhaConexao.conexao);
                cmd.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 lets the command run without a client-side limit.
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;

        }

        /// <summary>
        /// The procedure decides insert or update from IdUsuario; SenhaHash is stored as given,
        /// with no hashing here, and an empty one on an update keeps the stored hash.
        /// </summary>
        public DataTable UsuarioSave(string _stringConnection, UsuarioDTO _usuarioDTO)
        {
           _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("UsuarioSave", _minhaConexao.conexao);

                cmd.Parameters.Add(new SqlParameter("@idUsuario", SqlDbType.Int)).Value = _usuarioDTO.IdUsuario;

                // Login and Nome are each capped at 100 characters when sent. A null value leaves
                // the parameter unsupplied, so the procedure's default applies.
                cmd.Parameters.Add(new SqlParameter("@login", SqlDbType.VarChar,100)).Value = _usuarioDTO.Login;

                cmd.Parameters.Add(new SqlParameter("@nome", SqlDbType.VarChar,100)).Value = _usuarioDTO.Nome;

                cmd.Parameters.Add(new SqlParameter("@senhaHash", SqlDbType.VarChar,int.MaxValue)).Value = _usuarioDTO.SenhaHash;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                // The box blocks until it is closed, and the rethrow still hands the error to the
                // caller.
                MessageBox.Show("Erro na gravação do usuário - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            // Reached only after a successful Fill, so the returned table is never null.
            return dados;
        }

        public DataTable UsuarioSelectAll(string _stringConnection, UsuarioDTO _usuarioDTO) 
        {
            string _senhaProtegida = String.Empty;
            
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                // The id is written back into the caller's DTO before being sent.
                if (_usuarioDTO.IdUsuario == 0 || _usuarioDTO.IdUsuario.ToString() == String.Empty){ _usuarioDTO.IdUsuario = 0; }

                SqlCommand cmd = new SqlCommand("UsuarioSelectAll", _minhaConexao.conexao);
                cmd.Parameters.Add(new SqlParameter("@idUsuario", SqlDbType.Int)).Value = _usuarioDTO.IdUsuario;

                cmd.Parameters.Add(new SqlParameter("@login", SqlDbType.VarChar,100)).Value = _usuarioDTO.Login;

                cmd.Parameters.Add(new SqlParameter("@nome", SqlDbType.VarChar,100)).Value = _usuarioDTO.Nome;

                // The search always sends an empty @senhaHash; the DTO's SenhaHash is not read
                // anywhere in this method.
                cmd.Parameters.Add(new SqlParameter("@senhaHash", SqlDbType.VarChar,int.MaxValue)).Value = _senhaProtegida;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na pesquisa de usuário - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;
        }

        public DataTable UsuarioSelectStep(string _stringConnection, string _step, int _idUsuario)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("UsuarioSelectStep", _minhaConexao.conexao);

                cmd.Parameters.Add(new SqlParameter("@sinal", SqlDbType.VarChar,5)).Value = _step;

                cmd.Parameters.Add(new SqlParameter("@idUsuario", SqlDbType.Int)).Value = _idUsuario;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                // Loads only the first result set the procedure returns.
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na navegação de usuário - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;
        }

        /// <summary>
        /// Only the id is passed; the table holds whatever the procedure yields after the delete.
        /// </summary>
        public DataTable UsuarioDelete(string _stringConnection, int _idUsuario)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("UsuarioDelete", _minhaConexao.conexao);

                cmd.Parameters.Add(new SqlParameter("@idUsuario", SqlDbType.Int)).Value = _idUsuario;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                // Shows the message and rethrows, so the caller's own error handling still runs
                // after the box is closed.
                MessageBox.Show("Erro na gravação do usuário - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            // Reached only on success; failures leave through the rethrow after finally has
            // disposed the connection.
            return dados;
        }

        #endregion

    }

}
