// Stand-in for the game server's API (world objects and their components): not the server, only what
// the mod calls and what the host needs to read what the mod did.
using System.Reflection;
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Shared.Localization;
using Eco.Shared.Math;

namespace Eco.Gameplay.Objects
{
    public abstract class WorldObject
    {
        /// <summary>The blocks registered for each object type.</summary>
        public static readonly Dictionary<Type, List<BlockOccupancy>> Occupancy = new();

        readonly Dictionary<Type, WorldObjectComponent> components = new();

        public virtual LocString DisplayName => Localizer.DoStr(GetType().Name);

        public static void AddOccupancy<T>(List<BlockOccupancy> blocks) where T : WorldObject => Occupancy[typeof(T)] = blocks;

        /// <summary>Places an object: creates it with its required components, then runs its Initialize.</summary>
        public static WorldObject Place(Type objectType)
        {
            var obj = (WorldObject)Activator.CreateInstance(objectType);
            foreach (var required in objectType.GetCustomAttributes<RequireComponentAttribute>())
                obj.components[required.ComponentType] = (WorldObjectComponent)Activator.CreateInstance(required.ComponentType);
            obj.Initialize();
            return obj;
        }

        public T GetComponent<T>() where T : WorldObjectComponent =>
            components.TryGetValue(typeof(T), out var component) ? (T)component : null;

        protected virtual void Initialize() { }

        /// <summary>
        /// Does nothing in this stub, while the game's Destroy removes the object from the world.
        /// </summary>
        public virtual void Destroy() { }
    }

    public record BlockOccupancy(Vector3i Offset);

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponentAttribute : Attribute
    {
        public RequireComponentAttribute(Type componentType) => ComponentType = componentType;
        public Type ComponentType { get; }
    }
}

namespace Eco.Gameplay.Components
{
    public abstract class WorldObjectComponent { }

    public class AttachmentComponent : WorldObjectComponent { }
    public class LinkComponent : WorldObjectComponent { }
    public class SolidGroundComponent : WorldObjectComponent { }
    public class RoomRequirementsComponent : WorldObjectComponent { }

    public class CraftingComponent : WorldObjectComponent
    {
        /// <summary>The recipes added at each table type.</summary>
        public static readonly Dictionary<Type, List<Recipe>> Recipes = new();

        public static void AddRecipe(Type tableType, Recipe recipe)
        {
            if (!Recipes.TryGetValue(tableType, out var recipes))
                Recipes[tableType] = recipes = new();
            recipes.Add(recipe);
        }
    }
}

namespace Eco.Gameplay.Components.Auth
{
    public class PropertyAuthComponent : WorldObjectComponent { }
}

namespace Eco.Gameplay.Minimap
{
    public class MinimapComponent : WorldObjectComponent
    {
        public string Category { get; private set; }
        public void Initialize(string category) => Category = category;
    }
}

namespace Eco.Gameplay.Housing
{
    public class HousingComponent : WorldObjectComponent
    {
        public HousingValue HomeValue { get; private set; }
        public void Set(HousingValue value) => HomeValue = value;
    }

    public record HousingValue
    {
        public string Category { get; set; }
        public float Val { get; set; }
        public string TypeForRoomLimit { get; set; }
        public float DiminishingReturnPercent { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireRoomContainmentAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireRoomVolumeAttribute : Attribute
    {
        public RequireRoomVolumeAttribute(int volume) => Volume = volume;
        public int Volume { get; }
    }
}
