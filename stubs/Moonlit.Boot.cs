// Stand-in for Moonlit.Boot.
namespace Moonlit.Boot;

public interface IApplicationSetup { void Setup(IBootSetupContext context); }
public interface IBootSetupContext { IServiceCollection Services { get; } IConfiguration Configuration { get; } }
public record BootSetupContext(IServiceCollection Services, IConfiguration Configuration) : IBootSetupContext;
