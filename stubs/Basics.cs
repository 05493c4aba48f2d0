// Stand-in for the game server's API (localization, serialization, math, plugins): not the server,
// only what the mod calls and what the host needs to read what the mod did.
namespace Eco.Shared.Localization
{
    public readonly record struct LocString(string Text)
    {
        public override string ToString() => Text;
    }

    public static class Localizer
    {
        public static LocString DoStr(string text) => new LocString(text);
    }
}

namespace Eco.Shared.Serialization
{
    [AttributeUsage(AttributeTargets.All)]
    public class SerializedAttribute : Attribute { }
}

namespace Eco.Shared.Math
{
    public readonly record struct Vector3i(int X, int Y, int Z);
}

namespace Eco.Core.Utils
{
    public class TimedTask { }
}

namespace Eco.Core.Plugins.Interfaces
{
    using Eco.Core.Utils;

    public interface IModKitPlugin { string GetStatus(); }
    public interface IServerPlugin { }
    public interface IInitializablePlugin { void Initialize(TimedTask timer); }
}
