/*
 * Loads the client's settings once from the appSettings section of a mapped configuration file
 * into private fields, and writes the persisted fields back to that file each time a setter runs.
 * The constructor sets defaults and calls Load, which is guarded by _isInitialise so that the
 * getters' later calls to Load do nothing. Save reopens the file, rewrites its keys and saves the
 * whole section, restoring its protection provider. The login password and the multi-account value
 * are held encrypted in memory behind a prefix marker and decrypted by their getters, while the
 * dial-out password is held in clear and encrypted only on write. A lazily created shared instance
 * is exposed through ConfigResident.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace ZalroVan
{
    /// <summary>
    /// Settings of the client kept in the appSettings section of the configuration file at
    /// Commun.csCheminFichierAppConfig. The file is loaded when the instance is created and every
    /// setter writes the whole section back at once.
    /// </summary>
    public class ConfigurationResident
    {
        #region Constructeurs
        /// <summary>
        /// Load overwrites every field set here, and a missing key reads as an empty string or
        /// false, so the true defaults given here for PleinEcran and PassiveTransfer do not survive
        /// when their key is absent from the file.
        /// </summary>
        public ConfigurationResident()
        {
            _identifiant = string.Empty;
            _motDePasse = string.Empty;
            _enregistreMotDePasse = false;
            _multiComptes = string.Empty;
            _imprimantes = string.Empty;
            _fax = string.Empty;
            _impressionOPOS = false;
            _chequeOPOS = false;
            _domaine = string.Empty;
            _ftp = string.Empty;
            _tse1 = string.Empty;
            _tse2 = string.Empty;
            _sql = string.Empty;
            _activeTraceLog = false;
            _resolution = 4;
            _couleurs = 3;
            _pleinEcran = true;
            _smartSizing = false;
            _passiveTransfer = true;
            _alwaysOnTop = false;
            Load();
        }
        #endregion

        #region Acces aux paramètres
        /// <summary>
        /// A missing key is added with an empty value so that the indexer below never returns null;
        /// the addition stays in this in-memory copy, which Load drops, and the file gains the key
        /// only when Save sets it.
        /// </summary>
        private string GetSettingString(string vKey, ref AppSettingsSection rAppSettingsSection)
        {
            if (rAppSettingsSection.Settings[vKey] == null) { rAppSettingsSection.Settings.Add(vKey, string.Empty); }
            return rAppSettingsSection.Settings[vKey].Value;
        }
        /// <summary>
        /// Only the text true, in any letter case, reads as true; a missing key is added as false,
        /// and any other text, such as yes or 1, also yields false.
        /// </summary>
        private bool GetSettingBool(string vKey, ref AppSettingsSection rAppSettingsSection)
        {
            if (rAppSettingsSection.Settings[vKey] == null) { rAppSettingsSection.Settings.Add(vKey, "false"); }
            return rAppSettingsSection.Settings[vKey].Value.ToLower() == "true";
        }
        /// <summary>
        /// Adds the key when it is absent, because assigning Value through the indexer would fail
        /// on a null entry.
        /// </summary>
        private void SetSettingString(string vKey, string vValue, ref AppSettingsSection rAppSettingsSection)
        {
            if (rAppSettingsSection.Settings[vKey] == null) { rAppSettingsSection.Settings.Add(vKey, vValue); }
            else rAppSettingsSection.Settings[vKey].Value = vValue;
        }
        /// <summary>
        /// Booleans are stored as lowercase true or false, the form that GetSettingBool compares
        /// against.
        /// </summary>
        private void SetSettingBool(string vKey, bool vValue, ref AppSettingsSection rAppSettingsSection)
        {
            string settingValue = vValue ? "true" : "false";
            if (rAppSettingsSection.Settings[vKey] == null) { rAppSettingsSection.Settings.Add(vKey, settingValue); }
            else rAppSettingsSection.Settings[vKey].Value = settingValue;
        }
        private static ConfigurationResident _configResident;
        /// <summary>
        /// Created on first read and then shared, so every later read returns the same instance,
        /// holding the values its Load read at that time.
        /// </summary>
        public static ConfigurationResident ConfigResident
        {
            get
            {
                if (_configResident == null) { _configResident = new ConfigurationResident(); }
                return _configResident;
            }
        }
        private bool _isInitialise;
        /// <summary>
        /// The body runs once per instance, so a change made to the file by another process after
        /// that point is not seen by the getters.
        /// </summary>
        private void Load()
        {
            if (!_isInitialise)
            {
                ExeConfigurationFileMap _configFile = new ExeConfigurationFileMap();
                _configFile.ExeConfigFilename = Commun.csCheminFichierAppConfig;
                System.Configuration.Configuration _config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(_configFile, System.Configuration.ConfigurationUserLevel.None);

                AppSettingsSection rAppSettingsSection = (AppSettingsSection)_config.GetSection("appSettings");
                // The section is decrypted only in memory so that its values can be read; Load
                // itself saves nothing.
                if (rAppSettingsSection.SectionInformation.IsProtected) { rAppSettingsSection.SectionInformation.UnprotectSection(); }

                _identifiant = GetSettingString("LoginSaas", ref rAppSettingsSection);
                _motDePasse = GetSettingString("PasswordSaas", ref rAppSettingsSection);
                // A stored value without the encryption prefix is plain text, so it is encrypted
                // here in memory; the file keeps the plain value until the next Save.
                if (!_motDePasse.StartsWith("#OCT#")) _motDePasse = EncryptChaine(_motDePasse);
                _enregistreMotDePasse = GetSettingBool("SauvPassword", ref rAppSettingsSection);
                _multiComptes = GetSettingString("MultiCompte", ref rAppSettingsSection);
                if (!_multiComptes.StartsWith("#OCT#")) _multiComptes = EncryptChaine(_multiComptes);
                _imprimantes = GetSettingString("Imprimantes", ref rAppSettingsSection);
                _fax = GetSettingString("Telecopieur", ref rAppSettingsSection);
                _impressionOPOS = GetSettingBool("Opos", ref rAppSettingsSection);
                _chequeOPOS = GetSettingBool("OposCheque", ref rAppSettingsSection);
                _domaine = GetSettingString("DomaineSaas", ref rAppSettingsSection);
                _ftp = GetSettingString("ServeurFtp", ref rAppSettingsSection);
                _tse1 = GetSettingString("ServeurSaas", ref rAppSettingsSection);
                _tse2 = GetSettingString("ServeurSecours", ref rAppSettingsSection);
                _sql = GetSettingString("SqlPrincipal", ref rAppSettingsSection);

                // Octave Telephonie
                _Telephonie_Prestataire = GetSettingString("Telephonie_Prestataire", ref rAppSettingsSection);
                _Click2Dial_NomSociete = GetSettingString("Click2Dial_NomSociete", ref rAppSettingsSection);
                _Click2Dial_NumeroPoste = GetSettingString("Click2Dial_NumeroPoste", ref rAppSettingsSection);
                _Click2Dial_MotDePasse = GetSettingString("Click2Dial_MotDePasse", ref rAppSettingsSection);
                // Unlike the two values above, this password is kept decrypted in memory, and a
                // stored value without the prefix is taken as it stands; Save encrypts it again on
                // every write.
                if (_Click2Dial_MotDePasse.StartsWith("#OCT#")) _Click2Dial_MotDePasse = DecryptChaine(_Click2Dial_MotDePasse);

                _activeTraceLog = GetSettingBool("ActiveTraceLog", ref rAppSettingsSection);
                // Resolution and colour depth are not read from the file but reset to fixed
                // values, and Save writes no key for them, so their setters change them for the
                // running process only.
                _resolution = 4;
                _couleurs = 3;
                _pleinEcran = GetSettingBool("PleinEcran", ref rAppSettingsSection);
                _smartSizing = GetSettingBool("SmartSizing", ref rAppSettingsSection);
                _passiveTransfer = GetSettingBool("PassiveTransfer", ref rAppSettingsSection);
                _alwaysOnTop = GetSettingBool("AlwaysOnTop", ref rAppSettingsSection);

                _isInitialise = true;
            }
        }
        /// <summary>
        /// Opens a fresh copy of the file each time rather than reusing the one Load read, so keys
        /// in the file that are not handled here are kept as they stand.
        /// </summary>
        private void Save()
        {
            // Nothing is written before the first Load, which the constructor makes, so a setter
            // never writes over values not yet read.
            if (_isInitialise)
            {
                try
                {
                    ExeConfigurationFileMap _configFile = new ExeConfigurationFileMap();
                    _configFile.ExeConfigFilename = Commun.csCheminFichierAppConfig;
                    System.Configuration.Configuration _config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(_configFile, System.Configuration.ConfigurationUserLevel.None);

                    AppSettingsSection rAppSettingsSection = (AppSettingsSection)_config.GetSection("appSettings");
                    // Une section protégée dans le fichier y est réécrite protégée, par le même fournisseur.
                    ProtectedConfigurationProvider fournisseurProtection = rAppSettingsSection.SectionInformation.ProtectionProvider;
                    // The provider is captured on the line before so that it can be reapplied by
                    // name just before saving.
                    if (rAppSettingsSection.SectionInformation.IsProtected) { rAppSettingsSection.SectionInformation.UnprotectSection(); }

                    // Values assigned straight to the fields are brought to the prefixed encrypted
                    // form here, so these two keys are written encrypted.
                    if (!_motDePasse.StartsWith("#OCT#")) _motDePasse = EncryptChaine(_motDePasse);
                    if (!_multiComptes.StartsWith("#OCT#")) _multiComptes = EncryptChaine(_multiComptes);

                    SetSettingString("LoginSaas", _identifiant, ref rAppSettingsSection);
                    // When the user chose not to keep the password, the key is emptied rather than
                    // removed, while the encrypted value stays in memory for the running session.
                    if (_enregistreMotDePasse) { SetSettingString("PasswordSaas", _motDePasse, ref rAppSettingsSection); }
                    else { SetSettingString("PasswordSaas", string.Empty, ref rAppSettingsSection); }
                    SetSettingBool("SauvPassword", _enregistreMotDePasse, ref rAppSettingsSection);
                    SetSettingString("MultiCompte", _multiComptes, ref rAppSettingsSection);
                    SetSettingString("Imprimantes", _imprimantes, ref rAppSettingsSection);
                    SetSettingString("Telecopieur", _fax, ref rAppSettingsSection);
                    SetSettingBool("Opos", _impressionOPOS, ref rAppSettingsSection);
                    SetSettingBool("OposCheque", _chequeOPOS, ref rAppSettingsSection);
                    SetSettingString("DomaineSaas", _domaine, ref rAppSettingsSection);
                    SetSettingString("ServeurFtp", _ftp, ref rAppSettingsSection);
                    SetSettingString("ServeurSaas", _tse1, ref rAppSettingsSection);
                    SetSettingString("ServeurSecours", _tse2, ref rAppSettingsSection);
                    SetSettingString("SqlPrincipal", _sql, ref rAppSettingsSection);
                    SetSettingBool("ActiveTraceLog", _activeTraceLog, ref rAppSettingsSection);

                    SetSettingBool("PleinEcran", _pleinEcran, ref rAppSettingsSection);
                    SetSettingBool("SmartSizing", _smartSizing, ref rAppSettingsSection);
                    SetSettingBool("PassiveTransfer", _passiveTransfer, ref rAppSettingsSection);
                    SetSettingBool("AlwaysOnTop", _alwaysOnTop, ref rAppSettingsSection);

                    // The telephony keys are written only for logins containing the suffix tested
                    // here; for other logins the file keeps what it already holds and their
                    // in-memory values are not persisted.
                    if (_identifiant.Contains(".octave"))
                    {
                        SetSettingString("Telephonie_Prestataire", _Telephonie_Prestataire, ref rAppSettingsSection);
                        SetSettingString("Click2Dial_NomSociete", _Click2Dial_NomSociete, ref rAppSettingsSection);
                        SetSettingString("Click2Dial_NumeroPoste", _Click2Dial_NumeroPoste, ref rAppSettingsSection);
                        // Encrypted afresh on each write from the clear in-memory value that Load
                        // decrypted.
                        SetSettingString("Click2Dial_MotDePasse", EncryptChaine(_Click2Dial_MotDePasse), ref rAppSettingsSection);
                    }

                    // Protection is reapplied only if the section was protected when it was read;
                    // ForceSave and Full mode make the whole section be written even when the
                    // configuration system sees no change.
                    if (fournisseurProtection != null) { rAppSettingsSection.SectionInformation.ProtectSection(fournisseurProtection.Name); }
                    rAppSettingsSection.SectionInformation.ForceSave = true;
                    _config.Save(ConfigurationSaveMode.Full);
                }
                catch (Exception e)
                {
                    // Failures are swallowed so that a setter does not throw: the new value stays
                    // in memory while the file is unchanged, and the details are shown in a
                    // message box only on the one machine named here.
                    if (Environment.MachineName.ToLower() == "devhost.example".ToLower())
                    {
                        MessageBox.Show(e.ToString());
                    }
                }
            }
        }
        #endregion

        #region Accesseurs
        public string Identifiant
        {
            get { Load(); return _identifiant; }
            // Changing the login clears the cached company name and platform so that both are
            // derived again from the new value.
            set { _identifiant = value; _nomSociete = null; _plateforme = null; Save(); }
        }
        private string _identifiant;
        /// <summary>
        /// Takes the second dot-separated part of the login in upper case, e.g. u.abc.fr gives ABC;
        /// a login without a dot yields an empty string, and because only a non-empty result is
        /// cached, that case is recomputed on every read without calling Load.
        /// </summary>
        public string NomSociete
        {
            get
            {
                if (string.IsNullOrEmpty(_nomSociete))
                {
                    try
                    {
                        if (_identifiant.Split('.').Length > 1) { _nomSociete = _identifiant.Split('.')[1].ToUpper(); }
                    }
                    catch { }
                }
                return _nomSociete ?? string.Empty;
            }
        }
        private string _nomSociete;
        /// <summary>
        /// Returns SAAS04 whenever the cache is empty, and only the Identifiant setter empties it;
        /// no other value is assigned to it in this class.
        /// </summary>
        public Plateforme Plateforme
        {
            get
            {
                if (_plateforme == null)
                {
                    _plateforme = Plateforme.SAAS04;
                }
                return (Plateforme)_plateforme;
            }
        }
        private Plateforme? _plateforme;
        public string MotDePasse
        {
            get
            {
                // The field holds the prefixed encrypted form after Load or the setter, and the
                // prefix alone decides whether the getter decrypts.
                Load();
                if (_motDePasse.StartsWith("#OCT#"))
                {
                    return DecryptChaine(_motDePasse);
                }
                else
                {
                    return _motDePasse;
                }
            }
            set
            {
                // A value that already carries the prefix is stored as given, so an encrypted
                // value copied from the file can be assigned back without being encrypted twice.
                if (value.StartsWith("#OCT#"))
                {
                    _motDePasse = value;
                }
                else
                {
                    _motDePasse = EncryptChaine(value);
                }
                Save();
            }
        }
        private string _motDePasse;
        public bool EnregistreMotDePasse
        {
            get { Load(); return _enregistreMotDePasse; }
            set { _enregistreMotDePasse = value; Save(); }
        }
        private bool _enregistreMotDePasse;
        public string MultiComptes
        {
            get
            {
                Load();
                if (_motDePasse.StartsWith("#OCT#"))
                {
                    return DecryptChaine(_multiComptes);
                }
                else
                {
                    return _multiComptes;
                }
            }
            set
            {
                // Same rule as the MotDePasse setter: prefixed input is kept as it is and anything
                // else is encrypted before Save.
                if (value.StartsWith("#OCT#"))
                {
                    _multiComptes = value;
                }
                else
                {
                    _multiComptes = EncryptChaine(value);
                }
                Save();
            }
        }
        private string _multiComptes;
        public string Imprimantes
        {
            get { Load(); return _imprimantes; }
            set { _imprimantes = value; Save(); }
        }
        private string _imprimantes;
        public string Fax
        {
            get { Load(); return _fax; }
            set { _fax = value; Save(); }
        }
        private string _fax;
        public bool ImpressionOPOS
        {
            get { Load(); return _impressionOPOS; }
            set { _impressionOPOS = value; Save(); }
        }
        private bool _impressionOPOS;
        public bool ChequeOPOS
        {
            get { Load(); return _chequeOPOS; }
            set { _chequeOPOS = value; Save(); }
        }
        private bool _chequeOPOS;
        public string Domaine
        {
            // An empty or missing domain reads as a fixed default name, while the field and the
            // file keep the empty value.
            get { Load(); if (!string.IsNullOrEmpty(_domaine)) { return _domaine; } else { return "OCTAVE"; } }
            set { _domaine = value; Save(); }
        }
        private string _domaine;
        public string Ftp
        {
            get { Load(); return _ftp; }
            set { _ftp = value; Save(); }
        }
        private string _ftp;
        public string Tse1
        {
            get { Load(); return _tse1; }
            set { _tse1 = value; Save(); }
        }
        private string _tse1;
        public string Tse2
        {
            get { Load(); return _tse2; }
            set { _tse2 = value; Save(); }
        }
        private string _tse2;
        public string Sql
        {
            get { Load(); return _sql; }
            set { _sql = value; Save(); }
        }
        private string _sql;
        public bool ActiveTraceLog
        {
            get { Load(); return _activeTraceLog; }
            set { _activeTraceLog = value; Save(); }
        }
        private bool _activeTraceLog;
        public int Resolution
        {
            get { Load(); return _resolution; }
            set { _resolution = value; Save(); }
        }
        private int _resolution;
        public int Couleurs
        {
            get { Load(); return _couleurs; }
            set { _couleurs = value; Save(); }
        }
        private int _couleurs;
        public bool PleinEcran
        {
            get { Load(); return _pleinEcran; }
            set { _pleinEcran = value; Save(); }
        }
        private bool _pleinEcran;
        public bool SmartSizing
        {
            get { Load(); return _smartSizing; }
            set { _smartSizing = value; Save(); }
        }
        private bool _smartSizing;
        public bool PassiveTransfer
        {
            get { Load(); return _passiveTransfer; }
            set { _passiveTransfer = value; Save(); }
        }
        private bool _passiveTransfer;
        public bool AlwaysOnTop
        {
            get { Load(); return _alwaysOnTop; }
            set { _alwaysOnTop = value; Save(); }
        }
        private bool _alwaysOnTop;
        #endregion

        #region Encryptage/Decryptage Chaine
        /// <summary>
        /// Removes every occurrence of the prefix, not just a leading one, before handing the rest
        /// to CryptageChaine.
        /// </summary>
        private string DecryptChaine(string vChaine)
        {
            CryptageChaine cryptageChaine = new CryptageChaine(vChaine.Replace("#OCT#", string.Empty));
            return cryptageChaine.DecryptChaine();
        }
        private string EncryptChaine(string vChaine)
        {
            CryptageChaine cryptageChaine = new CryptageChaine(vChaine);
            // The prefix added to the CryptageChaine output is the marker that the getters, Load
            // and Save test to tell encrypted values from plain ones.
            return "#OCT#" + cryptageChaine.EncryptChaine();
        }
        #endregion

        #region Octave Telephonie
        public string Telephonie_Prestataire
        {
            get { Load(); return _Telephonie_Prestataire; }
            set { _Telephonie_Prestataire = value; Save(); }
        }
        private string _Telephonie_Prestataire;

        public string Click2Dial_NomSociete
        {
            get { Load(); return _Click2Dial_NomSociete; }
            set { _Click2Dial_NomSociete = value; Save(); }
        }
        private string _Click2Dial_NomSociete;

        public string Click2Dial_NumeroPoste
        {
            get { Load(); return _Click2Dial_NumeroPoste; }
            set { _Click2Dial_NumeroPoste = value; Save(); }
        }
        private string _Click2Dial_NumeroPoste;

        public string Click2Dial_MotDePasse
        {
            // Takes and returns the clear password; encryption happens only inside Save.
            get { Load(); return _Click2Dial_MotDePasse; }
            set { _Click2Dial_MotDePasse = value; Save(); }
        }
        private string _Click2Dial_MotDePasse;
        #endregion
    }
}
