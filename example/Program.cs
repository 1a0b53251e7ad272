// Example caller: signs in to the LoginManager web service, lists the user's companies and messages, and logs off.
// Usage: dotnet run --project example -- <service URL> <user> <company> <password>
using System;
using System.ServiceModel;
using LoginManager;

if (args.Length != 4)
{
    Console.Error.WriteLine("usage: <service URL> <user> <company> <password>");
    return 2;
}

var factory = new ChannelFactory<AlrorelLoginManagerSoap>(new BasicHttpBinding(), new EndpointAddress(args[0]));
AlrorelLoginManagerSoap service = factory.CreateChannel();
string user = args[1], company = args[2];
int code = service.LoginCompact(ref user, ref company, out string token, args[3], "Example", false);
Console.WriteLine($"LoginCompact: code {code}, token {token}");
if (code != 0)
{
    Console.WriteLine($"Sign-in refused with code {code}.");
    factory.Close();
    return 1;
}

Console.WriteLine($"Companies of {user}: {string.Join(", ", service.EnumCompanies(user))}");
Advertisement[] queue = service.GetMessagesQueue(token);
Console.WriteLine($"Messages: {queue.Length}");
foreach (Advertisement message in queue)
    Console.WriteLine($"  {message.ID} [{message.Type}] {message.Body}");
service.LogOff(token);
factory.Close();
return 0;
