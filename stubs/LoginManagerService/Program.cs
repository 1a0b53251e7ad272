// Stand-in for the LoginManager web service: serves the project's own contract over SOAP, so that its calls run here.
using LoginManager;
using LoginManagerService;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<AlrorelLoginManagerSoap, LoginManagerStandIn>();

var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<AlrorelLoginManagerSoap>("/LoginManager.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();
