// Stand-in for the game server's API (items, recipes, dynamic values): not the server, only what the
// mod calls and what the host needs to read what the mod did.
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Shared.Localization;

namespace Eco.Gameplay.Items
{
    public abstract class Item
    {
        static readonly Dictionary<Type, Item> Shared = new();

        public virtual LocString DisplayName => Localizer.DoStr(GetType().Name);
        public virtual LocString DisplayDescription => Localizer.DoStr("");

        /// <summary>One shared instance per item type.</summary>
        public static T Get<T>() where T : Item, new()
        {
            if (!Shared.TryGetValue(typeof(T), out var item))
                Shared[typeof(T)] = item = new T();
            return (T)item;
        }
    }

    public abstract class WorldObjectItem<TObject> : Item where TObject : WorldObject { }

    [AttributeUsage(AttributeTargets.Class)]
    public class WeightAttribute : Attribute
    {
        /// <summary>
        /// The weight is dropped in this stub, whereas the game's WeightAttribute keeps it as the
        /// item's weight.
        /// </summary>
        public WeightAttribute(int weight) { }
    }

    public class CraftingElement
    {
        public Type Item { get; protected init; }
        public IDynamicValue Quantity { get; protected init; }
    }

    public class CraftingElement<T> : CraftingElement where T : Item
    {
        public CraftingElement(float count)
        {
            Item = typeof(T);
            Quantity = new ConstantValue(count);
        }

        public CraftingElement(Type skillType, float count, ModificationStrategy strategy)
        {
            Item = typeof(T);
            Quantity = new SkillModifiedValue(count, strategy, skillType, Localizer.DoStr("quantity"));
        }
    }

    public abstract class Recipe
    {
        public CraftingElement[] Products { get; set; }
        public CraftingElement[] Ingredients { get; set; }
        public IDynamicValue CraftMinutes { get; set; }
        public LocString DisplayName { get; private set; }

        protected void Initialize(LocString displayName, Type recipeType) => DisplayName = displayName;

        /// <summary>The minutes scaled by the skill's static MultiplicativeStrategy, registered as that
        /// skill's benefit for the recipe and for the link.</summary>
        protected static SkillModifiedValue CreateCraftTimeValue(Type recipeType, LocString link, float minutes, Type skillType)
        {
            var strategy = (ModificationStrategy)skillType.GetField("MultiplicativeStrategy").GetValue(null);
            var value = new SkillModifiedValue(minutes, strategy, skillType, Localizer.DoStr("craft time"));
            SkillModifiedValueManager.AddBenefitForObject(recipeType, link, value);
            SkillModifiedValueManager.AddSkillBenefit(link, value);
            return value;
        }
    }
}

namespace Eco.Gameplay.Systems.TextLinks
{
    using Eco.Gameplay.Items;

    public static class TextLinkExtensions
    {
        /// <summary>The item's link text: here its display name.</summary>
        public static LocString UILink(this Item item) => item.DisplayName;
    }
}

namespace Eco.Gameplay.Systems.Tooltip
{
    [AttributeUsage(AttributeTargets.Property)]
    public class TooltipChildrenAttribute : Attribute { }
}

namespace Eco.Gameplay.DynamicValues
{
    public interface IDynamicValue
    {
        float GetValue(User user);
    }

    public class ConstantValue : IDynamicValue
    {
        readonly float value;
        public ConstantValue(float value) => this.value = value;
        public float GetValue(User user) => value;
    }

    public class SkillModifiedValue : IDynamicValue
    {
        readonly float value;
        readonly ModificationStrategy strategy;

        public SkillModifiedValue(float value, ModificationStrategy strategy, Type skillType, LocString benefitName)
        {
            this.value = value;
            this.strategy = strategy;
            SkillType = skillType;
        }

        public Type SkillType { get; }

        /// <summary>The value at the user's level in the skill, level 0 where the user lacks it.</summary>
        public float GetValue(User user) =>
            strategy.ModifiedValue(value, user.Skillset.Skills.FirstOrDefault(s => s.GetType() == SkillType)?.Level ?? 0);
    }

    public abstract class ModificationStrategy
    {
        public virtual float ModifiedValue(float value, int level) =>
            throw new NotSupportedException(GetType().Name + " is not modelled by this stand-in");
    }

    public class MultiplicativeStrategy : ModificationStrategy
    {
        readonly float[] factors;
        public MultiplicativeStrategy(float[] factors) => this.factors = factors;
        public override float ModifiedValue(float value, int level) => value * factors[level];
    }

    public class AdditiveStrategy : ModificationStrategy
    {
        /// <summary>
        /// The factors are dropped in this stub, so ModifiedValue falls through to the base and
        /// throws NotSupportedException; the game's additive strategy applies its factors to the
        /// value.
        /// </summary>
        public AdditiveStrategy(float[] factors) { }
    }

    public static class SkillModifiedValueManager
    {
        /// <summary>Every benefit registered; ForObject is null for a plain skill benefit.</summary>
        public static readonly List<(Type ForObject, LocString Link, SkillModifiedValue Value)> Benefits = new();

        public static void AddBenefitForObject(Type objectType, LocString link, SkillModifiedValue value) =>
            Benefits.Add((objectType, link, value));

        public static void AddSkillBenefit(LocString link, SkillModifiedValue value) => Benefits.Add((null, link, value));
    }
}
