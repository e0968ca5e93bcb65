namespace GApis.Code.DTO
{
    public class HashHelperDTO
    {
        private string senhaHash;

        public HashHelperDTO()
        {
        }

        public string SenhaHash { get => senhaHash; set => senhaHash = value; }

        public string GerarHash(string senhaGH)
        {
            using (System.Security.Cryptography.SHA256 sha256 = System.Security.Cryptography.SHA256.Create())
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(senhaGH);
                byte[] hash = sha256.ComputeHash(bytes);
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                foreach (byte b in hash)
                {
                    builder.Append(b.ToString("x2"));
                }
                return builder.ToString();
            }
        }

            public bool ValidarSenha(string senhaGravada, string senhaDigitada)
        {
            return string.Equals(senhaGravada, senhaDigitada, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
