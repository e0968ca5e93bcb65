/*
 * Runs the stored procedures for API records on SQL Server and returns each one's rows in a
 * DataTable named Resultado. Every call opens its own connection through ConexaoDAL with the given
 * connection string. It then builds a SqlCommand of type StoredProcedure on that connection, fills
 * the table through a SqlDataAdapter and closes the connection in finally. apiSelectAll sends its
 * filters only when they are set, while apiSave sends every field. Errors in the three
 * parameterised methods are shown in a message box and then rethrown, so callers still receive the
 * exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GApis.Code.DAL;
using GApis.Code.DTO;

namespace GApis.Code.BLL
{
    public class ApiBLL
    {
        /// <summary>
        /// Reassigned at the start of every call, so it only refers to the connection of the latest
        /// call; no method reads it between calls.
        /// </summary>
        ConexaoDAL _minhaConexao;

        public ApiBLL()
        {
        }

        public DataTable ApiQtde(string _stringConnection)
        {
            _minhaConexao = new ConexaoDAL();
            // The open happens before the try, so a failed open never reaches the finally;
            // conectaBD has already shown the error and rethrown it.
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dtConsulta = null;

            try
            {
                SqlCommand cmd = new SqlCommand("apiQtde", _minhaConexao.conexao);
                cmd.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 lets the procedure run with no time limit instead of the ADO.NET
                // default of 30 seconds.
                cmd.CommandTimeout = 0;

                dtConsulta = new DataTable("Resultado");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtConsulta);
            }
            catch (Exception)
            {
                // Rethrows without a message box, unlike the other methods of this class.
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }

            return dtConsulta;
        }

        public DataTable apiSelectAll(string _stringConnection, ApiDTO _apiDTO)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dtConsulta = null;

            try
            {
                SqlCommand cmd = new SqlCommand("apiSelectAll", _minhaConexao.conexao);

                // Nullable fields are added only when they hold a value, so an unset one is not
                // sent at all; with IdApi = 5 and every other field null, the call sends @idApi =
                // 5 plus @nome, @endPoint and @corpo.
                if (_apiDTO.IdApi != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _apiDTO.IdApi;
                }
                // Nome, EndPoint and Corpo are added on every call, even when they are null.
                cmd.Parameters.Add(new SqlParameter("@nome", SqlDbType.VarChar, 100)).Value = _apiDTO.Nome;
                if (_apiDTO.IdMetodo != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@idMetodo", SqlDbType.SmallInt)).Value = _apiDTO.IdMetodo;
                }
                cmd.Parameters.Add(new SqlParameter("@endPoint", SqlDbType.VarChar, Int32.MaxValue)).Value = _apiDTO.EndPoint;
                cmd.Parameters.Add(new SqlParameter("@corpo", SqlDbType.VarChar, Int32.MaxValue)).Value = _apiDTO.Corpo;
                if (_apiDTO.IsConstroiCorpo != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@isConstroiCorpo", SqlDbType.Bit)).Value = _apiDTO.IsConstroiCorpo;
                }
                if (_apiDTO.Ordem != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@ordem", SqlDbType.SmallInt)).Value = _apiDTO.Ordem;
                }
                if (_apiDTO.IsAtivo != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@isAtivo", SqlDbType.Bit)).Value = _apiDTO.IsAtivo;
                }

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;

                dtConsulta = new DataTable("Resultado");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtConsulta);
            }
            catch (Exception erro)
            {
                // The user sees the error first, and then the rethrow hands the same exception to
                // the caller.
                MessageBox.Show("Erro na pesquisa de api(s) - " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }

            return dtConsulta;
        }

        public DataTable apiSelectStep(string _stringConnection, string _step, int _idUsuario)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dtConsulta = null;

            try
            {
                SqlCommand cmd = new SqlCommand("apiSelectStep", _minhaConexao.conexao);
                // @sinal is declared with a size of 5 characters, and the step text is passed to
                // the procedure as given.
                cmd.Parameters.Add(new SqlParameter("@sinal", SqlDbType.VarChar, 5)).Value = _step;
                cmd.Parameters.Add(new SqlParameter("@idUsuario", SqlDbType.Int)).Value = _idUsuario;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;

                dtConsulta = new DataTable("Resultado");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtConsulta);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro na navegação da(s) api(s) - " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }

            return dtConsulta;
        }

        public DataTable apiSave(string _stringConnection, ApiDTO _apiDTO)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dtConsulta = null;

            try
            {
                SqlCommand cmd = new SqlCommand("apiSave", _minhaConexao.conexao);

                // All eight fields are added unconditionally here; IdMetodo is declared as TinyInt
                // here but as SmallInt in apiSelectAll, and EndPoint has a size of 100 instead of
                // the maximum.
                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _apiDTO.IdApi;
                cmd.Parameters.Add(new SqlParameter("@nome", SqlDbType.VarChar, 100)).Value = _apiDTO.Nome;
                cmd.Parameters.Add(new SqlParameter("@idMetodo", SqlDbType.TinyInt)).Value = _apiDTO.IdMetodo;
                cmd.Parameters.Add(new SqlParameter("@endPoint", SqlDbType.VarChar, 100)).Value = _apiDTO.EndPoint;
                cmd.Parameters.Add(new SqlParameter("@corpo", SqlDbType.VarChar)).Value = _apiDTO.Corpo;
                cmd.Parameters.Add(new SqlParameter("@isConstroiCorpo", SqlDbType.Bit)).Value = _apiDTO.IsConstroiCorpo;
                cmd.Parameters.Add(new SqlParameter("@ordem", SqlDbType.SmallInt)).Value = _apiDTO.Ordem;
                cmd.Parameters.Add(new SqlParameter("@isAtivo", SqlDbType.Bit)).Value = _apiDTO.IsAtivo;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;

                // The returned table holds whatever rows the save procedure selects back.
                dtConsulta = new DataTable("Resultado");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtConsulta);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro na gravação da api - " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }

            return dtConsulta;
        }

    }
}
