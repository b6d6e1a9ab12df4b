/*
 * Serves the slide-captcha HTTP endpoints: one returns a newly generated captcha, and the other
 * checks a submitted slide track against validation data stored under the captcha key. The two
 * endpoints share state only through the injected storage.
 */
using Sysato.AspNetCore;
using Lazy.SlideCaptcha.Core;
using Lazy.SlideCaptcha.Core.Storage;
using Lazy.SlideCaptcha.Core.Validator;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace Sysato.Module.SlideCaptcha.Api.Controllers;

[ApiController]
[SysatoApi("/slide-captcha")]
[Resource("/slide-captcha")]
public class SlideCaptchaController : ControllerBase
{
    private readonly ICaptcha _captcha;
    private readonly IStorage _storage;
    private readonly IValidator _validator;

    public SlideCaptchaController(ICaptcha captcha, IStorage storage, IValidator validator)
    {
        _captcha = captcha;
        _storage = storage;
        _validator = validator;
    }

    [Route("gen")]
    [HttpPost]
    [HttpGet]
    public async Task<object> GetCaptcha()
        => _captcha.Generate(null);

    [Route("validate")]
    [HttpPost]
    [HttpGet]
    public async Task<bool> ValidateCaptcha(string key, string value, bool deleteIfSuccess)
    {
        // The value parameter carries the user's slide track as JSON.
        var track = JsonConvert.DeserializeObject<SlideTrack>(value);
        var data = _storage.Get<CaptchaValidateData>(key);
        // A key with no stored data yields false without calling the validator.
        var success = data != null && _validator.Validate(track, data);

        if (success)
        {
            if (deleteIfSuccess)
            {
                _storage.Remove(key);
            }

            return success;
        }

        // Any failed attempt discards the stored data, so each key allows only one wrong try; a
        // success keeps it unless deleteIfSuccess is set.
        _storage.Remove(key);
        return success;
    }
}
