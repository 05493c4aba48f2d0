/*
 * Defines the painting skill tree. A root Artist skill is handed to every player at login. A
 * Painting skill is unlocked through a craftable skill book. Three canvas skills are chained
 * behind Painting. A server plugin hooks the login event once at startup. Each skill class works
 * out its point costs from a static SkillPointCost table, indexed by its current Level and capped
 * by MaxLevel. The canvas skills also expose static modification strategies, which the recipes in
 * the other files read to scale ingredient counts and craft times by the crafter's level.
 */
using Eco.Gameplay;
using Eco.Gameplay.Players;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Components;
using Eco.Gameplay.DynamicValues;
using Eco.Core.Plugins.Interfaces;

using Eco.Shared.Serialization;
using Eco.Shared.Math;
using Eco.Shared.Utils;
using Eco.Shared.Localization;
using Eco.Core.Utils;


namespace LANNEVAN.Artisty
{
    /// <summary>
    /// Registered as a server plugin so that Initialize runs at startup. It keeps no state of its
    /// own and only installs the login handler.
    /// </summary>
    public class ApplyNewRootLANNEVANSkills : IModKitPlugin, IServerPlugin, IInitializablePlugin
    {
        public string GetStatus()
        { 
            return string.Empty; 
        }

        /// <summary>
        /// Subscribes once. The handler then runs on every login for the life of the server, so
        /// players who joined before this skill existed also receive it the next time they log in.
        /// </summary>
        public void Initialize(TimedTask timer)
        {
            UserManager.OnUserLoggedIn.Add(u => {
                // The HasSkill check stops repeat logins from learning the skill again. Without
                // this root skill, Painting stays out of reach, because it requires Artist at
                // level 0.
                if (!u.Skillset.HasSkill(typeof(ArtistLANNEVANSkill)))
                {
                    u.Skillset.LearnSkill(typeof(ArtistLANNEVANSkill));
                }
            });


        }
    }

    [Serialized]
    public class ArtistLANNEVANSkill : Skill
    {
        /// <summary>
        /// Indexed by the current Level. With MaxLevel 1, only entry 0 is ever read by the two cost
        /// properties below.
        /// </summary>
        public static int[] SkillPointCost = new int[5] { 1, 1, 1, 1, 1 };
        public override LocString DisplayName { get { return Localizer.DoStr("Artist"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr(""); } }
        /// <summary>
        /// Cost of the next level. At Level 0 this is SkillPointCost[0] = 1. At Level 1, the
        /// maximum, it is 0, so nothing further can be bought.
        /// </summary>
        public override int RequiredPoint { get { return (Level >= MaxLevel ? 0 : SkillPointCost[Level]); } }
        /// <summary>
        /// Cost of the level already held. At Level 0 the index would be -1, so the guard returns
        /// 0. At Level 1 it returns SkillPointCost[0] = 1.
        /// </summary>
        public override int PrevRequiredPoint { get { return ((Level - 1 < 0 || Level - 1 >= MaxLevel) ? 0 : SkillPointCost[Level - 1]); } }
        public override int MaxLevel { get => 1; }
    }

    /// <summary>
    /// Available once the player has Artist at any level, which the login handler provides. Its
    /// book and scroll types are paired below.
    /// </summary>
    [Serialized]
    [RequiresSkill(typeof(ArtistLANNEVANSkill), 0)]
    public class PaintingLANNEVANSkill : Skill
    {
        public static int[] SkillPointCost = new int[5] { 1, 1, 1, 1, 1 };
        public override LocString DisplayName { get { return Localizer.DoStr("Painting"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr(""); } }
        public override int RequiredPoint { get { return (Level >= MaxLevel ? 0 : SkillPointCost[Level]); } }
        public override int PrevRequiredPoint { get { return ((Level - 1 < 0 || Level - 1 >= MaxLevel) ? 0 : SkillPointCost[Level - 1]); } }
        public override int MaxLevel { get => 1; }
    }

    /// <summary>
    /// The book and scroll name each other as generic arguments, which binds both of them to
    /// PaintingLANNEVANSkill.
    /// </summary>
    [Serialized]
    public class PaintingLANNEVANSkillBook : SkillBook<PaintingLANNEVANSkill, PaintingLANNEVANSkillScroll>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Painting Skill Book"); } }
    }

    [Serialized]
    public class PaintingLANNEVANSkillScroll : SkillScroll<PaintingLANNEVANSkill, PaintingLANNEVANSkillBook>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Painting Skill Scroll"); } }
    }
    
    /// <summary>
    /// Only players with Tailoring can craft this, and only at the research table.
    /// </summary>
    [RequiresSkill(typeof(Eco.Mods.TechTree.TailoringSkill), 0)]
    public class PaintingSkillBookLANNEVANRecipe : Recipe
    {
        public PaintingSkillBookLANNEVANRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<PaintingLANNEVANSkillBook>(1) };
            // Each amount is scaled by the crafter's Research Efficiency level through that
            // skill's multiplicative strategy. The 20 boards, 40 paper and 10 cloth are the
            // amounts at level 0.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<Eco.Mods.TechTree.BoardItem>(typeof(Eco.Mods.TechTree.ResearchEfficiencySkill), 20, Eco.Mods.TechTree.ResearchEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<Eco.Mods.TechTree.PaperItem>(typeof(Eco.Mods.TechTree.ResearchEfficiencySkill), 40, Eco.Mods.TechTree.ResearchEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<Eco.Mods.TechTree.ClothItem>(typeof(Eco.Mods.TechTree.ResearchEfficiencySkill), 10, Eco.Mods.TechTree.ResearchEfficiencySkill.MultiplicativeStrategy)
            };
            // A ConstantValue keeps the craft time at 30 minutes whatever the crafter's skills.
            this.CraftMinutes = new Eco.Gameplay.DynamicValues.ConstantValue(30);
            // Registers the recipe under its display name and type after its products, ingredients
            // and time are assigned. AddRecipe then makes it craftable at the research table.
            this.Initialize(Localizer.DoStr("Painting Skill Book"), typeof(PaintingSkillBookLANNEVANRecipe));
            CraftingComponent.AddRecipe(typeof(Eco.Mods.TechTree.ResearchTableObject), this);
        }
    }


    /// <summary>
    /// Needs Painting at level 1, its only level. With MaxLevel 4, the entries charged are
    /// SkillPointCost[0] to [3], that is 1, 2, 2 and 3. For example, going from Level 2 to Level 3
    /// costs SkillPointCost[2] = 2.
    /// </summary>
    [Serialized]
    [RequiresSkill(typeof(PaintingLANNEVANSkill), 1)]
    public class CanvasPaintingLANNEVANSkill : Skill
    {
        /// <summary>
        /// Indexed by skill level. Level 0 leaves amounts unchanged, while level 2 multiplies by
        /// 0.65, so an ingredient of 20 becomes 13.
        /// </summary>
        public static ModificationStrategy MultiplicativeStrategy = new MultiplicativeStrategy(new float[] { 1, 0.8f, 0.65f, 0.5f, 0.35000002f, 0.19999999f });

        /// <summary>
        /// Additive counterpart with the same steps, rising from 0 to 0.8.
        /// </summary>
        public static ModificationStrategy AdditiveStrategy = new AdditiveStrategy(new float[] { 0, 0.2f, 0.35f, 0.5f, 0.65f, 0.8f });

        public static int[] SkillPointCost = new int[5] { 1, 2, 2, 3, 3 };
        public override LocString DisplayName { get { return Localizer.DoStr("Canvas Painting"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr(""); } }
        public override int RequiredPoint { get { return (Level >= MaxLevel ? 0 : SkillPointCost[Level]); } }
        public override int PrevRequiredPoint { get { return ((Level - 1 < 0 || Level - 1 >= MaxLevel) ? 0 : SkillPointCost[Level - 1]); } }
        public override int MaxLevel { get => 4; }
    }

   
    /// <summary>
    /// Requires Canvas Painting at level 1. The art station and canvas recipes read this skill's
    /// multiplicative strategy to scale their ingredient counts.
    /// </summary>
    [Serialized]
    [RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 1)]
    public class CanvasPaintingLANNEVANEfficiencySkill : Skill
    {
        public static ModificationStrategy MultiplicativeStrategy = new MultiplicativeStrategy(new float[] { 1, 0.8f, 0.65f, 0.5f, 0.35000002f, 0.19999999f });

        public static ModificationStrategy AdditiveStrategy = new AdditiveStrategy(new float[] { 0, 0.2f, 0.35f, 0.5f, 0.65f, 0.8f });


        /// <summary>
        /// Costs climb steeply. At Level 2, RequiredPoint is SkillPointCost[2] = 10 and
        /// PrevRequiredPoint is SkillPointCost[1] = 5. At Level 5, RequiredPoint drops to 0 and
        /// PrevRequiredPoint is SkillPointCost[4] = 25.
        /// </summary>
        public static int[] SkillPointCost = new int[5] { 2, 5, 10, 15, 25 };
        public override LocString DisplayName { get { return Localizer.DoStr("Canvas Painting Efficiency"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr(""); } }
        public override int RequiredPoint { get { return (Level >= MaxLevel ? 0 : SkillPointCost[Level]); } }
        public override int PrevRequiredPoint { get { return ((Level - 1 < 0 || Level - 1 >= MaxLevel) ? 0 : SkillPointCost[Level - 1]); } }
        public override int MaxLevel { get => 5; }
    }

    /// <summary>
    /// Last link of the chain, needing Efficiency at level 1. The art station recipe multiplies its
    /// craft time by this skill's strategy, and the canvas recipes pass this type to
    /// CreateCraftTimeValue.
    /// </summary>
    [Serialized]
    [RequiresSkill(typeof(CanvasPaintingLANNEVANEfficiencySkill), 1)]
    public class CanvasPaintingLANNEVANSpeedSkill : Skill
    {
        public static ModificationStrategy MultiplicativeStrategy = new MultiplicativeStrategy(new float[] { 1, 0.8f, 0.65f, 0.5f, 0.35000002f, 0.19999999f });

        public static ModificationStrategy AdditiveStrategy = new AdditiveStrategy(new float[] { 0, 0.2f, 0.35f, 0.5f, 0.65f, 0.8f });

        /// <summary>
        /// A flat cost of 2 points for each of the five levels.
        /// </summary>
        public static int[] SkillPointCost = new int[5] { 2, 2, 2, 2, 2 };
        public override LocString DisplayName { get { return Localizer.DoStr("Canvas Painting Speed"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr(""); } }
        public override int RequiredPoint { get { return (Level >= MaxLevel ? 0 : SkillPointCost[Level]); } }
        public override int PrevRequiredPoint { get { return ((Level - 1 < 0 || Level - 1 >= MaxLevel) ? 0 : SkillPointCost[Level - 1]); } }
        public override int MaxLevel { get => 5; }
    }

}
