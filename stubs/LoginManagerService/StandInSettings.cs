// Stand-in for the LoginManager web service: the data it answers from, read from appsettings.json (section LoginManager).
namespace LoginManagerService;

public class StandInSettings
{
    public UserSettings[] Users { get; set; } = [];
    public CompanySettings[] Companies { get; set; } = [];
    public InstallationSettings Installation { get; set; } = new();
}

public class UserSettings
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Password { get; set; }
    public string Description { get; set; }
    public string EMail { get; set; }
    public string[] Companies { get; set; } = [];
    public string[] Roles { get; set; } = [];

    // Held in memory only: the day ChangePassword last changed the password.
    public DateTime PasswordChanged;
}

public class CompanySettings
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string DbServer { get; set; }
    public string DbName { get; set; }
    public string DbOwner { get; set; }
    public string Provider { get; set; }
    public string Culture { get; set; }

    public string ConnectionString => $"Data Source={DbServer};Initial Catalog={DbName}";
}

public class InstallationSettings
{
    public string ProductName { get; set; } = "";
    public string Producer { get; set; } = "";
    public string Version { get; set; } = "";
    public int Build { get; set; }
    public string Edition { get; set; } = "";
    public string Country { get; set; } = "";
}
