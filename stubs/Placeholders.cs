// Stand-in for the game server's API: namespaces that the mod imports and uses nothing from. An empty
// namespace does not reach another assembly, so each holds one internal placeholder type.
namespace Eco.Gameplay.Blocks { internal class Placeholder { } }
namespace Eco.Shared.Utils { internal class Placeholder { } }
namespace Eco.Gameplay.Property { internal class Placeholder { } }
namespace Eco.Gameplay.Interactions { internal class Placeholder { } }
namespace Eco.Shared.Networking { internal class Placeholder { } }
namespace Eco.Shared.Services { internal class Placeholder { } }
namespace Eco.Shared.SharedTypes { internal class Placeholder { } }
namespace Eco.Shared.View { internal class Placeholder { } }
namespace Eco.Core.Items { internal class Placeholder { } }
namespace Eco.Gameplay.Pipes.LiquidComponents { internal class Placeholder { } }
namespace Eco.Gameplay.Pipes.Gases { internal class Placeholder { } }
namespace Eco.Simulation.Types { internal class Placeholder { } }
namespace Eco.Gameplay.Utils { internal class Placeholder { } }
