/*
 * Registers the slide captcha services at boot, taking background images from configuration.
 */
using Sysato.AspNetCore;
using Lazy.SlideCaptcha.Core;
using Lazy.SlideCaptcha.Core.Resources;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Moonlit.Boot;

namespace Sysato.Module.SlideCaptcha.Api;

public class SlideCaptchaSetup : IApplicationSetup
{
    public void Setup(IBootSetupContext context)
    {
        var services = context.Services;
        var config = context.Configuration;
        services.AddSlideCaptcha(config, b =>
        {
            // Each configured string under slidecaptcha:backgrounds becomes a file-type background
            // resource.
            b.Backgrounds = config.GetSection("slidecaptcha:backgrounds").Get<List<string>>()
                .Select(x => new Resource() { Type = "file", Data = x })
                .ToList();
            // Storage entries for captchas are kept under keys starting with this prefix.
            b.StoreageKeyPrefix = "captcha:";
        });
    }
}
