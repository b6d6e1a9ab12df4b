// Stand-in for Lazy.SlideCaptcha.Core.
using Microsoft.Extensions.Caching.Memory;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;

namespace Lazy.SlideCaptcha.Core;

public interface ICaptcha { object Generate(string captchaId); }
public record SlideTrack(int X);
public record CaptchaValidateData(int X);

public static class SlideCaptchaExtensions
{
    /// <summary>
    /// The configuration argument is ignored in this stub; only the configure callback sets
    /// options, unlike the library, which reads captcha settings from configuration.
    /// </summary>
    public static void AddSlideCaptcha(this IServiceCollection services, IConfiguration configuration, Action<DefaultCaptcha> configure)
    {
        var captcha = new DefaultCaptcha();
        configure(captcha);
        services.AddSingleton<ICaptcha>(captcha).AddSingleton<Storage.IStorage>(captcha).AddSingleton<Validator.IValidator>(captcha);
    }
}

public class DefaultCaptcha : ICaptcha, Storage.IStorage, Validator.IValidator
{
    private readonly MemoryCache _cache = new(new MemoryCacheOptions());

    public List<Resources.Resource> Backgrounds { get; set; }
    public string StoreageKeyPrefix { get; set; }

    public object Generate(string captchaId)
    {
        using var background = Image.Load(Backgrounds[Random.Shared.Next(Backgrounds.Count)].Data, out var format);
        var band = new Rectangle(Random.Shared.Next(background.Width / 8, background.Width / 2), 0, background.Width / 8, background.Height);
        using var slider = background.Clone(i => i.Crop(band));
        background.Mutate(i => i.Brightness(0.5f, band));
        // The captchaId argument is ignored in this stub, and a new Guid keys the stored answer,
        // unlike the library, which stores it under the given id.
        var id = Guid.NewGuid();
        _cache.Set(StoreageKeyPrefix + id, new CaptchaValidateData(band.X));
        return new { id, background = background.ToBase64String(format), slider = slider.ToBase64String(format) };
    }

    public T Get<T>(string key) => _cache.Get<T>(StoreageKeyPrefix + key);
    public void Remove(string key) => _cache.Remove(StoreageKeyPrefix + key);
    public bool Validate(SlideTrack track, CaptchaValidateData data) => Math.Abs(track.X - data.X) <= 5;
}
