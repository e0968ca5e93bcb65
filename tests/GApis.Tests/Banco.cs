using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GApis.Tests
{
    /// <summary>
    /// The test database (gapis_test, through the SQL Server stand-in) and small readers of the
    /// tables that the BLL classes return.
    /// </summary>
    static class Banco
    {
        public static readonly string StringConexao = Environment.GetEnvironmentVariable("GAPIS_TEST_CONNECTION")
            ?? "Data Source=127.0.0.1,1433;Initial Catalog=gapis_test;User ID=gapis;Password=gapis";

        public static string Nome(string prefixo) => prefixo + Guid.NewGuid().ToString("N").Substring(0, 12);

        public static int Id(DataTable dados, string coluna) => Convert.ToInt32(Assert.Single(dados.Rows.Cast<DataRow>())[coluna]);

        public static int Primeiro(DataTable dados) => Convert.ToInt32(dados.Rows[0][0]);

        public static int[] Ids(DataTable dados, string coluna) => dados.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[coluna])).ToArray();

        // frmMain's controls and private methods, reached the way its own handlers reach them.
        public static T Campo<T>(frmMain form, string nome) => (T)typeof(frmMain).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        public static object Chamar(frmMain form, string nome, params object[] argumentos) =>
            typeof(frmMain).GetMethod(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, argumentos);

        public static frmMain Form()
        {
            var form = new frmMain();
            Campo<System.Windows.Forms.TextBox>(form, "txtStringConexao").Text = StringConexao;
            return form;
        }
    }
}
