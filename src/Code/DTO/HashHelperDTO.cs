namespace GApis.Code.DTO
{
    public class HashHelperDTO
    {
        private string senhaHash;

        public HashHelperDTO()
        {
        }

        public string SenhaHash { get => senhaHash; set => senhaHash = value; }

        // PBKDF2 work factor for the salted hashes.
        private const int Iteracoes = 100000;

        // PBKDF2 (HMAC-SHA256) with a random salt for each password, kept as "salt:hash" in Base64,
        // so equal passwords give different hashes.
        public string GerarHash(string senhaGH)
        {
            // A 16-byte salt and a 32-byte key give 24 and 44 Base64 characters, so a stored value
            // is 69 characters long.
            using (System.Security.Cryptography.Rfc2898DeriveBytes pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes(senhaGH, 16, Iteracoes, System.Security.Cryptography.HashAlgorithmName.SHA256))
            {
                return System.Convert.ToBase64String(pbkdf2.Salt) + ":" + System.Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        // Checks the typed password against the stored hash, with the stored salt. A hash stored
        // before salting (unsalted SHA-256 in hex) is still read.
        public bool ValidarSenha(string senhaGravada, string senhaDigitada)
        {
            string[] partes = senhaGravada.Split(':');
            // Base64 never contains ':', so a salted value always splits into two parts. A
            // 64-character hex hash gives one part.
            if (partes.Length != 2)
            {
                using (System.Security.Cryptography.SHA256 sha256 = System.Security.Cryptography.SHA256.Create())
                {
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(senhaDigitada);
                    byte[] hash = sha256.ComputeHash(bytes);
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    foreach (byte b in hash)
                    {
                        builder.Append(b.ToString("x2"));
                    }
                    // Hex case is ignored here, while the Base64 comparison below is exact.
                    return string.Equals(senhaGravada, builder.ToString(), System.StringComparison.OrdinalIgnoreCase);
                }
            }
            // Uses the same Iteracoes and 32-byte length as GerarHash. Changing either makes every
            // stored salted hash fail to validate.
            using (System.Security.Cryptography.Rfc2898DeriveBytes pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes(senhaDigitada, System.Convert.FromBase64String(partes[0]), Iteracoes, System.Security.Cryptography.HashAlgorithmName.SHA256))
            {
                return System.Convert.ToBase64String(pbkdf2.GetBytes(32)) == partes[1];
            }
        }
    }
}
