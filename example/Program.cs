// Plays the game server's part for the mod on the stand-in in stubs/: creates its recipes, starts its
// plugins, logs players in and places its objects, printing what the mod's own classes give.
using System.Reflection;
using Eco.Core.Plugins.Interfaces;
using Eco.Core.Utils;
using Eco.Gameplay.Components;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using LANNEVAN.Artisty;

public static class Program
{
    /// <summary>
    /// Every type in the mod's assembly, found through one of its skills. ModTypesOf keeps those
    /// assignable to T that are not abstract, which also drops interfaces and abstract bases that
    /// Activator could not create.
    /// </summary>
    static readonly Type[] ModTypes = typeof(ArtistLANNEVANSkill).Assembly.GetTypes();

    public static IEnumerable<Type> ModTypesOf<T>() => ModTypes.Where(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract);

    /// <summary>The server's start-up: every recipe created once, then every plugin initialized.</summary>
    public static List<IInitializablePlugin> Start()
    {
        // The instances are thrown away, so only what their constructors leave behind lasts, such
        // as the CraftingComponent.Recipes entries that Main reads. Run Start once per process:
        // the registries are static, and a second run would create every recipe and plugin anew.
        foreach (var recipe in ModTypesOf<Recipe>())
            Activator.CreateInstance(recipe);
        var plugins = ModTypesOf<IInitializablePlugin>().Select(t => (IInitializablePlugin)Activator.CreateInstance(t)).ToList();
        plugins.ForEach(p => p.Initialize(new TimedTask()));
        return plugins;
    }

    /// <summary>A crafter holding the skill at the level.</summary>
    public static User UserAt(Type skillType, int level)
    {
        var user = new User("crafter");
        user.Skillset.LearnSkill(skillType);
        // Skills[0] is the skill just learned only because the user is new. This overwrites the 1
        // that LearnSkill sets, so level 0 gives a user holding the skill at 0.
        user.Skillset.Skills[0].Level = level;
        return user;
    }

    /// <summary>
    /// A skill-scaled value is computed for a new crafter at each level from 0 to 5, giving six
    /// numbers; any other value is read with a null user. The format keeps at most two decimals, so
    /// 0.5 prints as 0.5 and 30.0 as 30.
    /// </summary>
    static string AtLevels(IDynamicValue value) => value is SkillModifiedValue skilled
        ? string.Join(" ", Enumerable.Range(0, 6).Select(l => skilled.GetValue(UserAt(skilled.SkillType, l)).ToString("0.##")))
            + " at " + Name(skilled.SkillType) + " 0-5"
        : value.GetValue(null).ToString("0.##");

    /// <summary>
    /// An instance is created only to read its display name. A type that is neither a Skill nor a
    /// WorldObject is cast to Item and throws InvalidCastException if it is not one.
    /// </summary>
    static string Name(Type type) => Activator.CreateInstance(type) switch
    {
        Skill skill => skill.DisplayName.Text,
        WorldObject obj => obj.DisplayName.Text,
        var item => ((Item)item).DisplayName.Text,
    };

    static string Requires(Type type) =>
        type.GetCustomAttribute<RequiresSkillAttribute>() is { } r ? $"{Name(r.SkillType)} {r.Level}" : "nothing";

    public static void Main(string[] args)
    {
        foreach (var plugin in Start())
            Console.WriteLine($"plugin {plugin.GetType().Name}: status '{((IModKitPlugin)plugin).GetStatus()}'");

        // Each argument is a user name, logged in twice so the output shows what a repeated login
        // adds.
        foreach (var name in args)
        {
            var user = new User(name);
            for (var login = 1; login <= 2; login++)
            {
                UserManager.LogIn(user);
                var skills = string.Join(", ", user.Skillset.Skills.Select(s => $"{s.DisplayName} {s.Level}"));
                Console.WriteLine($"{name} login {login}: {skills}");
            }
        }

        Console.WriteLine("\nSkills:");
        foreach (var type in ModTypesOf<Skill>())
        {
            var skill = (Skill)Activator.CreateInstance(type);
            // Level is set on the one instance from 0 to MaxLevel; a MaxLevel of 0 gives a single
            // entry.
            var costs = Enumerable.Range(0, skill.MaxLevel + 1)
                .Select(l => { skill.Level = l; return $"{l}: {skill.RequiredPoint}/{skill.PrevRequiredPoint}"; });
            Console.WriteLine($"  {skill.DisplayName}: requires {Requires(type)}; max level {skill.MaxLevel}; RequiredPoint/PrevRequiredPoint {string.Join(", ", costs)}");
        }

        foreach (var table in new[] { typeof(CarpentryTableObject), typeof(ResearchTableObject), typeof(ArtStationLANNEVANObject) })
        {
            Console.WriteLine($"\nRecipes at the {Name(table)}:");
            // Indexing throws KeyNotFoundException for a table that had no recipe added.
            foreach (var recipe in CraftingComponent.Recipes[table])
            {
                var products = string.Join(", ", recipe.Products.Select(p => $"{AtLevels(p.Quantity)} {Name(p.Item)}"));
                Console.WriteLine($"  {recipe.DisplayName}: requires {Requires(recipe.GetType())}; makes {products}");
                foreach (var ingredient in recipe.Ingredients)
                    Console.WriteLine($"    {Name(ingredient.Item)}: {AtLevels(ingredient.Quantity)}");
                Console.WriteLine($"    minutes: {AtLevels(recipe.CraftMinutes)}");
            }
        }

        Console.WriteLine("\nPlaced objects:");
        foreach (var type in ModTypesOf<WorldObject>())
        {
            var placed = WorldObject.Place(type);
            var housing = placed.GetComponent<HousingComponent>()?.HomeValue;
            // OfType drops the nulls left by absent attributes, and "none" is shown when both are
            // absent.
            var room = string.Join(", ", new[]
            {
                type.IsDefined(typeof(RequireRoomContainmentAttribute)) ? "inside a room" : null,
                type.GetCustomAttribute<RequireRoomVolumeAttribute>() is { } v ? $"volume {v.Volume} or more" : null,
            }.OfType<string>().DefaultIfEmpty("none"));
            // Without a required MinimapComponent, GetComponent returns null and this throws. An
            // object with no registered occupancy counts as one block.
            Console.WriteLine($"  {placed.DisplayName}: minimap {placed.GetComponent<MinimapComponent>().Category}; "
                + (housing == null ? "" : $"housing {housing.Category} {housing.Val} '{housing.TypeForRoomLimit}' {housing.DiminishingReturnPercent}; ")
                + $"blocks {WorldObject.Occupancy.GetValueOrDefault(type)?.Count ?? 1}; room {room}");
        }
    }
}
