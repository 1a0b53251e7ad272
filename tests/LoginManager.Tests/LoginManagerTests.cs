using LoginManager;
using Xunit;

namespace LoginManager.Tests;

// Every job of the contract, called through WCF's ChannelFactory against the stand-in's appsettings.json:
// users anna (Acme, Borealis) and bruno (Acme).
public class LoginManagerTests : IClassFixture<StandInFixture>
{
    /// <summary>
    /// The fixture's one channel, shared by every test in the class.
    /// </summary>
    readonly AlrorelLoginManagerSoap service;

    public LoginManagerTests(StandInFixture standIn) => service = standIn.Service;

    /// <summary>
    /// Signs in with the convention password (user name plus "-pw") and process name "Tests", and
    /// fails the test unless the code is 0.
    /// </summary>
    string SignIn(string user, string company)
    {
        Assert.Equal(0, service.LoginCompact(ref user, ref company, out string token, user + "-pw", "Tests", false));
        return token;
    }

    [Fact]
    public void ServiceAnswersAndReloadsItsSettings()
    {
        Assert.True(service.IsAlive());
        // Test hands its argument back unchanged.
        Assert.Equal("valore", service.Test("valore"));
        string token = SignIn("anna", "Acme");
        // Id 2 is bruno, as GetUserName(2) shows below; the deletion lasts only until
        // ReloadConfiguration rereads the settings, which the next assertions rely on.
        Assert.True(service.DeleteUser(2, token));
        Assert.Equal(["anna"], service.EnumAllUsers());
        service.ReloadConfiguration();
        Assert.Equal(["anna", "bruno"], service.EnumAllUsers());
        service.LogOff(token);
    }

    [Fact]
    public void SignInIssuesTokensThatIdentifyTheirUser()
    {
        // Names match without regard to case, and the ref arguments come back in the settings'
        // spelling.
        string user = "ANNA", company = "borealis";
        Assert.Equal(0, service.LoginCompact(ref user, ref company, out string anna, "anna-pw", "Tests", false));
        Assert.Equal(("anna", "Borealis"), (user, company));
        user = "bruno";
        company = "Acme";
        // Of the many out values, only company id, database name, language and connection string
        // are checked; "Process2" is the process name looked up later by GetTokensByProcessName.
        Assert.Equal(0, service.Login2(ref user, ref company, out _, out string bruno, out int companyId, out string dbName, out _, out _, out _, out _, out _, out _,
            out string language, out _, out _, out _, out _, out _, out string connection, out _, out _, out _, "bruno-pw", "Process2", "", false, false));
        // The connection string is built from the company's DbServer and DbName, as
        // CompanySettings.ConnectionString does.
        Assert.Equal((1, "AcmeDb", "it-IT", "Data Source=localhost;Initial Catalog=AcmeDb"), (companyId, dbName, language, connection));
        Assert.NotEqual(anna, bruno);

        // Checks the password without issuing a token, so the token comes back empty.
        Assert.Equal(0, service.LoginCompactOnlyCheck(ref user, ref company, out string none, "bruno-pw", "Tests", false, true));
        Assert.Equal("", none);
        Assert.True(service.GetAuthenticationNames(out string name, out string companyName, anna));
        Assert.Equal(("anna", "Borealis"), (name, companyName));
        Assert.Equal("en-US", service.GetUserLanguage(anna));
        Assert.Contains(bruno, service.GetTokensByProcessName("Process2"));
        Assert.DoesNotContain(anna, service.GetTokensByProcessName("Process2"));
        // One user is checked by name and the other by id; id 1 is anna, as ValidateUser reports
        // below.
        Assert.True(service.IsUserLoggedByName("bruno") && service.IsUserLogged(1));
        // ValidateUser takes no company and lists every company the user belongs to.
        Assert.Equal(0, service.ValidateUser(out string[] companies, out int loginId, out _, out _, out _, out _, out _, "anna", "anna-pw", false));
        Assert.Equal(["Acme", "Borealis"], companies);
        Assert.Equal(1, loginId);

        // ChangePassword answers 2 for a wrong old password, as sign-in does, and 0 on success.
        Assert.Equal(2, service.ChangePassword("bruno", "wrong", "new-pw"));
        Assert.Equal(0, service.ChangePassword("bruno", "bruno-pw", "new-pw"));
        Assert.Equal(0, service.LoginCheck("bruno", "new-pw"));
        Assert.True(service.HasUserAlreadyChangedPasswordToday("bruno"));
        // Restores bruno's password so later tests in the shared process can still sign in with
        // "bruno-pw".
        Assert.Equal(0, service.ChangePassword("bruno", "new-pw", "bruno-pw"));
        service.LogOff(anna);
        service.LogOff(bruno);
    }

    [Fact]
    public void SignInRefusesAWrongUserPasswordOrCompany()
    {
        string user = "anna", company = "Acme";
        // Code 2 means a wrong password, and no token is issued.
        Assert.Equal(2, service.LoginCompact(ref user, ref company, out string token, "wrong", "Tests", false));
        Assert.Equal("", token);
        user = "nobody";
        // Code 1 means an unknown user.
        Assert.Equal(1, service.LoginRegistration(ref user, ref company, out _, "anna-pw", "Tests"));
        // Code 3: bruno exists and his password is right, but he belongs only to Acme.
        Assert.Equal(3, service.LoginForTest("bruno", "bruno-pw", "Borealis", "Tests", "", ""));
        // A refused validation yields an empty company list, not null.
        Assert.Equal(2, service.ValidateUser(out string[] companies, out _, out _, out _, out _, out _, out _, "anna", "wrong", false));
        Assert.Empty(companies);
    }

    [Fact]
    public void ATokenIsRefusedAfterLogOff()
    {
        string token = SignIn("bruno", "Acme");
        Assert.True(service.IsValidToken(token));
        service.LogOff(token);
        Assert.False(service.IsValidToken(token));
        // After LogOff the token yields no information, and the out user name is empty rather than
        // null.
        Assert.False(service.GetLoginInformation(out string userName, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _,
            out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, token));
        Assert.Equal("", userName);
        // A dead token cannot delete, so anna stays and no reload is needed.
        Assert.False(service.DeleteUser(1, token));
        Assert.Equal(["anna", "bruno"], service.EnumAllUsers());
    }

    [Fact]
    public void UsersCompaniesAndRolesComeFromTheSettings()
    {
        Assert.Equal(["Acme", "Borealis"], service.EnumCompanies("anna"));
        Assert.Equal(["anna", "bruno"], service.GetCompanyUsers("Acme"));
        // EnumAllCompanyUsers takes a company id; 2 is Borealis, where only anna is a member.
        Assert.Equal(["anna"], service.EnumAllCompanyUsers(2, false));
        Assert.Equal(["Administrators", "Sales"], service.GetCompanyRoles("Acme"));
        Assert.Equal(["Sales"], service.GetUserRoles("Acme", "bruno"));
        Assert.Equal(["anna"], service.GetRoleUsers("Acme", "Administrators"));
        Assert.Equal(("bruno", "Bruno Verdi", "anna@example.com"), (service.GetUserName(2), service.GetUserDescriptionByName("bruno"), service.GetUserEMailByName("anna")));

        string token = SignIn("bruno", "Acme");
        // The first argument is the user id and the second the company id: removing user 1 (anna)
        // from company 2 (Borealis) leaves her only Acme. Any valid token works, here bruno's, and
        // a second removal finds nothing and answers false.
        Assert.True(service.DeleteAssociation(1, 2, token));
        Assert.False(service.DeleteAssociation(1, 2, token));
        Assert.Equal(["Acme"], service.EnumCompanies("anna"));
        // Puts the association back for later tests.
        service.ReloadConfiguration();
        service.LogOff(token);
    }

    [Fact]
    public void CompanyDatabasesComeFromTheSettings()
    {
        string token = SignIn("anna", "Borealis");
        // Every company is listed in settings order, whichever company the token belongs to.
        var databases = service.GetCompanyDatabasesInfo(token);
        Assert.Equal(["Acme", "Borealis"], databases.Select(d => d.Company));
        Assert.Equal("Data Source=localhost;Initial Catalog=BorealisDb", databases[1].ConnectionString);
        // The system connection string is that of the token's company, Borealis.
        Assert.Equal(databases[1].ConnectionString, service.GetSystemDBConnectionString(token));
        Assert.Equal(("borealis_owner", "SqlServer"), (service.GetDbOwner(2), service.GetProviderNameFromCompanyId(2)));
        Assert.True(service.GetCompanyLanguage(out string cultureUI, out string culture, 1));
        Assert.Equal(("it-IT", "it-IT"), (cultureUI, culture));
        // 1040 is the LCID of it-IT and 1033 that of en-US; the unknown company id 9 gives 0.
        Assert.Equal((1040, 1033, 0), (service.GetDBCultureLCID(1), service.GetDBCultureLCID(2), service.GetDBCultureLCID(9)));
        service.LogOff(token);
        // A dead token gets an empty list.
        Assert.Empty(service.GetCompanyDatabasesInfo(token));
    }

    [Fact]
    public void BalloonsReachEachRecipientAndNoOneElse()
    {
        string anna = SignIn("anna", "Acme"), bruno = SignIn("bruno", "Acme");
        // Fresh GUIDs keep this test's messages and tag apart from any left in the shared process;
        // Mine keeps only messages whose body starts with this body.
        string body = Guid.NewGuid().ToString(), tag = Guid.NewGuid().ToString();
        Advertisement[] Mine(Advertisement[] queue) => queue.Where(a => a.Body.StartsWith(body)).ToArray();

        service.SendBalloon(anna, body, MessageType.Warning, ["anna", "bruno"]);
        // The date acts as an expiry: a message dated an hour ahead is delivered, while the one
        // dated an hour back, sent next, never reaches a queue.
        service.AdvancedSendBalloon(anna, body + " immediate", DateTime.Now.AddHours(1), (int)MessageType.Error, ["bruno"], 0, true, true, 0);
        service.AdvancedSendTaggedBalloon(anna, body + " expired", DateTime.Now.AddHours(-1), 0, ["bruno"], 0, false, false, 0, tag);
        // Sent by bruno to himself with the tag that PurgeMessageByTag uses later.
        service.AdvancedSendTaggedBalloon(bruno, body + " tagged", DateTime.Now.AddHours(1), 0, ["bruno"], 0, false, false, 0, tag);

        var queue = Mine(service.GetMessagesQueue(bruno));
        // Bruno's queue holds the three live messages in sending order, without the expired one.
        Assert.Equal([body, body + " immediate", body + " tagged"], queue.Select(a => a.Body));
        Assert.Equal(MessageType.Warning, queue[0].Type);
        Assert.Single(Mine(service.GetMessagesQueue(anna)));
        // Each recipient gets its own copy with its own ID.
        Assert.NotEqual(Mine(service.GetMessagesQueue(anna))[0].ID, queue[0].ID);
        // Only the message sent with both flags true shows in the immediate queue, with its ID and
        // Error type kept.
        var immediate = Assert.Single(Mine(service.GetImmediateMessagesQueue(bruno)));
        Assert.Equal((queue[1].ID, MessageType.Error), (immediate.ID, immediate.Type));

        // anna does not hold this ID, so the call leaves bruno's copy unread and his old messages
        // stay empty.
        service.SetMessageRead("anna", queue[1].ID);
        Assert.Empty(Mine(service.GetOldMessages(bruno)));
        service.SetMessageRead("bruno", queue[1].ID);
        service.SetMessageRead("bruno", queue[0].ID);
        // Both read messages leave the queue, but only the immediate one appears among the old
        // messages.
        Assert.Equal([queue[1].ID], Mine(service.GetOldMessages(bruno)).Select(a => a.ID));
        Assert.Equal([queue[2].ID], Mine(service.GetMessagesQueue(bruno)).Select(a => a.ID));
        // Purging the tag for bruno removes his tagged message, the last one left.
        service.PurgeMessageByTag(tag, "bruno");
        Assert.Empty(Mine(service.GetMessagesQueue(bruno)));
        // Deleting by ID takes no user or token.
        service.DeleteMessageFromQueue(Mine(service.GetMessagesQueue(anna))[0].ID);
        Assert.Empty(Mine(service.GetMessagesQueue(anna)));

        service.LogOff(anna);
        // A balloon sent with a logged-off token is dropped, so bruno receives nothing.
        service.SendBalloon(anna, body, MessageType.Information, ["bruno"]);
        Assert.Empty(Mine(service.GetMessagesQueue(bruno)));
        service.LogOff(bruno);
    }

    [Fact]
    public void ProxySettingsAreKept()
    {
        service.SetProxySettings(new ProxySettings { Server = "proxy.example.com", Port = 3128 });
        var proxy = service.GetProxySettings();
        // The values set are returned as given.
        Assert.Equal(("proxy.example.com", 3128), (proxy.Server, proxy.Port));
    }

    [Fact]
    public void InstallationAndBrandingComeFromTheSettings()
    {
        // Version, product name and build come from the Installation section.
        Assert.Equal("1.0.0", service.GetInstallationVersion(out string productName, out _, out _, out int build));
        Assert.Equal(("LoginManager stand-in", 100), (productName, build));
        Assert.Equal(("Professional", "IT"), (service.GetEdition(), service.GetCountry()));
        // The branded product name and the master solution both give the product name.
        Assert.Equal((productName, productName, "Example Producer"), (service.GetMasterProductBrandedName(), service.GetMasterSolution(), service.GetBrandedProducerName()));
        // Branded keys and titles come back unchanged.
        Assert.Equal(("Key", "Title"), (service.GetBrandedKey("Key"), service.GetBrandedApplicationTitle("Title")));
    }

    [Fact]
    public void SecurityLightAllowsAValidTokenOnly()
    {
        string token = SignIn("anna", "Acme");
        // Security light is off, yet a valid token is allowed access; once the token is logged
        // off, CanUseNamespace refuses.
        Assert.False(service.IsSecurityLightEnabled());
        Assert.True(service.IsSecurityLightAccessAllowed("Document.Orders", token, false));
        Assert.True(service.CanUseNamespace("Document.Orders", token, GrantType.Execute));
        service.LogOff(token);
        Assert.False(service.CanUseNamespace("Document.Orders", token, GrantType.Execute));
    }

    [Fact]
    public void TheLicenceServerRefuses()
    {
        string token = SignIn("anna", "Acme");
        // No licence is active: each licence query answers false, None, Undefined, zero or empty.
        Assert.False(service.IsActivated("ERP", "Core"));
        Assert.False(service.IsCalAvailable(token, "ERP", "Core"));
        Assert.Equal(ActivationState.NotActivated, service.SetCurrentComponents(out _));
        Assert.Equal(LoginSlotType.None, service.GetCalType(token));
        Assert.Equal(DBNetworkType.Undefined, service.GetDBNetworkType());
        Assert.Equal(SerialNumberType.None, service.CacheCounterGTG());
        Assert.Equal(0, service.GetCalNumber3(out _, out _, out _, out _, out _, out _, out _));
        Assert.Empty(service.GetModules());
        Assert.Empty(service.GetConfigurationStream(new GetConfigurationStreamRequest()).GetConfigurationStreamResult);
        // SendErrorFile fails but puts a reason in its message.
        Assert.False(service.SendErrorFile(out string message, "error.log"));
        Assert.NotEmpty(message);
        service.LogOff(token);
    }
}
