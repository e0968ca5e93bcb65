/*
 * Reads and writes API demand records through two stored procedures. Each call opens a fresh
 * connection with ConexaoDAL, runs the procedure with no time limit, fills a DataTable named
 * Resultado and closes the connection in finally. The read takes three nullable filters as
 * arguments, and the save takes an ApiDemandaComunicaDTO and sends only the fields that carry a
 * value. A failure inside the try is shown in a message box and then rethrown to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GApis.Code.DAL;
using GApis.Code.DTO;

namespace GApis.Code.BLL
{
    public class ApiDemandaComunicaBLL
    {
        /// <summary>
        /// Replaced on every call, so it only ever points at the connection of the call in
        /// progress.
        /// </summary>
        ConexaoDAL _minhaConexao;

        public ApiDemandaComunicaBLL()
        {
        }

        public DataTable ApiDemandaComunicaBLLSelectAll(string _stringConnection, Int64? _idApiDemandaComunica, int? _idApi, bool? _isDemandaAtendida)
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dtConsulta = null;

            try
            {
                SqlCommand cmd = new SqlCommand("ApiDemandaComunicaSelectAll", _minhaConexao.conexao);

                // Each filter is added only when it has a value, so passing all three as null runs
                // the procedure with no arguments.
                if (_idApiDemandaComunica != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@idApiDemandaComunica", SqlDbType.BigInt)).Value = _idApiDemandaComunica;
                }
                if (_idApi != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _idApi;
                }
                if (_isDemandaAtendida != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@isDemandaAtendida", SqlDbType.Bit)).Value = _isDemandaAtendida;
                }

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;

                dtConsulta = new DataTable("Resultado");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtConsulta);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro no gerador de demanda de api(s) - " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                _minhaConexao.Dispose();
            }

            return dtConsulta;
        }

        public DataTable ApiDemandaComunicaSave(string _stringConnection, ApiDemandaComunicaDTO _apiDemandaComunicaDTO)
        {
            _minhaConexao = new ConexaoDAL();
            // Opening sits outside the try, so a connection failure skips the finally and surfaces
            // only through conectaBD's own message and rethrow.
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dtConsulta = null;

            try
            {
                SqlCommand cmd = new SqlCommand("ApiDemandaComunicaSave", _minhaConexao.conexao);

                // A null id leaves @idApiDemandaComunica out. IdApi is a non-nullable int and is
                // always sent, as 0 when it was never set.
                if (_apiDemandaComunicaDTO.IdApiDemandaComunica != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@idApiDemandaComunica", SqlDbType.BigInt)).Value = _apiDemandaComunicaDTO.IdApiDemandaComunica;
                }
                cmd.Parameters.Add(new SqlParameter("@idApi", SqlDbType.Int)).Value = _apiDemandaComunicaDTO.IdApi;
                // Strings are sent only when neither null nor empty, so "" and null behave alike;
                // for example, Observacao = "" sends no @observacao.
                if (!string.IsNullOrEmpty(_apiDemandaComunicaDTO.EndPoint))
                {
                    cmd.Parameters.Add(new SqlParameter("@endPoint", SqlDbType.VarChar, Int32.MaxValue)).Value = _apiDemandaComunicaDTO.EndPoint;
                }
                if (!string.IsNullOrEmpty(_apiDemandaComunicaDTO.Corpo))
                {
                    cmd.Parameters.Add(new SqlParameter("@corpo", SqlDbType.VarChar, Int32.MaxValue)).Value = _apiDemandaComunicaDTO.Corpo;
                }
                if (!string.IsNullOrEmpty(_apiDemandaComunicaDTO.ChaveExterna))
                {
                    cmd.Parameters.Add(new SqlParameter("@chaveExterna", SqlDbType.VarChar, Int32.MaxValue)).Value = _apiDemandaComunicaDTO.ChaveExterna;
                }
                if (!string.IsNullOrEmpty(_apiDemandaComunicaDTO.Observacao))
                {
                    cmd.Parameters.Add(new SqlParameter("@observacao", SqlDbType.VarChar, Int32.MaxValue)).Value = _apiDemandaComunicaDTO.Observacao;
                }
                if (_apiDemandaComunicaDTO.IsDemandaAtendida != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@isDemandaAtendida", SqlDbType.Bit)).Value = _apiDemandaComunicaDTO.IsDemandaAtendida;
                }
                if (!string.IsNullOrEmpty(_apiDemandaComunicaDTO.CodigoRetorno))
                {
                    // The return code has a size of 100 characters, while the other text
                    // parameters use the maximum size.
                    cmd.Parameters.Add(new SqlParameter("@codigoRetorno", SqlDbType.VarChar, 100)).Value = _apiDemandaComunicaDTO.CodigoRetorno;
                }
                if (!string.IsNullOrEmpty(_apiDemandaComunicaDTO.CorpoRetorno))
                {
                    cmd.Parameters.Add(new SqlParameter("@corpoRetorno", SqlDbType.VarChar, Int32.MaxValue)).Value = _apiDemandaComunicaDTO.CorpoRetorno;
                }
                if (_apiDemandaComunicaDTO.CorpoRetornoXml != null)
                {
                    // The XDocument is turned into text with ToString, which leaves out any XML
                    // declaration, and is passed as an xml-typed parameter.
                    cmd.Parameters.Add(new SqlParameter("@corpoRetornoXml", SqlDbType.Xml)).Value = _apiDemandaComunicaDTO.CorpoRetornoXml.ToString();
                }
                if (_apiDemandaComunicaDTO.IsProcessadoExterno != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@isProcessadoExterno", SqlDbType.Bit)).Value = _apiDemandaComunicaDTO.IsProcessadoExterno;
                }

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;

                dtConsulta = new DataTable("Resultado");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtConsulta);
            }
            catch (Exception erro)
            {
                // Shows the failure to the user, and the rethrow then keeps it visible to the
                // caller.
                MessageBox.Show("Erro na gravação do cabeçalho da api - " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
