/*
 * Holds the filter's global settings and its list of per-application overrides in memory,
 * mirroring one key under HKLM. The constructor calls LoadSettings, which reads every value with a
 * fallback default and rebuilds the application list from subkeys whose names start with
 * Application_. Property setters change fields and raise IsDirty, and SaveSettings writes
 * everything back and clears the flag. Booleans are stored as DWORD 1 or 0 and read back through
 * GetRegistryBool. When the key does not exist, SetDefaults creates it with default values, which
 * are then read.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace TMGConfiguration
{
    /// <summary>
    /// TMG plugin settings
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Registry hive in HKLM to save plugin settings to
        /// </summary>
        private const string REGISTRY_KEY = "Software\\Swivel Secure\\PINsafeTMGFilter";
        /// <summary>
        /// Registry key for AgentXLM hostname
        /// </summary>
        private const string SERVER_KEY = "Server";
        /// <summary>
        /// Default hostname = localhost
        /// </summary>
        private const string SERVER_DEFAULT = "localhost";
        /// <summary>
        /// Registry key for HTTP(S) AgentXLM port
        /// </summary>
        private const string PORT_KEY = "Port";
        /// <summary>
        /// Default HTTP AgentXLM port
        /// </summary>
        private const int PORT_DEFAULT = 8080;
        /// <summary>
        /// Registry key for HTTP(S) port to the TMG proxy
        /// </summary>
        private const string PROXY_PORT_KEY = "ProxyPort";
        /// <summary>
        /// Default port for the TMG proxy
        /// </summary>
        private const int PROXY_PORT_DEFAULT = 8443;
        /// <summary>
        /// Registry key indicating if HTTPS should be used
        /// </summary>
        private const string SSL_KEY = "SSL";
        /// <summary>
        /// Use SSL by default
        /// </summary>
        private const bool SSL_DEFAULT = true;
        /// <summary>
        /// Registry key indicating if the AgentXML requests are presumed to be to a self-signed web server
        /// </summary>
        private const string SELF_SIGNED_KEY = "SelfSigned";
        /// <summary>
        /// Self-signed is assumed by default
        /// </summary>
        private const bool SELF_SIGNED_DEFAULT = true;
        /// <summary>
        /// Registry key of the context path for AgentXML requests
        /// </summary>
        private const string CONTEXT_KEY = "Context";
        /// <summary>
        /// Default context path for AgentXML requests
        /// </summary>
        private const string CONTEXT_DEFAULT = "pinsafe";
        /// <summary>
        /// Registry key of the context path to the TMG proxy
        /// </summary>
        private const string PROXY_CONTEXT_KEY = "ProxyContext";
        /// <summary>
        /// Default context path to the TMG proxy
        /// </summary>
        private const string PROXY_CONTEXT_DEFAULT = "proxy";
        /// <summary>
        /// Registry key for default secret
        /// </summary>
        private const string SECRET_KEY = "Secret";
        /// <summary>
        /// Default secret is 'secret'
        /// </summary>
        public const string SECRET_DEFAULT = "secret";
        /// <summary>
        /// Registry key indicating if AgentXML should be used for authentication
        /// </summary>
        private const string AUTHENTICATE_KEY = "Authenticate";
        /// <summary>
        /// Authenticate by default
        /// </summary>
        public const bool AUTHENTICATE_DEFAULT = true;
        /// <summary>
        /// Registry key indicating if the username should be stripped of the domain
        /// </summary>
        private const string IGNORE_DOMAIN_KEY = "IgnoreDomain";
        /// <summary>
        /// Ignore the domain by default
        /// </summary>
        private const bool IGNORE_DOMAIN_DEFAULT = true;
        /// <summary>
        /// Registry key indicating if the username should be stripped of the domain suffix
        /// </summary>
        private const string IGNORE_DOMAIN_SUFFIX_KEY = "IgnoreDomainSuffix";
        /// <summary>
        /// Keep the domain suffix by default
        /// </summary>
        private const bool IGNORE_DOMAIN_SUFFIX_DEFAULT = false;
        /// <summary>
        /// Registry key indicating if unknown users can be authenticated
        /// </summary>
        private const string ALLOW_NON_PINSAFE_KEY = "AllowNonPINsafeUsers";
        /// <summary>
        /// Don't allow unknown users by default
        /// </summary>
        public const bool ALLOW_NON_PINSAFE_DEFAULT = false;
        /// <summary>
        /// Registry key indicating if Dual Channel is shown by default
        /// </summary>
        private const string SHOW_DUAL_CHANNEL_KEY = "ShowDualChannel";
        /// <summary>
        /// Hide Dual Channel by default
        /// </summary>
        private const bool SHOW_DUAL_CHANNEL_DEFAULT = false;
        /// <summary>
        /// Registry key indicating if TURing is shown by default
        /// </summary>
        private const string SHOW_TURING_KEY = "ShowTURing";
        /// <summary>
        /// Show TURing by default
        /// </summary>
        private const bool SHOW_TURING_DEFAULT = true;

        /// <summary>
        /// Registry value name for the Pinpad flag, stored and read as a DWORD like the other
        /// login-screen flags.
        /// </summary>
        private const string SHOW_PINPAD_KEY = "ShowPinpad";

        private const bool SHOW_PINPAD_DEFAULT = false;

        /// <summary>
        /// Prefix for AgentXML server settings
        /// </summary>
        private const string APPLICATIONS_KEY = "Application_";
        /// <summary>
        /// Registry key for the TMG filter registration type
        /// </summary>
        private const string FILTER_REG_TYPE_KEY = "RegistrationType";
        /// <summary>
        /// Default registration type
        /// </summary>
        private const int FILTER_REG_TYPE_DEFAULT = 0;
        /// <summary>
        /// Value names for the TMG folder, the packed log options DWORD and the log file path;
        /// LogLevel and LogDebug both live inside the LogOptions value.
        /// </summary>
        private const string TMG_SERVER_FOLDER_KEY = "TMGFolder";
        private const string LOG_OPTIONS_KEY = "LogOptions";
        private const string LOG_FILE_KEY = "LogFile";
        private const string LOG_FILE_DEFAULT = "C:\\Users\\Public\\Documents\\PINsafeTMGFilter.log";
        /// <summary>
        /// Default TMG Server installation folder
        /// </summary>
        private const string TMG_SERVER_FOLDER_DEFAULT = "C:\\Program Files\\Microsoft Forefront Threat Management Gateway";

        /// <summary>
        /// AgentXML hostname
        /// </summary>
        private string server;
        /// <summary>
        /// HTTP(S) port of AgentXML server
        /// </summary>
        private int port;
        /// <summary>
        /// Context path for AgentXML requests
        /// </summary>
        private string context;
        /// <summary>
        /// HTTP(S) port of the TMG server
        /// </summary>
        private int proxyPort;
        /// <summary>
        /// Context path for the TMG proxy
        /// </summary>
        private string proxyContext;
        /// <summary>
        /// Use SSL
        /// </summary>
        private bool ssl;
        /// <summary>
        /// Use selfSigned certificates
        /// </summary>
        private bool selfSigned;
        /// <summary>
        /// Secret for PIN appending
        /// </summary>
        private string secret;
        /// <summary>
        /// Use AgentXML authentication
        /// </summary>
        private bool authenticate;
        /// <summary>
        /// Ignore the domain part of the UPN
        /// </summary>
        private bool ignoreDomain;
        /// <summary>
        /// Ignore the domain suffix part of the UPN
        /// </summary>
        private bool ignoreDomainSuffix;
        /// <summary>
        /// Allow users without server accounts to log in
        /// </summary>
        private bool allowNonPINsafeUsers;
        /// <summary>
        /// Dual channel shows
        /// </summary>
        private bool showDualChannel;
        /// <summary>
        /// TUring image shows
        /// </summary>
        private bool showTURing;

        /// <summary>
        /// Pinpad flag; unlike Secret, Authenticate and AllowNonPINsafeUsers, its setter does not
        /// copy the value into the default application.
        /// </summary>
        private bool showPinpad;
        /// <summary>
        /// List of AgentXML apps
        /// </summary>
        private TMGApplicationList applications;
        /// <summary>
        /// Registration type for the TMG plugin
        /// </summary>
        private FilterRegistrationType regType;

        /// <summary>
        /// Assigned only in LoadSettings and exposed through a read-only property; SaveSettings
        /// does not write it.
        /// </summary>
        private string tmgServerLocation;

        /// <summary>
        /// Packed log settings: bits 0 to 2 hold the level and bit 3 (0x08) holds the debug flag,
        /// see LogLevel and LogDebug.
        /// </summary>
        private int logOptions;
        private string logFile;

        /// <summary>
        /// Create a settings object, reading in the current registry values or the defaults if there are none
        /// </summary>
        public Settings()
        {
            // Loading here means a new instance reflects the registry as it is at creation time,
            // with IsDirty false.
            this.LoadSettings();
        }
        /// <summary>
        /// Load settings from the registry
        /// </summary>
        public void LoadSettings()
        {
            // The key is opened writable; a null result means the key is absent, which is handled
            // as a first run.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY, true))
            {
                if (key == null)
                {
                    // This path writes the default values into a newly created key and then reads
                    // them back into this object's fields.
                    Settings.SetDefaults();
                    this.LoadSettings();
                    return;
                }

                // Every read supplies a default so a missing value falls back to its constant; the
                // string reads use as, so a value of another kind yields null instead of throwing.
                this.server = key.GetValue(SERVER_KEY, SERVER_DEFAULT) as string;
                // The int casts expect DWORD values, which is the kind SaveSettings and
                // SetDefaults use for these names.
                this.port = (int)key.GetValue(PORT_KEY, PORT_DEFAULT);
                this.proxyPort = (int)key.GetValue(PROXY_PORT_KEY, PROXY_PORT_DEFAULT);
                this.context = key.GetValue(CONTEXT_KEY, CONTEXT_DEFAULT) as string;
                this.proxyContext = key.GetValue(PROXY_CONTEXT_KEY, PROXY_CONTEXT_DEFAULT) as string;
                this.ssl = Settings.GetRegistryBool(key, SSL_KEY, SSL_DEFAULT);
                this.selfSigned = Settings.GetRegistryBool(key, SELF_SIGNED_KEY, SELF_SIGNED_DEFAULT);
                this.secret = key.GetValue(SECRET_KEY, SECRET_DEFAULT) as string;
                this.authenticate = Settings.GetRegistryBool(key, AUTHENTICATE_KEY, AUTHENTICATE_DEFAULT);
                this.ignoreDomain = Settings.GetRegistryBool(key, IGNORE_DOMAIN_KEY, IGNORE_DOMAIN_DEFAULT);
                this.ignoreDomainSuffix = Settings.GetRegistryBool(key, IGNORE_DOMAIN_SUFFIX_KEY, IGNORE_DOMAIN_SUFFIX_DEFAULT);
                this.allowNonPINsafeUsers = Settings.GetRegistryBool(key, ALLOW_NON_PINSAFE_KEY, ALLOW_NON_PINSAFE_DEFAULT);
                this.showDualChannel = Settings.GetRegistryBool(key, SHOW_DUAL_CHANNEL_KEY, SHOW_DUAL_CHANNEL_DEFAULT);
                this.showPinpad = Settings.GetRegistryBool(key, SHOW_PINPAD_KEY, SHOW_PINPAD_DEFAULT);
                this.showTURing = Settings.GetRegistryBool(key, SHOW_TURING_KEY, SHOW_TURING_DEFAULT);
                // A stored number with no matching FilterRegistrationType member falls back to
                // FILTER_REG_TYPE_DEFAULT, which is 0.
                int regTypeInt = (int)key.GetValue(FILTER_REG_TYPE_KEY, FILTER_REG_TYPE_DEFAULT);
                this.regType = (FilterRegistrationType)(
                    Enum.IsDefined(typeof(FilterRegistrationType), regTypeInt)
                        ? regTypeInt : FILTER_REG_TYPE_DEFAULT);
                // The folder and log file fall back to the fixed paths in the constants when their
                // values are absent.
                this.tmgServerLocation = key.GetValue(TMG_SERVER_FOLDER_KEY, TMG_SERVER_FOLDER_DEFAULT) as string;
                // A missing LogOptions reads as 0, which means level 0 with debug off.
                this.logOptions = (int)key.GetValue(LOG_OPTIONS_KEY, 0);
                this.logFile = key.GetValue(LOG_FILE_KEY, LOG_FILE_DEFAULT) as string;

                // The nested initializer sets properties on the list's existing DefaultApplication
                // instead of creating a new one, seeding it from the global secret and flags read
                // just above.
                this.applications = new TMGApplicationList { DefaultApplication = { Secret = this.secret, UsePINsafe = this.authenticate, IgnoreDomain = this.ignoreDomain, IgnoreDomainSuffix = this.ignoreDomainSuffix, AllowUnknownUsers = this.allowNonPINsafeUsers, ShowTURing = this.showTURing, ShowDC = this.showDualChannel } };
                string[] subKeys = key.GetSubKeyNames();
                foreach (string subKey in subKeys)
                {
                    // Only subkeys named with the Application_ prefix become application entries;
                    // other subkeys are ignored while loading. Key names ignore case, as the
                    // registry does.
                    if (subKey.StartsWith(APPLICATIONS_KEY, StringComparison.OrdinalIgnoreCase))
                    {
                        using (RegistryKey appKey = key.OpenSubKey(subKey))
                        {
                            // A subkey that cannot be opened yields null and is skipped, so one
                            // bad entry does not stop the rest from loading.
                            if (appKey == null)
                            {
                                continue;
                            }
                            // Hostname and port are stored as strings; a missing or non-string
                            // value becomes an empty string, never null.
                            string appServer = appKey.GetValue(SERVER_KEY, "") as string ?? "";
                            string appPort = appKey.GetValue(PORT_KEY, "") as string ?? "";
                            // Entries are appended in the order GetSubKeyNames returns them, so
                            // list indices follow that order and not the number in the subkey
                            // name.
                            TMGApplication app = this.applications.AddApplication(appServer, appPort);
                            // A per-application secret falls back to the global secret, but the
                            // flags below fall back to the constant defaults, not to the global
                            // values loaded above.
                            app.Secret = appKey.GetValue(SECRET_KEY, this.secret) as string;
                            app.UsePINsafe = Settings.GetRegistryBool(appKey, AUTHENTICATE_KEY, AUTHENTICATE_DEFAULT);
                            app.IgnoreDomain = Settings.GetRegistryBool(appKey, IGNORE_DOMAIN_KEY, IGNORE_DOMAIN_DEFAULT);
                            app.IgnoreDomainSuffix = Settings.GetRegistryBool(appKey, IGNORE_DOMAIN_SUFFIX_KEY, IGNORE_DOMAIN_SUFFIX_DEFAULT);
                            app.AllowUnknownUsers = Settings.GetRegistryBool(appKey, ALLOW_NON_PINSAFE_KEY, ALLOW_NON_PINSAFE_DEFAULT);
                            app.ShowTURing = Settings.GetRegistryBool(appKey, SHOW_TURING_KEY, SHOW_TURING_DEFAULT);
                            app.ShowDC = Settings.GetRegistryBool(appKey, SHOW_DUAL_CHANNEL_KEY, SHOW_DUAL_CHANNEL_DEFAULT);
                            app.ShowPinpad = Settings.GetRegistryBool(appKey, SHOW_PINPAD_KEY, SHOW_PINPAD_DEFAULT);
                        }
                    }
                }
                // The object now matches the registry, so a following SaveSettings() without force
                // writes nothing.
                this.IsDirty = false;
            }
        }

        /// <summary>
        /// Returns defaultValue when the value is missing or is not a DWORD; otherwise any nonzero
        /// number is true. Example: DWORD 2 gives true, DWORD 0 gives false, and a string "1" gives
        /// defaultValue.
        /// </summary>
        private static bool GetRegistryBool(RegistryKey key, string keyName, bool defaultValue)
        {
            object value = key.GetValue(keyName);
            return value == null || key.GetValueKind(keyName) != RegistryValueKind.DWord ? defaultValue : ((int)value != 0);
        }

        /// <summary>
        /// Converts to the DWORD form used for every boolean in the key, true to 1 and false to 0,
        /// which GetRegistryBool reads back.
        /// </summary>
        private static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        private static void SetDefaults()
        {
            // CreateSubKey opens the key writable if it exists or creates it otherwise.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REGISTRY_KEY))
            {
                if (key == null)
                {
                    return;
                }
                // Writes a fresh set of defaults; booleans go through BoolToInt so they are stored
                // as DWORDs that GetRegistryBool accepts.
                key.SetValue(SERVER_KEY, SERVER_DEFAULT, RegistryValueKind.String);
                key.SetValue(PORT_KEY, PORT_DEFAULT, RegistryValueKind.DWord);
                key.SetValue(CONTEXT_KEY, CONTEXT_DEFAULT, RegistryValueKind.String);
                key.SetValue(SSL_KEY, Settings.BoolToInt(SSL_DEFAULT), RegistryValueKind.DWord);
                key.SetValue(SELF_SIGNED_KEY, Settings.BoolToInt(SELF_SIGNED_DEFAULT), RegistryValueKind.DWord);
                key.SetValue(SECRET_KEY, SECRET_DEFAULT, RegistryValueKind.String);
                key.SetValue(AUTHENTICATE_KEY, Settings.BoolToInt(AUTHENTICATE_DEFAULT), RegistryValueKind.DWord);
                key.SetValue(IGNORE_DOMAIN_KEY, Settings.BoolToInt(IGNORE_DOMAIN_DEFAULT), RegistryValueKind.DWord);
                key.SetValue(IGNORE_DOMAIN_SUFFIX_KEY, Settings.BoolToInt(IGNORE_DOMAIN_SUFFIX_DEFAULT), RegistryValueKind.DWord);
                key.SetValue(ALLOW_NON_PINSAFE_KEY, Settings.BoolToInt(ALLOW_NON_PINSAFE_DEFAULT), RegistryValueKind.DWord);
                key.SetValue(SHOW_TURING_KEY, Settings.BoolToInt(SHOW_TURING_DEFAULT), RegistryValueKind.DWord);
                key.SetValue(SHOW_DUAL_CHANNEL_KEY, Settings.BoolToInt(SHOW_DUAL_CHANNEL_DEFAULT), RegistryValueKind.DWord);
                key.SetValue(SHOW_PINPAD_KEY, Settings.BoolToInt(SHOW_PINPAD_DEFAULT), RegistryValueKind.DWord);
                // Every subkey, including each Application_ entry, is removed, so a reset starts
                // with no per-application overrides.
                string[] subKeys = key.GetSubKeyNames();
                foreach (string subKey in subKeys)
                {
                    key.DeleteSubKey(subKey);
                }

                key.SetValue(FILTER_REG_TYPE_KEY, FILTER_REG_TYPE_DEFAULT, RegistryValueKind.DWord);
            }
        }
        /// <summary>
        /// Saves only when something changed since the last load or save; use SaveSettings(true) to
        /// write regardless.
        /// </summary>
        public void SaveSettings()
        {
            SaveSettings(false);
        }
        /// <summary>
        /// Writes one application under keyName, creating the subkey if needed. Null strings are
        /// skipped, so an earlier value of that name stays in place; the flags are always written
        /// as DWORD 1 or 0, the form GetRegistryBool reads.
        /// </summary>
        private static void SaveApplication(RegistryKey key, string keyName, TMGApplication app)
        {
            using (RegistryKey appKey = key.CreateSubKey(keyName))
            {
                if (appKey == null)
                {
                    return;
                }
                if (app.Hostname != null)
                {
                    appKey.SetValue(SERVER_KEY, app.Hostname, RegistryValueKind.String);
                }
                if (app.Port != null)
                {
                    appKey.SetValue(PORT_KEY, app.Port, RegistryValueKind.String);
                }
                if (app.Secret != null)
                {
                    appKey.SetValue(SECRET_KEY, app.Secret, RegistryValueKind.String);
                }
                appKey.SetValue(AUTHENTICATE_KEY, app.UsePINsafe ? 1 : 0, RegistryValueKind.DWord);
                appKey.SetValue(IGNORE_DOMAIN_KEY, app.IgnoreDomain ? 1 : 0, RegistryValueKind.DWord);
                appKey.SetValue(IGNORE_DOMAIN_SUFFIX_KEY, app.IgnoreDomainSuffix ? 1 : 0, RegistryValueKind.DWord);
                appKey.SetValue(ALLOW_NON_PINSAFE_KEY, app.AllowUnknownUsers ? 1 : 0, RegistryValueKind.DWord);
                appKey.SetValue(SHOW_TURING_KEY, app.ShowTURing ? 1 : 0, RegistryValueKind.DWord);
                appKey.SetValue(SHOW_DUAL_CHANNEL_KEY, app.ShowDC ? 1 : 0, RegistryValueKind.DWord);
                appKey.SetValue(SHOW_PINPAD_KEY, app.ShowPinpad ? 1 : 0, RegistryValueKind.DWord);
            }
        }
        /// <summary>
        /// Save all the settings to the registry
        /// </summary>
        public void SaveSettings(bool force)
        {
            // Don't save to the registry if the object is the same as the registry
            if (!this.IsDirty && !force)
            {
                return;
            }
            // Global values are written first, then the application subkeys are brought in line
            // with the in-memory list.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REGISTRY_KEY))
            {
                if (key == null)
                {
                    return;
                }
                key.SetValue(SERVER_KEY, this.server, RegistryValueKind.String);
                key.SetValue(PORT_KEY, this.port, RegistryValueKind.DWord);
                key.SetValue(CONTEXT_KEY, this.context, RegistryValueKind.String);
                key.SetValue(PROXY_PORT_KEY, this.proxyPort, RegistryValueKind.DWord);
                key.SetValue(PROXY_CONTEXT_KEY, this.proxyContext, RegistryValueKind.String);
                key.SetValue(SSL_KEY, this.ssl ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue(SELF_SIGNED_KEY, this.selfSigned ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue(SECRET_KEY, this.secret, RegistryValueKind.String);
                key.SetValue(AUTHENTICATE_KEY, this.authenticate ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue(IGNORE_DOMAIN_KEY, this.ignoreDomain ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue(IGNORE_DOMAIN_SUFFIX_KEY, this.ignoreDomainSuffix ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue(ALLOW_NON_PINSAFE_KEY, this.allowNonPINsafeUsers ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue(SHOW_TURING_KEY, this.showTURing ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue(SHOW_DUAL_CHANNEL_KEY, this.showDualChannel ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue(SHOW_PINPAD_KEY, this.showPinpad ? 1 : 0, RegistryValueKind.DWord);
                // The registration type is written as a DWORD so LoadSettings can cast it back to
                // int and check it with Enum.IsDefined.
                key.SetValue(FILTER_REG_TYPE_KEY, this.regType, RegistryValueKind.DWord);
                key.SetValue(LOG_OPTIONS_KEY, this.logOptions, RegistryValueKind.DWord);
                key.SetValue(LOG_FILE_KEY, this.logFile, RegistryValueKind.String);

                // found[i] records whether application i was already written in the subkey loop
                // below, so the final loop creates subkeys only for indices still missing.
                int appCount = this.applications.ApplicationCount;
                bool[] found = new bool[appCount];
                for (int i = 0; i < appCount; i++)
                {
                    found[i] = false;
                }
                // An existing subkey is overwritten in place only when it starts with the prefix,
                // parses as an index and that index is below appCount; every other subkey is
                // deleted.
                string[] subKeys = key.GetSubKeyNames();
                foreach (string subKey in subKeys)
                {
                    int idx;
                    if (subKey.StartsWith(APPLICATIONS_KEY)
                        && int.TryParse(subKey, out idx) && idx < appCount)
                    {
                        SaveApplication(key, subKey, this.applications.GetApplication(idx));
                        found[idx] = true;
                    }
                    else
                    {
                        // Delete anything that is not required from the registry
                        key.DeleteSubKey(subKey);
                    }
                }
                // Each index still unwritten gets a subkey named prefix plus the index in
                // invariant culture, for example index 3 gives Application_3, so the digits never
                // depend on the machine's locale.
                for (int i = 0; i < appCount; i++)
                {
                    if (!found[i])
                    {
                        SaveApplication(key, APPLICATIONS_KEY + i.ToString(System.Globalization.CultureInfo.InvariantCulture), this.applications.GetApplication(i));
                    }
                }
                // The registry now matches the object, so a further unforced save does nothing
                // until another change.
                this.IsDirty = false;
            }
        }
        /// <summary>
        /// AgentXML server hostname
        /// </summary>
        public string Server
        {
            get
            {
                return this.server;
            }
            set
            {
                this.server = value;
                // Every setter marks the object dirty so the next SaveSettings() writes the
                // change.
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// AgentXML port
        /// </summary>
        public int Port
        {
            get
            {
                return this.port;
            }
            set
            {
                this.port = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// AgentXML context path
        /// </summary>
        public string Context
        {
            get
            {
                return this.context;
            }
            set
            {
                this.context = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// TMG proxy port
        /// </summary>
        public int ProxyPort
        {
            get
            {
                return this.proxyPort;
            }
            set
            {
                this.proxyPort = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// TMG proxy context path
        /// </summary>
        public string ProxyContext
        {
            get
            {
                return this.proxyContext;
            }
            set
            {
                this.proxyContext = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// Use SSL
        /// </summary>
        public bool SSL
        {
            get
            {
                return this.ssl;
            }
            set
            {
                this.ssl = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// Assume self-signed AgentXML server
        /// </summary>
        public bool SelfSigned
        {
            get
            {
                return this.selfSigned;
            }
            set
            {
                this.selfSigned = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// AgentXML/PINsafe Shared Secret
        /// </summary>
        public string Secret
        {
            get
            {
                return this.secret;
            }
            set
            {
                this.secret = value;
                // The secret is mirrored into the default application so both stay equal;
                // Authenticate and AllowNonPINsafeUsers mirror their flags the same way.
                this.applications.DefaultApplication.Secret = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// AgentXML Authentication
        /// </summary>
        public bool Authenticate
        {
            get
            {
                return this.authenticate;
            }
            set
            {
                this.authenticate = value;
                this.applications.DefaultApplication.UsePINsafe = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// Ignore the Domain part of the username (eg \\domain\username)
        /// </summary>
        public bool IgnoreDomain
        {
            get
            {
                return this.ignoreDomain;
            }
            set
            {
                // Only the global field changes here; the default application's IgnoreDomain keeps
                // the value it got during LoadSettings.
                this.ignoreDomain = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// Ignore the Domain part of the username (username@upnsuffix)
        /// </summary>
        public bool IgnoreDomainSuffix
        {
            get
            {
                return this.ignoreDomainSuffix;
            }
            set
            {
                this.ignoreDomainSuffix = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// Allow client login using users with no server account
        /// </summary>
        public bool AllowNonPINsafeUsers
        {
            get
            {
                return this.allowNonPINsafeUsers;
            }
            set
            {
                this.allowNonPINsafeUsers = value;
                this.applications.DefaultApplication.AllowUnknownUsers = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// Show Dual Channel option on login box
        /// </summary>
        public bool ShowDualChannel
        {
            get
            {
                return this.showDualChannel;
            }
            set
            {
                this.showDualChannel = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// Show the TURing image on the login box
        /// </summary>
        public bool ShowTURing
        {
            get
            {
                return this.showTURing;
            }
            set
            {
                this.showTURing = value;
                this.IsDirty = true;
            }
        }

        public bool ShowPinpad
        {
            get { return this.showPinpad; }
            set { this.showPinpad = value; this.IsDirty = true; }
        }

        public string LogFile
        {
            get { return this.logFile; }
            set
            {
                this.logFile = value;
                this.IsDirty = true;
            }
        }

        public int LogLevel
        {
            // The low three bits hold the level, so it ranges 0 to 7; for example options 0x0B
            // give level 3.
            get { return (this.logOptions & 0x07); }
            // The debug bit is kept and the new level added to it: options 0x0B set to level 5
            // give 0x08 + 5 = 0x0D.
            set { this.logOptions = (this.logOptions & 0x08) + value; this.IsDirty = true; }
        }

        public bool LogDebug
        {
            // Debug is bit 0x08; for example options 0x0D read true and 0x05 read false.
            get { return ((this.logOptions & 0x08) > 0); }
            set
            {
                if (value)
                {
                    // Setting ORs the bit in, so the level bits are left as they were.
                    this.logOptions |= 0x08;
                }
                else
                {
                    // Clearing keeps only the low three bits, so 0x0D becomes 0x05.
                    this.logOptions &= 0x07;
                }
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// The type of application filter
        /// </summary>
        public FilterRegistrationType RegType
        {
            get
            {
                return this.regType;
            }
            set
            {
                this.regType = value;
                this.IsDirty = true;
            }
        }
        /// <summary>
        /// The location of the TMG Server folder
        /// </summary>
        public string TMGServerLocation
        {
            get
            {
                // Read-only: only LoadSettings assigns this value.
                return this.tmgServerLocation;
            }
        }
        public List<string> ApplicationDescriptions
        {
            get
            {
                // Builds a new list of each application's ToString text in the list's enumeration
                // order; changing the returned list does not affect the settings.
                List<string> ret = new List<string>();
                foreach (TMGApplication app in this.applications)
                {
                    ret.Add(app.ToString());
                }
                return ret;
            }
        }
        /// <summary>
        /// The setter is private: only property setters, the application list methods, LoadSettings
        /// and SaveSettings change it.
        /// </summary>
        public bool IsDirty
        {
            get;
            private set;
        }
        public bool RemoveApplicationAt(int appIdx)
        {
            // IsDirty is raised only when the list reports that the index was actually removed.
            bool ret = this.applications.RemoveApplicationAt(appIdx);
            if (ret)
            {
                this.IsDirty = true;
            }
            return ret;
        }
        public TMGApplication AddApplication(TMGApplication app)
        {
            // Always marks dirty; the returned object is whatever the list's AddApplication
            // returns for the given entry.
            TMGApplication ret = this.applications.AddApplication(app);
            this.IsDirty = true;
            return ret;
        }
        public TMGApplication GetApplication(int appIdx)
        {
            // Read access only; it does not change IsDirty.
            return this.applications.GetApplication(appIdx);
        }
        public bool ReplaceApplication(int appIdx, TMGApplication app)
        {
            // Marks dirty only on success, as RemoveApplicationAt does, so a failed replace leaves
            // the flag unchanged.
            bool ret = this.applications.ReplaceApplication(appIdx, app);
            if (ret)
            {
                this.IsDirty = true;
            }
            return ret;
        }
    }
}
