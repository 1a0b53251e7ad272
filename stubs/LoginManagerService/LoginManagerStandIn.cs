// Stand-in for the LoginManager web service, which can't be had here: answers every operation of the
// contract from appsettings.json (StandInSettings) and from what callers send, held in memory.
// The licence server isn't here either: every licence, activation and producer call refuses.
using System.Collections.Concurrent;
using System.Globalization;
using LoginManager;

namespace LoginManagerService;

public class LoginManagerStandIn : AlrorelLoginManagerSoap
{
    // The stand-in's own sign-in refusals.
    public const int UnknownUser = 1, WrongPassword = 2, UnknownCompany = 3;

    const string ProducerRefused = "The producer's server can't be reached: the licence server refuses.";

    class Session
    {
        public UserSettings User;
        public CompanySettings Company;
        public string Process, ProcessType;
    }

    class Balloon
    {
        public long Number;
        public Advertisement Message;
        public string Recipient, Tag;
        public DateTime Expiry;
        public bool Immediate, Historicize, Read;
    }

    readonly IConfiguration configuration;
    StandInSettings data;
    readonly ConcurrentDictionary<string, Session> sessions = new();
    readonly ConcurrentDictionary<string, Balloon> balloons = new();
    readonly ConcurrentDictionary<(int, string), string> companyInfo = new();
    ProxySettings proxy = new();
    long lastMessage;

    public LoginManagerStandIn(IConfiguration configuration)
    {
        this.configuration = configuration;
        Load();
    }

    void Load() => data = configuration.GetSection("LoginManager").Get<StandInSettings>() ?? new StandInSettings();

    static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    UserSettings User(string name) => data.Users.FirstOrDefault(u => Same(u.Name, name));

    UserSettings User(int id) => data.Users.FirstOrDefault(u => u.Id == id);

    CompanySettings Company(string name) => data.Companies.FirstOrDefault(c => Same(c.Name, name));

    CompanySettings Company(int id) => data.Companies.FirstOrDefault(c => c.Id == id);

    static bool Belongs(UserSettings user, CompanySettings company) => user.Companies.Any(c => Same(c, company.Name));

    IEnumerable<UserSettings> UsersOf(CompanySettings company) =>
        company == null ? [] : data.Users.Where(u => Belongs(u, company));

    static string[] Names(IEnumerable<UserSettings> users) => users.Select(u => u.Name).ToArray();

    Session SessionOf(string token) => token != null && sessions.TryGetValue(token, out var session) ? session : null;

    int CheckPassword(string userName, string password, out UserSettings user)
    {
        user = User(userName);
        return user == null ? UnknownUser : user.Password != password ? WrongPassword : 0;
    }

    // Checks the user, password and company; with issue, opens a session under a new token.
    int SignIn(ref string userName, ref string companyName, out string token, string password, string process, bool issue)
    {
        token = "";
        int code = CheckPassword(userName, password, out var user);
        if (code != 0)
            return code;
        var company = Company(companyName);
        if (company == null || !Belongs(user, company))
            return UnknownCompany;
        userName = user.Name;
        companyName = company.Name;
        if (issue)
        {
            token = Guid.NewGuid().ToString("N");
            sessions[token] = new Session { User = user, Company = company, Process = process };
        }
        return 0;
    }

    // The company's values that the sign-in answers carry; empty without a company.
    static void Describe(CompanySettings company, out int companyId, out string dbName, out string dbServer, out string culture, out string providerName, out string connectionString, out string dbOwner)
    {
        companyId = company?.Id ?? 0;
        dbName = company?.DbName ?? "";
        dbServer = company?.DbServer ?? "";
        culture = company?.Culture ?? "";
        providerName = company?.Provider ?? "";
        connectionString = company?.ConnectionString ?? "";
        dbOwner = company?.DbOwner ?? "";
    }

    int Check(string userName, string companyName, string password) =>
        SignIn(ref userName, ref companyName, out _, password, null, false);

    // Service

    public bool IsAlive() => true;

    public string Test(string valore) => valore;

    public void ReloadConfiguration()
    {
        (configuration as IConfigurationRoot)?.Reload();
        Load();
    }

    public void ReloadServerConnection() { }

    public int Init(bool reboot, string authenticationToken) => 0;

    public string GetAspNetUser() => "";

    public string GetServiceJson() => "";

    public void TraceAction(string company, string login, int type, string processName, string winUser, string location) { }

    public bool SendAccessMail() => false;

    // Sign-in and tokens

    public int LoginCompact(ref string userName, ref string companyName, out string authenticationToken, string password, string askingProcess, bool overWriteLogin) =>
        SignIn(ref userName, ref companyName, out authenticationToken, password, askingProcess, true);

    public int LoginCompactOnlyCheck(ref string userName, ref string companyName, out string authenticationToken, string password, string askingProcess, bool overWriteLogin, bool onlycheck) =>
        SignIn(ref userName, ref companyName, out authenticationToken, password, askingProcess, !onlycheck);

    public int LoginRegistration(ref string userName, ref string companyName, out string authenticationToken, string password, string askingProcess) =>
        SignIn(ref userName, ref companyName, out authenticationToken, password, askingProcess, true);

    public int LoginRegistrationTest(string userName, string companyName, string password, string askingProcess) =>
        Check(userName, companyName, password);

    public int LoginFor(out string authenticationToken, string userName, string password, string companyName, string askingProcess, string askingUser, string token) =>
        SignIn(ref userName, ref companyName, out authenticationToken, password, askingProcess, true);

    public int LoginForTest(string userName, string password, string companyName, string askingProcess, string askingUser, string token) =>
        Check(userName, companyName, password);

    public int LoginViaInfinityToken2(out string authenticationToken, string cryptedToken, string username, string password, string company) =>
        SignIn(ref username, ref company, out authenticationToken, password, null, true);

    public int LoginCheck(string userName, string password) => CheckPassword(userName, password, out _);

    public int Login(ref string userName, ref string companyName, out bool admin, out string authenticationToken, out int companyId, out string dbName, out string dbServer, out int providerId, out bool security, out bool auditing, out bool useKeyedUpdate, out bool transactionUse, out string preferredLanguage, out string applicationLanguage, out string providerName, out string providerDescription, out bool useConstParameter, out bool stripTrailingSpaces, out string providerCompanyConnectionString, out string nonProviderCompanyConnectionString, out string dbUser, out string activationDB, string password, string askingProcess, bool overWriteLogin, bool onlycheck)
    {
        int code = SignIn(ref userName, ref companyName, out authenticationToken, password, askingProcess, !onlycheck);
        var company = code == 0 ? Company(companyName) : null;
        admin = security = auditing = useKeyedUpdate = transactionUse = useConstParameter = stripTrailingSpaces = false;
        providerId = 0;
        providerDescription = activationDB = "";
        Describe(company, out companyId, out dbName, out dbServer, out preferredLanguage, out providerName, out providerCompanyConnectionString, out dbUser);
        applicationLanguage = preferredLanguage;
        nonProviderCompanyConnectionString = providerCompanyConnectionString;
        return code;
    }

    public int Login2(ref string userName, ref string companyName, out bool admin, out string authenticationToken, out int companyId, out string dbName, out string dbServer, out int providerId, out bool security, out bool auditing, out bool useKeyedUpdate, out bool transactionUse, out string preferredLanguage, out string applicationLanguage, out string providerName, out string providerDescription, out bool useConstParameter, out bool stripTrailingSpaces, out string providerCompanyConnectionString, out string nonProviderCompanyConnectionString, out string dbUser, out string activationDB, string password, string askingProcess, string macIp, bool overWriteLogin, bool onlycheck) =>
        Login(ref userName, ref companyName, out admin, out authenticationToken, out companyId, out dbName, out dbServer, out providerId, out security, out auditing, out useKeyedUpdate, out transactionUse, out preferredLanguage, out applicationLanguage, out providerName, out providerDescription, out useConstParameter, out stripTrailingSpaces, out providerCompanyConnectionString, out nonProviderCompanyConnectionString, out dbUser, out activationDB, password, askingProcess, overWriteLogin, onlycheck);

    public int ValidateUser(out string[] userCompanies, out int loginId, out bool userCannotChangePassword, out bool userMustChangePassword, out System.DateTime expiredDatePassword, out bool passwordNeverExpired, out bool expiredDateCannotChange, string userName, string password, bool winNtAuthentication)
    {
        int code = CheckPassword(userName, password, out var user);
        userCompanies = code == 0 ? EnumCompanies(user.Name) : [];
        loginId = code == 0 ? user.Id : 0;
        userCannotChangePassword = userMustChangePassword = passwordNeverExpired = expiredDateCannotChange = false;
        expiredDatePassword = DateTime.MinValue;
        return code;
    }

    public int ChangePassword(string userName, string oldPassword, string newPassword)
    {
        int code = CheckPassword(userName, oldPassword, out var user);
        if (code == 0)
        {
            user.Password = newPassword;
            user.PasswordChanged = DateTime.Today;
        }
        return code;
    }

    public bool HasUserAlreadyChangedPasswordToday(string user) => User(user)?.PasswordChanged == DateTime.Today;

    public string GetServiceUserPasswordExpiration() => "";

    public bool IsValidToken(string authenticationToken) => SessionOf(authenticationToken) != null;

    public bool IsValidUpToDateToken(string authenticationToken, string mluexpired) => IsValidToken(authenticationToken);

    public bool ConfirmToken(string authenticationToken, string procType)
    {
        var session = SessionOf(authenticationToken);
        if (session != null)
            session.ProcessType = procType;
        return session != null;
    }

    public int GetTokenProcessType(string token) => int.TryParse(SessionOf(token)?.ProcessType, out int type) ? type : 0;

    public string[] GetTokensByProcessName(string processName) =>
        sessions.Where(s => s.Value.Process != null && s.Value.Process == processName).Select(s => s.Key).ToArray();

    public bool GetLoginInformation(out string userName, out int loginId, out string companyName, out int companyId, out bool admin, out string dbName, out string dbServer, out int providerId, out bool security, out bool auditing, out bool useKeyedUpdate, out bool transactionUse, out bool useUnicode, out string preferredLanguage, out string applicationLanguage, out string providerName, out string providerDescription, out bool useConstParameter, out bool stripTrailingSpaces, out string providerCompanyConnectionString, out string nonProviderCompanyConnectionString, out string dbUser, out string processName, out string userDescription, out string email, out bool easyBuilderDeveloper, out bool rowSecurity, out bool dataSynchro, out bool cgm, string authenticationToken)
    {
        var session = SessionOf(authenticationToken);
        var user = session?.User;
        var company = session?.Company;
        admin = security = auditing = useKeyedUpdate = transactionUse = useUnicode = useConstParameter = stripTrailingSpaces = false;
        easyBuilderDeveloper = rowSecurity = dataSynchro = cgm = false;
        providerId = 0;
        providerDescription = "";
        userName = user?.Name ?? "";
        loginId = user?.Id ?? 0;
        userDescription = user?.Description ?? "";
        email = user?.EMail ?? "";
        companyName = company?.Name ?? "";
        Describe(company, out companyId, out dbName, out dbServer, out preferredLanguage, out providerName, out providerCompanyConnectionString, out dbUser);
        applicationLanguage = preferredLanguage;
        nonProviderCompanyConnectionString = providerCompanyConnectionString;
        processName = session?.Process ?? "";
        return session != null;
    }

    public bool GetAuthenticationInformations(out int loginId, out int companyId, out bool webLogin, string authenticationToken)
    {
        var session = SessionOf(authenticationToken);
        loginId = session?.User.Id ?? 0;
        companyId = session?.Company.Id ?? 0;
        webLogin = false;
        return session != null;
    }

    public bool GetAuthenticationNames(out string userName, out string companyName, string authenticationToken)
    {
        var session = SessionOf(authenticationToken);
        userName = session?.User.Name ?? "";
        companyName = session?.Company.Name ?? "";
        return session != null;
    }

    public string GetUserLanguage(string autenticationToken) => SessionOf(autenticationToken)?.Company.Culture ?? "";

    public bool IsUserLogged(int loginID) => sessions.Values.Any(s => s.User.Id == loginID);

    public bool IsUserLoggedByName(string userName) => sessions.Values.Any(s => Same(s.User.Name, userName));

    public string GetLoggedUsers() => string.Join(";", sessions.Values.Select(s => s.User.Name).Distinct());

    public string GetLoggedUsersAdvanced(string token) => IsValidToken(token) ? GetLoggedUsers() : "";

    public int GetLoggedUsersNumber() => sessions.Values.Select(s => s.User.Id).Distinct().Count();

    public int GetCompanyLoggedUsersNumber(int companyId) =>
        sessions.Values.Where(s => s.Company.Id == companyId).Select(s => s.User.Id).Distinct().Count();

    public void LogOff(string authenticationToken) => sessions.TryRemove(authenticationToken ?? "", out _);

    public void SSOLogOff(string cryptedToken) => LogOff(cryptedToken);

    public bool ExistsSSOIDUser(string cryptedToken) => false;

    public string GetIToken(string authenticationToken) => "";

    public string GetPATToken(string authenticationToken) => "";

    public string ValidateIToken(string itoken, string authenticationToken) => "";

    public string GetMobileToken(string token, int loginType) => "";

    public bool IsESPLogin(string authenticationToken) => false;

    public bool IsServiceAccess(string authenticationToken) => false;

    // Users, companies and roles

    public string[] EnumAllUsers() => Names(data.Users);

    public string[] EnumCompanies(string userName) =>
        User(userName)?.Companies.Where(c => Company(c) != null).ToArray() ?? [];

    public string[] GetCompanyUsers(string companyName) => Names(UsersOf(Company(companyName)));

    public string[] GetNonNTCompanyUsers(string companyName) => GetCompanyUsers(companyName);

    public string[] EnumAllCompanyUsers(int companyId, bool onlyNonNTUsers) => Names(UsersOf(Company(companyId)));

    public string[] GetCompanyRoles(string companyName) =>
        UsersOf(Company(companyName)).SelectMany(u => u.Roles).Distinct().ToArray();

    public string[] GetUserRoles(string companyName, string userName) =>
        UsersOf(Company(companyName)).Where(u => Same(u.Name, userName)).SelectMany(u => u.Roles).ToArray();

    public string[] GetRoleUsers(string companyName, string roleName) =>
        Names(UsersOf(Company(companyName)).Where(u => u.Roles.Contains(roleName)));

    public bool HasUserEBRoles(int companyName, int userName) => false;

    public string GetUserName(int loginId) => User(loginId)?.Name ?? "";

    public string GetUserDescriptionById(int loginId) => User(loginId)?.Description ?? "";

    public string GetUserDescriptionByName(string login) => User(login)?.Description ?? "";

    public string GetUserEMailByName(string login) => User(login)?.EMail ?? "";

    public bool IsIntegratedSecurityUser(string userName) => false;

    public bool IsFloatingUser(out bool floating, string loginName) => floating = false;

    public bool IsWebUser(out bool web, string loginName) => web = false;

    public bool IsWinNT(int loginId) => false;

    public bool IsEasyBuilderDeveloper(string authenticationToken) => false;

    public bool UserCanAccessWebSitePrivateArea(int loginId) => false;

    public bool DeleteUser(int loginId, string authenticationToken)
    {
        if (!IsValidToken(authenticationToken) || User(loginId) == null)
            return false;
        data.Users = data.Users.Where(u => u.Id != loginId).ToArray();
        return true;
    }

    public bool DeleteCompany(int companyId, string authenticationToken)
    {
        if (!IsValidToken(authenticationToken) || Company(companyId) == null)
            return false;
        data.Companies = data.Companies.Where(c => c.Id != companyId).ToArray();
        return true;
    }

    public bool DeleteAssociation(int loginId, int companyId, string authenticationToken)
    {
        var user = User(loginId);
        var company = Company(companyId);
        if (!IsValidToken(authenticationToken) || user == null || company == null || !Belongs(user, company))
            return false;
        user.Companies = user.Companies.Where(c => !Same(c, company.Name)).ToArray();
        return true;
    }

    public string GetUserInfo() => "";

    public string GetUserInfoID() => "";

    public bool SaveUserInfo(string xml) => false;

    public void DeleteUserInfo() { }

    // Company databases

    public TbSenderDatabaseInfo[] GetCompanyDatabasesInfo(string authenticationToken) =>
        IsValidToken(authenticationToken)
            ? data.Companies.Select(c => new TbSenderDatabaseInfo { Company = c.Name, ConnectionString = c.ConnectionString }).ToArray()
            : [];

    public string GetSystemDBConnectionString(string authenticationToken) => SessionOf(authenticationToken)?.Company.ConnectionString ?? "";

    public string GetDbOwner(int companyId) => Company(companyId)?.DbOwner ?? "";

    public string GetProviderNameFromCompanyId(int companyId) => Company(companyId)?.Provider ?? "";

    public bool GetCompanyLanguage(out string cultureUI, out string culture, int companyID)
    {
        var company = Company(companyID);
        cultureUI = culture = company?.Culture ?? "";
        return company != null;
    }

    public int GetDBCultureLCID(int companyID) =>
        Company(companyID) is { } company ? CultureInfo.GetCultureInfo(company.Culture).LCID : 0;

    public bool IsCompanySecured(int companyId) => false;

    public bool SetCompanyInfo(string authToken, string aName, string aValue)
    {
        var session = SessionOf(authToken);
        if (session != null)
            companyInfo[(session.Company.Id, aName)] = aValue;
        return session != null;
    }

    public string GetDatabaseType(string providerName) => "";

    public bool VerifyDBSize() => false;

    public bool Sql2012Allowed(string authToken) => false;

    public bool SetDefaultSchema(out string d, out string c, out int p, string authenticationToken, string company)
    {
        d = c = "";
        p = 0;
        return false;
    }

    public string GetDMSConnectionString(string authenticationToken) => "";

    public DmsDatabaseInfo[] GetDMSDatabasesInfo(string authenticationToken) => [];

    public DataSynchroDatabaseInfo[] GetDataSynchroDatabasesInfo(string authenticationToken) => [];

    // Balloons

    void Send(string token, string body, DateTime expiry, int type, string[] recipients, bool historicize, bool immediate, string tag)
    {
        if (!IsValidToken(token))
            return;
        var messageType = Enum.IsDefined((MessageType)type) ? (MessageType)type : MessageType.Information;
        foreach (var recipient in recipients ?? [])
        {
            long number = Interlocked.Increment(ref lastMessage);
            var message = new Advertisement { ID = number.ToString(CultureInfo.InvariantCulture), Body = body, Type = messageType };
            balloons[message.ID] = new Balloon { Number = number, Message = message, Recipient = recipient, Tag = tag, Expiry = expiry, Historicize = historicize, Immediate = immediate };
        }
    }

    Advertisement[] Queue(string token, Func<Balloon, bool> which)
    {
        var session = SessionOf(token);
        return session == null ? [] : balloons.Values.Where(b => Same(b.Recipient, session.User.Name) && which(b))
            .OrderBy(b => b.Number).Select(b => b.Message).ToArray();
    }

    public void SendBalloon(string authenticationToken, string bodyMessage, MessageType messageType, string[] recipients) =>
        Send(authenticationToken, bodyMessage, DateTime.MaxValue, (int)messageType, recipients, false, false, null);

    public void AdvancedSendBalloon(string authenticationToken, string bodyMessage, System.DateTime expiryDate, int messageType, string[] recipients, int sensation, bool historicize, bool immediate, int timer) =>
        Send(authenticationToken, bodyMessage, expiryDate, messageType, recipients, historicize, immediate, null);

    public void AdvancedSendTaggedBalloon(string authenticationToken, string bodyMessage, System.DateTime expiryDate, int messageType, string[] recipients, int sensation, bool historicize, bool immediate, int timer, string tag) =>
        Send(authenticationToken, bodyMessage, expiryDate, messageType, recipients, historicize, immediate, tag);

    public Advertisement[] GetMessagesQueue(string authenticationToken) =>
        Queue(authenticationToken, b => !b.Read && b.Expiry > DateTime.Now);

    public Advertisement[] GetImmediateMessagesQueue(string authenticationToken) =>
        Queue(authenticationToken, b => !b.Read && b.Expiry > DateTime.Now && b.Immediate);

    public Advertisement[] GetOldMessages(string authenticationToken) => Queue(authenticationToken, b => b.Read && b.Historicize);

    public void SetMessageRead(string userName, string messageID)
    {
        if (messageID != null && balloons.TryGetValue(messageID, out var balloon) && Same(balloon.Recipient, userName))
            balloon.Read = true;
    }

    public void DeleteMessageFromQueue(string messageID) => balloons.TryRemove(messageID ?? "", out _);

    public void PurgeMessageByTag(string tag, string user)
    {
        foreach (var balloon in balloons.Values.Where(b => b.Tag != null && b.Tag == tag && Same(b.Recipient, user)))
            balloons.TryRemove(balloon.Message.ID, out _);
    }

    // Proxy settings

    public ProxySettings GetProxySettings() => proxy;

    public void SetProxySettings(ProxySettings proxySettings) => proxy = proxySettings ?? new ProxySettings();

    public int GetProxySupportVersion() => 0;

    // Installation and branding: no brand is set, so the installation's own names stand.

    public string GetInstallationVersion(out string productName, out System.DateTime buildDate, out System.DateTime instDate, out int build)
    {
        productName = data.Installation.ProductName;
        buildDate = instDate = DateTime.MinValue;
        build = data.Installation.Build;
        return data.Installation.Version;
    }

    public string GetEdition() => data.Installation.Edition;

    public string GetEditionType() => data.Installation.Edition;

    public string GetCountry() => data.Installation.Country;

    public string GetBrandedApplicationTitle(string application) => application;

    public string GetBrandedKey(string source) => source;

    public string GetMasterProductBrandedName() => data.Installation.ProductName;

    public string GetBrandedProductTitle() => data.Installation.ProductName;

    public string GetMasterSolutionBrandedName() => data.Installation.ProductName;

    public string GetMasterSolution() => data.Installation.ProductName;

    public string GetBrandedProducerName() => data.Installation.Producer;

    // Security light: not enabled.

    public bool IsSecurityLightEnabled() => false;

    public bool IsSecurityLightAccessAllowed(string nameSpace, string authenticationToken, bool unattended) => IsValidToken(authenticationToken);

    public bool CanUseNamespace(string nameSpace, string authenticationToken, GrantType grantType) => IsValidToken(authenticationToken);

    public void RefreshSecurityStatus() { }

    // Licence: the licence server always refuses.

    public bool IsActivated(string application, string functionality) => false;

    public bool IsSynchActivation() => false;

    public bool IsVirginActivation() => false;

    public ActivationState SetCurrentComponents(out int dte)
    {
        dte = 0;
        return ActivationState.NotActivated;
    }

    public void SetClientData(ClientData cd) { }

    public string[] GetModules() => [];

    public ModuleNameInfo[] GetArticlesWithNamedCal() => [];

    public ModuleNameInfo[] GetArticlesWithFloatingCal() => [];

    public void ReloadUserArticleBindings(string authenticationToken) { }

    public void RefreshFloatingMark() { }

    public bool IsCalAvailable(string authenticationToken, string application, string functionality) => false;

    public int GetCalNumberByType(string token, string caltypevalue) => 0;

    public int GetCalNumber(out int gdiConcurrent, out int unnamedCal, out int officeCal, out int tpCal) =>
        gdiConcurrent = unnamedCal = officeCal = tpCal = 0;

    public int GetCalNumber2(out int gdiConcurrent, out int unnamedCal, out int officeCal, out int tpCal, out int wmsCal, out int manufacturingCal) =>
        gdiConcurrent = unnamedCal = officeCal = tpCal = wmsCal = manufacturingCal = 0;

    public int GetCalNumber3(out int gdiConcurrent, out int unnamedCal, out int officeCal, out int tpCal, out int wmsCal, out int manufacturingCal, out int instoreCal) =>
        gdiConcurrent = unnamedCal = officeCal = tpCal = wmsCal = manufacturingCal = instoreCal = 0;

    public LoginSlotType GetCalType(string token) => LoginSlotType.None;

    public int ConsumeMobileCal(string authenticationToken) => 0;

    public int ConsumeInStoreCal(string authenticationToken) => 0;

    public bool RefreshWMSSlot(string authenticationToken) => false;

    public bool SetChannelFree(string authenticationToken, string[] channelCode) => false;

    public bool GetChannelFree() => false;

    public bool FEUsed(string authenticationToken, bool val) => false;

    public bool Sbrill(string token) => false;

    public DBNetworkType GetDBNetworkType() => DBNetworkType.Undefined;

    public bool CacheCounter() => false;

    public SerialNumberType CacheCounterGTG() => SerialNumberType.None;

    public string GetMainSerialNumber() => "";

    public int M4PKStatus(string id, string key) => 0;

    public int HD() => 0;

    public bool IsValidDate(out string maxDate, string operationDate)
    {
        maxDate = "";
        return false;
    }

    public bool PingNeeded(bool force) => false;

    public string PrePing() => "";

    public string Ping() => "";

    public string GetMLUExpiryDate() => "";

    public void StoreMLUChoice(bool userChoice) { }

    public bool SaveLicensed(string xml, string name) => false;

    public void DeleteLicensed(string name) { }

    public GetConfigurationStreamResponse GetConfigurationStream(GetConfigurationStreamRequest request) =>
        new GetConfigurationStreamResponse { GetConfigurationStreamResult = [] };

    public string GetConfigurationHash() => "";

    public bool SendErrorFile(out string ErrorMessage, string LogFile)
    {
        ErrorMessage = ProducerRefused;
        return false;
    }

    public bool DownloadPdb(out string ErrorMessage, string PdbFile)
    {
        ErrorMessage = ProducerRefused;
        return false;
    }
}
