/*
 * Wraps the stored procedures for the parameters kept per API, following the same pattern as the
 * header wrappers. Each method builds a new ConexaoDAL, runs one procedure with typed parameters,
 * loads the result into a DataTable named "Resultado" and disposes the connection in finally. The
 * rows returned by apiParameterSelectAll feed RetornoApiDemandaBLL.ConsomeApi, which reads the
 * columns contentType, parameterName and parameterValue from them. Errors are always rethrown,
 * after a blocking message box in every method except ApiParameterQtde.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GApis.Code.DAL;
using GApis.Code.DTO;

namespace GApis.Code.BLL
{ 
    public class ApiParameterBLL
    { 
        /// <summary>
        /// Holds only the connection of the call in progress. Each method overwrites it first and
        /// disposes it in finally.
        /// </summary>
        ConexaoDAL _minhaConexao;

        #region PROCEDURES

        /// <summary>
        /// The catch adds nothing beyond letting finally dispose: the error reaches the caller with
        /// its original stack trace and no message box.
        /// </summary>
        public DataTable ApiParameterQtde(string _stringConnection, int _idApi)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiParameterQtde", _minhaConexao.conexao);
                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _idApi;
                cmd.CommandType = CommandType.StoredProcedure;
                // 0 means the command may run without a time limit.
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                // The adapter loads only the procedure's first result set into the table.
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
        /// Sends IdApiParameter, IdApi and ParameterName. ConsomeApi fills only IdApi, leaving the
        /// other two at the DTO's defaults.
        /// </summary>
        public DataTable apiParameterSelectAll(string _stringConnection, ApiParameterDTO _apiParameterDTO) 
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiParameterSelectAll", _minhaConexao.conexao);
                cmd.Parameters.Add(new SqlParameter("@idApiParameter", SqlDbType.Int)).Value = _apiParameterDTO.IdApiParameter;

                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _apiParameterDTO.IdApi;

                // ParameterName is capped at 250 characters when sent. A null value leaves the
                // parameter unsupplied, so the procedure's default is used.
                cmd.Parameters.Add(new SqlParameter("@ParameterName", SqlDbType.VarChar, 250)).Value = _apiParameterDTO.ParameterName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na pesquisa de api(s) - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After the user closes the box the exception continues to the caller, so this is
                // not a recovery point.
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;
        }

        public DataTable apiParameterSelectStep(string _stringConnection, string _step, int _idApi, int _idApiParameter)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiParameterSelectStep", _minhaConexao.conexao);

                // _step goes out as @sinal, up to 5 characters. The procedure decides from it and
                // the two ids which row comes back.
                cmd.Parameters.Add(new SqlParameter("@sinal", SqlDbType.VarChar,5)).Value = _step;

                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _idApi;

                cmd.Parameters.Add(new SqlParameter("@idApiParameter", SqlDbType.Int)).Value = _idApiParameter;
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
        /// ContentType, name and value are saved together. ConsomeApi later sends each value under
        /// its name with that content type.
        /// </summary>
        public DataTable apiParameterSave(string _stringConnection, ApiParameterDTO _apiParameterDTO)
        {
           _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiParameterSave", _minhaConexao.conexao);

                cmd.Parameters.Add(new SqlParameter("@idApiParameter", SqlDbType.Int)).Value = _apiParameterDTO.IdApiParameter;

                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _apiParameterDTO.IdApi;

                // At most 250 characters each of ContentType and ParameterName are sent.
                cmd.Parameters.Add(new SqlParameter("@contentType", SqlDbType.VarChar,250)).Value = _apiParameterDTO.ContentType;

                cmd.Parameters.Add(new SqlParameter("@parameterName", SqlDbType.VarChar,250)).Value = _apiParameterDTO.ParameterName;

                // No size is set here, so the value's length is not capped the way the name and
                // content type are.
                cmd.Parameters.Add(new SqlParameter("@parameterValue", SqlDbType.VarChar)).Value = _apiParameterDTO.ParameterValue;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na gravação do parametro da api - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            return dados;
        }

        /// <summary>
        /// Both ids are passed to the procedure. Whatever it returns after the delete comes back in
        /// the table.
        /// </summary>
        public DataTable apiParameterDelete(string _stringConnection, int _idApi, int _idApiParameter)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                SqlCommand cmd = new SqlCommand("apiParameterDelete", _minhaConexao.conexao);

                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _idApi;

                cmd.Parameters.Add(new SqlParameter("@idApiParameter", SqlDbType.Int)).Value = _idApiParameter;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na exclusão do parametro da api - " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }
            // Reached only when Fill succeeded; failures leave through the rethrow instead.
            return dados;
        }
        #endregion

    }

}
