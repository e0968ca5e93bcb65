/*
 * Opens a SqlConnection from a connection string and exposes it in the public conexao field, which
 * the BLL classes use and then close through Dispose.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GApis.Code.DAL
{
    public class ConexaoDAL
    {
        public SqlConnection conexao;

        public void conectaBD(string _stringConexao)
        {
            try
            {
                this.conexao = new SqlConnection(_stringConexao);
                this.conexao.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                throw;
            }
        }

        /// <summary>
        /// Only closes the connection; the class does not implement IDisposable, so a using block
        /// cannot call this.
        /// </summary>
        public void Dispose()
        {
            if (this.conexao != null)
            {
                this.conexao.Close();
            }
        }
    }
}
