/*
 * Passes the services and configuration to the slide captcha module's setup before building the
 * app, then serves the mapped controllers.
 */
using Moonlit.Boot;
using Sysato.Module.SlideCaptcha.Api;

var builder = WebApplication.CreateBuilder(args);
new SlideCaptchaSetup().Setup(new BootSetupContext(builder.Services, builder.Configuration));
builder.Services.AddControllers();
var app = builder.Build();
app.MapControllers();
app.Run();
