/*
 * Carries one API definition to ApiBLL, where apiSelectAll treats it as a set of filters and
 * apiSave as the record to write. The ids, flags and order are nullable so a search can leave them
 * unset, and neither method reads Metodo.
 */
namespace GApis.Code.DTO
{
    public class ApiDTO
    {
        private int? idApi;
        private string nome;
        private ushort? idMetodo;
        private string metodo;
        private string endPoint;
        private string corpo;
        private bool? isConstroiCorpo;
        private int? ordem;
        private bool? isAtivo;

        public ApiDTO()
        {
        }

        public int? IdApi { get => idApi; set => idApi = value; }

        public string Nome { get => nome; set => nome = value; }

        public ushort? IdMetodo { get => idMetodo; set => idMetodo = value; }

        public string Metodo { get => metodo; set => metodo = value; }

        public string EndPoint { get => endPoint; set => endPoint = value; }

        public string Corpo { get => corpo; set => corpo = value; }

        public bool? IsConstroiCorpo { get => isConstroiCorpo; set => isConstroiCorpo = value; }

        public int? Ordem { get => ordem; set => ordem = value; }

        public bool? IsAtivo { get => isAtivo; set => isAtivo = value; }
    }
}
