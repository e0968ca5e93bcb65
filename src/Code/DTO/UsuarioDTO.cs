/*
 * Holds one user's idUsuario, login, nome and senhaHash, all set by the constructor and each
 * readable and writable through its property, with no check on any value.
 */
namespace GApis.Code.DTO
{
    public class UsuarioDTO
    {
        private int idUsuario;
        private string login;
        private string nome;
        private string senhaHash;

        public UsuarioDTO(int idUsuario, string login, string nome, string senhaHash)
        {
            this.idUsuario = idUsuario;
            this.login = login;
            this.nome = nome;
            this.senhaHash = senhaHash;
        }

        public int IdUsuario { get => idUsuario; set => idUsuario = value; }

        public string Login { get => login; set => login = value; }

        public string Nome { get => nome; set => nome = value; }

        public string SenhaHash { get => senhaHash; set => senhaHash = value; }
    }
}
