/*
 * Checks the mod's skills, plugin, recipes and placed objects against fixed numbers, after the
 * static constructor has run Program.Start once for the whole class. Recipes are looked up in the
 * static CraftingComponent.Recipes registry. Quantities and minutes are read for Novice, a user
 * without skills, so every skill-scaled value is taken at level 0 of its strategy. The registries,
 * benefits and login handlers are static and shared by all tests, so a test must not add to them
 * in a way that another test's Single or count would see.
 */
using System.Reflection;
using Eco.Core.Plugins.Interfaces;
using Eco.Gameplay.Components;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using LANNEVAN.Artisty;
using Xunit;

// One test for each job of ../shared/jobs.md, on the mod as the example starts it: recipes created
// once, as at server start-up, and the plugin initialized.
public class JobTests
{
    /// <summary>
    /// Filled once, by the static constructor, with the plugins that Start initialized.
    /// </summary>
    static readonly List<IInitializablePlugin> Plugins;
    /// <summary>
    /// Novice's Skillset is empty, so SkillModifiedValue.GetValue falls back to level 0 for every
    /// skill.
    /// </summary>
    static readonly User Novice = new("novice");

    static JobTests() => Plugins = Program.Start();

    /// <summary>
    /// Single fails on zero or on two or more recipes of T at the table, so a recipe registered
    /// twice is caught as well.
    /// </summary>
    static T RecipeAt<T>(Type table) => CraftingComponent.Recipes[table].OfType<T>().Single();

    /// <summary>
    /// Throws NullReferenceException for a recipe without RequiresSkill, so it is called only on
    /// recipes expected to carry one.
    /// </summary>
    static (Type, int) Required(object recipe)
    {
        var required = recipe.GetType().GetCustomAttribute<RequiresSkillAttribute>();
        return (required.SkillType, required.Level);
    }

    /// <summary>
    /// Each element becomes its item type and its quantity for Novice, in the order the recipe
    /// lists them.
    /// </summary>
    static (Type, float)[] Counts(CraftingElement[] elements) =>
        elements.Select(e => (e.Item, e.Quantity.GetValue(Novice))).ToArray();

    [Fact]
    public void ArtistRootSkillIsTaughtOnceOnLogin()
    {
        // Exactly one plugin is expected, and its status must be the empty string.
        Assert.Equal("", ((IModKitPlugin)Assert.Single(Plugins)).GetStatus());
        var user = new User("Ann");
        UserManager.LogIn(user);
        // The second login must not teach the skill again: Single fails on a second entry, and the
        // level stays at the 1 that LearnSkill sets.
        UserManager.LogIn(user);
        var skill = Assert.Single(user.Skillset.Skills);
        Assert.IsType<ArtistLANNEVANSkill>(skill);
        Assert.Equal(1, skill.Level);
    }

    [Fact]
    public void SkillTreeChainsAndCosts()
    {
        var tree = new[] { typeof(ArtistLANNEVANSkill), typeof(PaintingLANNEVANSkill), typeof(CanvasPaintingLANNEVANSkill),
            typeof(CanvasPaintingLANNEVANEfficiencySkill), typeof(CanvasPaintingLANNEVANSpeedSkill) };
        Assert.Null(tree[0].GetCustomAttribute<RequiresSkillAttribute>());
        // Each skill after the root requires the one before it, at the level paired with it, for
        // example Painting requires Artist at 0.
        Assert.Equal(new[] { (tree[0], 0), (tree[1], 1), (tree[2], 1), (tree[3], 1) },
            tree.Skip(1).Select(t => t.GetCustomAttribute<RequiresSkillAttribute>()).Select(r => (r.SkillType, r.Level)));
        Assert.Equal(new[] { 1, 1, 4, 5, 5 }, tree.Select(t => ((Skill)Activator.CreateInstance(t)).MaxLevel));

        // Pins the point costs at three levels: level 2 gives 10 and 5, level 5 (the maximum)
        // gives 0 and 25, and level 0 gives 2 and 0.
        var skill = new CanvasPaintingLANNEVANEfficiencySkill { Level = 2 };
        Assert.Equal((10, 5), (skill.RequiredPoint, skill.PrevRequiredPoint));
        skill.Level = 5;
        Assert.Equal((0, 25), (skill.RequiredPoint, skill.PrevRequiredPoint));
        skill.Level = 0;
        Assert.Equal((2, 0), (skill.RequiredPoint, skill.PrevRequiredPoint));
    }

    [Fact]
    public void PaintingSkillBookIsResearchedWithTailoring()
    {
        var recipe = Assert.IsType<PaintingSkillBookLANNEVANRecipe>(Assert.Single(CraftingComponent.Recipes[typeof(ResearchTableObject)]));
        Assert.Equal((typeof(TailoringSkill), 0), Required(recipe));
        Assert.Equal(new[] { (typeof(PaintingLANNEVANSkillBook), 1f) }, Counts(recipe.Products));
        Assert.Equal(new[] { (typeof(BoardItem), 20f), (typeof(PaperItem), 40f), (typeof(ClothItem), 10f) }, Counts(recipe.Ingredients));
        Assert.All(recipe.Ingredients, i => Assert.Equal(typeof(ResearchEfficiencySkill), ((SkillModifiedValue)i.Quantity).SkillType));
        Assert.IsType<ConstantValue>(recipe.CraftMinutes);
        Assert.Equal(30, recipe.CraftMinutes.GetValue(Novice));
        // The first generic argument of each base class ties both the book and the scroll to the
        // Painting skill.
        Assert.Equal(typeof(PaintingLANNEVANSkill), typeof(PaintingLANNEVANSkillBook).BaseType.GetGenericArguments()[0]);
        Assert.Equal(typeof(PaintingLANNEVANSkill), typeof(PaintingLANNEVANSkillScroll).BaseType.GetGenericArguments()[0]);
    }

    [Fact]
    public void ArtStationIsBuiltAtTheCarpentryTableAndPlacedInARoom()
    {
        var recipe = RecipeAt<ArtStationLANNEVANRecipe>(typeof(CarpentryTableObject));
        Assert.Equal((typeof(CanvasPaintingLANNEVANSkill), 1), Required(recipe));
        Assert.Equal(new[] { (typeof(ArtStationLANNEVANItem), 1f) }, Counts(recipe.Products));
        Assert.Equal(new[] { (typeof(LogItem), 20f), (typeof(ClothItem), 20f), (typeof(PaintBrushLANNEVANItem), 20f) }, Counts(recipe.Ingredients));
        var minutes = Assert.IsType<SkillModifiedValue>(recipe.CraftMinutes);
        Assert.Equal(5, minutes.GetValue(Novice));
        var link = Item.Get<ArtStationLANNEVANItem>().UILink();
        // The tuples compare LocString by its Text and SkillModifiedValue by reference, so both
        // benefits must hold this very value instance, once bound to the recipe and once with a
        // null object.
        Assert.Contains((typeof(ArtStationLANNEVANRecipe), link, minutes), SkillModifiedValueManager.Benefits);
        Assert.Contains((null, link, minutes), SkillModifiedValueManager.Benefits);

        var station = WorldObject.Place(typeof(ArtStationLANNEVANObject));
        Assert.Equal("Crafting", station.GetComponent<MinimapComponent>().Category);
        Assert.NotNull(station.GetComponent<CraftingComponent>());
        // Distinct compares the BlockOccupancy records by offset, so four distinct offsets are
        // required and a repeated offset would count once.
        Assert.Equal(4, WorldObject.Occupancy[typeof(ArtStationLANNEVANObject)].Distinct().Count());
        Assert.True(typeof(ArtStationLANNEVANObject).IsDefined(typeof(RequireRoomContainmentAttribute)));
        Assert.Equal(25, typeof(ArtStationLANNEVANObject).GetCustomAttribute<RequireRoomVolumeAttribute>().Volume);
    }

    [Fact]
    public void SuppliesAreMadeAtTheirTables()
    {
        var brush = RecipeAt<PaintBrushLANNEVANRecipe>(typeof(CarpentryTableObject));
        // Same requires one recipe instance to be added at both tables, not two equal copies.
        Assert.Same(brush, RecipeAt<PaintBrushLANNEVANRecipe>(typeof(ArtStationLANNEVANObject)));
        Assert.Equal(new[] { (typeof(PaintBrushLANNEVANItem), 2f) }, Counts(brush.Products));
        Assert.Equal(new[] { (typeof(LogItem), 2f), (typeof(FurPeltItem), 2f) }, Counts(brush.Ingredients));
        Assert.Equal(0.5f, brush.CraftMinutes.GetValue(Novice));

        var canvas = RecipeAt<EmptyCanvasLANNEVANRecipe>(typeof(ArtStationLANNEVANObject));
        Assert.Equal((typeof(CanvasPaintingLANNEVANSkill), 2), Required(canvas));
        Assert.Equal(new[] { (typeof(EmptyCanvasLANNEVANItem), 1f) }, Counts(canvas.Products));
        Assert.Equal(new[] { (typeof(BoardItem), 4f), (typeof(ClothItem), 6f) }, Counts(canvas.Ingredients));
        Assert.Equal(2, canvas.CraftMinutes.GetValue(Novice));

        var paints = RecipeAt<PalettePaintsLANNEVANRecipe>(typeof(ArtStationLANNEVANObject));
        Assert.Equal(new[] { (typeof(PalettePaintsLANNEVANItem), 1f) }, Counts(paints.Products));
        Assert.Equal(new[] { (typeof(OilItem), 2f), (typeof(HuckleberrySeedItem), 20f), (typeof(BeetSeedItem), 20f), (typeof(CornSeedItem), 20f) },
            Counts(paints.Ingredients));
        Assert.Equal(5, paints.CraftMinutes.GetValue(Novice));

        var elsewhere = CraftingComponent.Recipes.Where(t => t.Key != typeof(ArtStationLANNEVANObject)).SelectMany(t => t.Value);
        // Canvas and paints must exist only at the art station, unlike the brush.
        Assert.DoesNotContain(elsewhere, r => r is EmptyCanvasLANNEVANRecipe or PalettePaintsLANNEVANRecipe);
    }

    [Fact]
    public void FivePaintingsAreMadeAtTheArtStation()
    {
        var paintings = new (Type Recipe, int Level, Type Extra, float Count)[]
        {
            (typeof(TinyRockFarmCanvasLANNEVANRecipe), 1, typeof(StoneItem), 20),
            (typeof(TTTCanvasLANNEVANRecipe), 2, typeof(BasicEngineeringSkillScroll), 1),
            (typeof(ExcavatorRaceCanvasLANNEVANRecipe), 3, typeof(MechanicsSkillScroll), 1),
            (typeof(StreetLightsCanvasLANNEVANRecipe), 4, typeof(ElectronicsSkillScroll), 1),
            (typeof(TheEndCanvasLANNEVANRecipe), 4, typeof(IndustrySkillScroll), 1),
        };
        foreach (var (type, level, extra, count) in paintings)
        {
            var recipe = Assert.Single(CraftingComponent.Recipes[typeof(ArtStationLANNEVANObject)], r => r.GetType() == type);
            Assert.Equal((typeof(CanvasPaintingLANNEVANSkill), level), Required(recipe));
            // The product's type name comes from the recipe's name, for example
            // TinyRockFarmCanvasLANNEVANRecipe gives TinyRockFarmCanvasLANNEVANItem; Replace
            // rewrites every occurrence of Recipe.
            Assert.Equal(type.Name.Replace("Recipe", "Item"), recipe.Products.Single().Item.Name);
            // The arrays are compared position by position, so the ingredient order is part of the
            // check.
            Assert.Equal(new[] { (typeof(EmptyCanvasLANNEVANItem), 1f), (typeof(PaintBrushLANNEVANItem), 5f), (typeof(PalettePaintsLANNEVANItem), 5f), (extra, count) },
                Counts(recipe.Ingredients));
            Assert.Equal(30, recipe.CraftMinutes.GetValue(Novice));
        }
    }

    [Fact]
    public void PlacedPaintingsHoldTheirItemsHousingValue()
    {
        var expected = new HousingValue { Category = "General", Val = 2, TypeForRoomLimit = "Wall Painting", DiminishingReturnPercent = 0.6f };
        // Every non-abstract WorldObject in the mod except the art station counts as a painting,
        // and there must be exactly five.
        var paintings = Program.ModTypesOf<WorldObject>().Where(t => t != typeof(ArtStationLANNEVANObject)).ToList();
        Assert.Equal(5, paintings.Count);
        foreach (var painting in paintings)
        {
            var placed = WorldObject.Place(painting);
            // The item is the one class deriving directly from WorldObjectItem of this painting;
            // Single fails when there are none or several.
            var item = Program.ModTypesOf<Item>().Single(t => t.BaseType == typeof(WorldObjectItem<>).MakeGenericType(painting));
            Assert.Equal("Housing", placed.GetComponent<MinimapComponent>().Category);
            // Record equality compares all four properties, including the exact float 0.6f.
            Assert.Equal(expected, placed.GetComponent<HousingComponent>().HomeValue);
            // GetProperty returns null when the item has no HousingTooltip property, and the call
            // then throws.
            Assert.Equal(expected, item.GetProperty("HousingTooltip").GetValue(Activator.CreateInstance(item)));
        }
    }

    [Fact]
    public void EfficiencyAndSpeedScaleOnlySkilledValues()
    {
        var efficient = Program.UserAt(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5);
        var fast = Program.UserAt(typeof(CanvasPaintingLANNEVANSpeedSkill), 5);
        var station = RecipeAt<ArtStationLANNEVANRecipe>(typeof(CarpentryTableObject));
        // The third argument compares to three decimals. The log count of 20 at level 0 becomes 4
        // for an efficient user at level 5.
        Assert.Equal(4, station.Ingredients[0].Quantity.GetValue(efficient), 3);
        Assert.Equal(1, station.CraftMinutes.GetValue(fast), 3);
        // The efficient user lacks the speed skill, so the station's minutes stay at their level-0
        // value of 5, while the fast user takes 1.
        Assert.Equal(5, station.CraftMinutes.GetValue(efficient));

        var rockFarm = RecipeAt<TinyRockFarmCanvasLANNEVANRecipe>(typeof(ArtStationLANNEVANObject));
        // The rock farm's 30 minutes become 6 at speed level 5, but the empty canvas (1) and the
        // stone (20) stay unchanged for the efficient user.
        Assert.Equal(6, rockFarm.CraftMinutes.GetValue(fast), 3);
        Assert.Equal(1, rockFarm.Ingredients[0].Quantity.GetValue(efficient));
        Assert.Equal(20, rockFarm.Ingredients[3].Quantity.GetValue(efficient));
    }
}
