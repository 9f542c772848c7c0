namespace ZalroVan
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Cryptage symétrique (Rijndael 256 bits) d'un texte, rendu en Base64.
    /// La clé et le vecteur sont dérivés (PBKDF2) de la clé donnée ; sans clé, c'est la clé par défaut,
    /// celle avec laquelle les autres programmes Octave écrivent par exemple autoconnect.octv.
    /// </summary>
    public class CryptageTexte
    {
        private const string csCleParDefaut = "<CLE_CRYPTAGE>";
        private static readonly byte[] wwSel = Encoding.ASCII.GetBytes("Octave.Resident");
        private readonly string wwCle;

        public CryptageTexte() : this(csCleParDefaut)
        {
        }
        public CryptageTexte(string vCle)
        {
            wwCle = vCle;
        }
        /// <summary>
        /// Crypte le texte (UTF-8) et le rend en Base64.
        /// </summary>
        public string Encrypt(string vTexte)
        {
            return Convert.ToBase64String(Transforme(Encoding.UTF8.GetBytes(vTexte), true));
        }
        /// <summary>
        /// Décrypte un texte Base64 crypté par Encrypt avec la même clé ; une autre clé ou un texte altéré lève une CryptographicException.
        /// </summary>
        public string Decrypt(string vTexteCrypte)
        {
            return Encoding.UTF8.GetString(Transforme(Convert.FromBase64String(vTexteCrypte), false));
        }
        private byte[] Transforme(byte[] lOctets, bool bCrypte)
        {
            using (Rijndael lAlgo = CreeAlgorithme())
            using (MemoryStream lFlux = new MemoryStream())
            {
                using (CryptoStream lCrypto = new CryptoStream(lFlux, bCrypte ? lAlgo.CreateEncryptor() : lAlgo.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    lCrypto.Write(lOctets, 0, lOctets.Length);
                }
                return lFlux.ToArray();
            }
        }
        private Rijndael CreeAlgorithme()
        {
            Rijndael lAlgo = Rijndael.Create();
            using (Rfc2898DeriveBytes lDerivation = new Rfc2898DeriveBytes(wwCle, wwSel, 1000))
            {
                lAlgo.Key = lDerivation.GetBytes(32);
                lAlgo.IV = lDerivation.GetBytes(16);
            }
            return lAlgo;
        }
    }
}
