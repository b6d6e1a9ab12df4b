// Stand-in for Lazy.SlideCaptcha.Core.
namespace Lazy.SlideCaptcha.Core
{
    namespace Resources { public class Resource { public string Type { get; set; } public string Data { get; set; } } }
    namespace Storage { public interface IStorage { T Get<T>(string key); void Remove(string key); } }
    namespace Validator { public interface IValidator { bool Validate(SlideTrack track, CaptchaValidateData data); } }
}
