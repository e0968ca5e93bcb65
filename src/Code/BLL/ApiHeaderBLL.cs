/*
 * Wraps the stored procedures that read, step through, save and delete the headers kept for an
 * API, one procedure per method. Each method opens its own ConexaoDAL from the given connection
 * string and binds typed parameters. It then fills a DataTable named "Resultado" with the
 * procedure's output and disposes the connection in finally. On failure, every method except
 * ApiHeaderQtde first shows a blocking error box and then rethrows, so callers such as
 * RetornoApiDemandaBLL.ConsomeApi still receive the exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GApis.Code.DAL;
using GApis.Code.DTO;

namespace GApis.Code.BLL
{ 
    public class ApiHeaderBLL
    { 
        /// <summary>
        /// Each call replaces this with a new connection and disposes it before returning, so
        /// nothing from an earlier call is reused.
        /// </summary>
        ConexaoDAL _minhaConexao;

        #region PROCEDURES

        public DataTable ApiHeaderQtde(string _stringConnection, int _idApi)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiHeaderQtde", _minhaConexao.conexao);
                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _idApi;
                cmd.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 removes the client-side limit, so a slow procedure holds the
                // caller until it finishes.
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                // Fill runs the procedure and loads only its first result set. A procedure that
                // returns no result set leaves the table with no columns or rows.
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
            // Reached only when Fill succeeded, so the caller always gets a table, never null.
            return dados;

        }

        /// <summary>
        /// Sends IdApiHeader, IdApi and HeaderName. How each acts as a filter is decided by the
        /// procedure. ConsomeApi fills only IdApi and reads the headerName and headerValue columns
        /// from the rows.
        /// </summary>
        public DataTable apiHeaderSelectAll(string _stringConnection, ApiHeaderDTO _apiHeaderDTO) 
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiHeaderSelectAll", _minhaConexao.conexao);
                cmd.Parameters.Add(new SqlParameter("@idApiHeader", SqlDbType.Int)).Value = _apiHeaderDTO.IdApiHeader;

                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _apiHeaderDTO.IdApi;

                // Size 250 caps the characters of HeaderName that are sent. A null value leaves
                // the parameter unsupplied, so the procedure's default applies.
                cmd.Parameters.Add(new SqlParameter("@headerName", SqlDbType.VarChar, 250)).Value = _apiHeaderDTO.HeaderName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                // MessageBox.Show blocks until it is closed, and the rethrow that follows means
                // the caller must still handle the error.
                MessageBox.Show("Erro na pesquisa de api(s) - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;
        }

        public DataTable apiHeaderSelectStep(string _stringConnection, string _step, int _idApi, int _idApiHeader)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiHeaderSelectStep", _minhaConexao.conexao);

                // _step travels as @sinal, limited to 5 characters. The procedure chooses the row
                // to return from it together with the two ids.
                cmd.Parameters.Add(new SqlParameter("@sinal", SqlDbType.VarChar,5)).Value = _step;

                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _idApi;

                cmd.Parameters.Add(new SqlParameter("@idApiHeader", SqlDbType.Int)).Value = _idApiHeader;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na navegação do(s) cabeçalho(s) da(s) api(s) - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;
        }

        /// <summary>
        /// All four DTO fields are sent. Whether a row is inserted or updated, and what the
        /// returned table holds, is decided by the procedure.
        /// </summary>
        public DataTable apiHeaderSave(string _stringConnection, ApiHeaderDTO _apiHeaderDTO)
        {
           _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiHeaderSave", _minhaConexao.conexao);

                cmd.Parameters.Add(new SqlParameter("@idApiHeader", SqlDbType.Int)).Value = _apiHeaderDTO.IdApiHeader;

                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _apiHeaderDTO.IdApi;

                cmd.Parameters.Add(new SqlParameter("@headerName", SqlDbType.VarChar,250)).Value = _apiHeaderDTO.HeaderName;

                // No size is given, so the length follows the value and HeaderValue is not capped
                // at 250 like the name.
                cmd.Parameters.Add(new SqlParameter("@headerValue", SqlDbType.VarChar)).Value = _apiHeaderDTO.HeaderValue;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na gravação do cabeçalho da api - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;
        }

        public DataTable apiHeaderDelete(string _stringConnection, int _idApi, int _idApiHeader)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiHeaderDelete", _minhaConexao.conexao);

                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _idApi;

                cmd.Parameters.Add(new SqlParameter("@idApiHeader", SqlDbType.Int)).Value = _idApiHeader;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na exclusão do cabeçalho da api - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;
        }
        #endregion

    }

}
