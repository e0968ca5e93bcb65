/*
 * Runs metodoSelectAll with an id and name filter taken from a MetodoDTO and returns the rows in a
 * DataTable named "Resultado". On failure it shows an error box and rethrows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GApis.Code.DAL;
using GApis.Code.DTO;

namespace GApis.Code.BLL
{
    public class  MetodoBLL
    {
         /// <summary>
         /// Reassigned at the start of each call and disposed in finally.
         /// </summary>
         ConexaoDAL _minhaConexao;

        #region PROCEDURES
        public DataTable metodoSelectAll(string _stringConnection, MetodoDTO _metodoDTO) 
        {
            _minhaConexao = new ConexaoDAL();
            _minhaConexao.conectaBD(_stringConnection);

            DataTable dados = null;
            try
            {
                // An empty Metodo forces IdMetodo to 0, and the change is written into the
                // caller's DTO too; for example, IdMetodo 3 with Metodo "" is sent as 0.
                if (_metodoDTO.IdMetodo == 0 || _metodoDTO.Metodo.ToString() == String.Empty){ _metodoDTO.IdMetodo = 0; }

                SqlCommand cmd = new SqlCommand("metodoSelectAll", _minhaConexao.conexao);
                // The id goes out as SmallInt, not Int as in the other wrappers.
                cmd.Parameters.Add(new SqlParameter("@idMetodo", SqlDbType.SmallInt)).Value = _metodoDTO.IdMetodo;

                cmd.Parameters.Add(new SqlParameter("@metodo", SqlDbType.VarChar,50)).Value = _metodoDTO.Metodo;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 0;
                dados = new DataTable("Resultado");
                new SqlDataAdapter(cmd).Fill(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na pesquisa de métodos - "  + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
