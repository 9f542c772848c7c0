namespace ZalroVan
{
    /// <summary>
    /// Cryptage d'une chaîne stockée dans le fichier de paramètres (mots de passe, multi-comptes),
    /// avec le cryptage de texte et sa clé par défaut.
    /// </summary>
    public class CryptageChaine
    {
        private readonly string wwChaine;

        public CryptageChaine(string vChaine)
        {
            wwChaine = vChaine;
        }
        public string EncryptChaine()
        {
            return new CryptageTexte().Encrypt(wwChaine);
        }
        public string DecryptChaine()
        {
            return new CryptageTexte().Decrypt(wwChaine);
        }
    }
}
