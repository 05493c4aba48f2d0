using Eco.Gameplay;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using Eco.Gameplay.Objects;
using Eco.Shared.Serialization;
using Eco.Shared.Localization;
using Eco.Shared.Math;
using Eco.Gameplay.DynamicValues;
using Eco.Shared.Utils;
using Eco.Gameplay.Players;
using Eco.Core.Items;
using Eco.Gameplay.Components;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Property;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Shared.Networking;
using Eco.Shared.Services;
using Eco.Shared.View;

namespace LANNEVAN.Artisty
{
    /// <summary>
    /// Consumed one at a time by every canvas recipe.
    /// </summary>
    [Serialized]
    [Weight(10)]
    public class EmptyCanvasLANNEVANItem : Item
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Empty Canvas"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("For Painting together with Acrylic Paints. Note that the size of the canvas has to be bigger than the image that is to be painted."); } }
    }

    /// <summary>
    /// An ingredient of the art station (20) and of each canvas (5).
    /// </summary>
    [Serialized]
    [Weight(10)]
    public class PaintBrushLANNEVANItem : Item
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Paint Brush"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("To add color and artistic value to your Canvas. Works well with Acrylic Paints."); } }
    }

    [Serialized]
    [Weight(10)]
    public class PalettePaintsLANNEVANItem : Item
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Palette Paints"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("To add color and artistic value to your Canvas. Works well with Acrylic Paints."); } }
    }

    /// <summary>
    /// Needs Canvas Painting Efficiency level 1; the efficiency skill in turn needs Canvas Painting
    /// level 1.
    /// </summary>
    [RequiresSkill(typeof(CanvasPaintingLANNEVANEfficiencySkill), 1)]
    public class EmptyCanvasLANNEVANRecipe : Recipe
    {
        public EmptyCanvasLANNEVANRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<EmptyCanvasLANNEVANItem>(1) };
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<LogItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 3, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<ClothItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 3, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy)
            };
            // Three base minutes, scaled by Canvas Painting Speed.
            this.CraftMinutes = CreateCraftTimeValue(typeof(EmptyCanvasLANNEVANRecipe), Item.Get<EmptyCanvasLANNEVANItem>().UILink(), 3, typeof(CanvasPaintingLANNEVANSpeedSkill));
            this.Initialize(Localizer.DoStr("Empty Canvas"), typeof(EmptyCanvasLANNEVANRecipe));
            CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
        }
    }

    /// <summary>
    /// Needs Efficiency level 1, like the other supply recipes.
    /// </summary>
    [RequiresSkill(typeof(CanvasPaintingLANNEVANEfficiencySkill), 1)]
    public class PaintBrushLANNEVANRecipe : Recipe
    {
        public PaintBrushLANNEVANRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<PaintBrushLANNEVANItem>(1) };
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<LogItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 1, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<ClothItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 2, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy)
            };
            // One base minute, the shortest of the art recipes.
            this.CraftMinutes = CreateCraftTimeValue(typeof(PaintBrushLANNEVANRecipe), Item.Get<PaintBrushLANNEVANItem>().UILink(), 1, typeof(CanvasPaintingLANNEVANSpeedSkill));
            this.Initialize(Localizer.DoStr("Paint Brush"), typeof(PaintBrushLANNEVANRecipe));
            CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
        }
    }

    [RequiresSkill(typeof(CanvasPaintingLANNEVANEfficiencySkill), 1)]
    public class PalettePaintsLANNEVANRecipe : Recipe
    {
        /// <summary>
        /// Twenty plant fibers per palette; at Efficiency level 5 that drops to 4.
        /// </summary>
        public PalettePaintsLANNEVANRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<PalettePaintsLANNEVANItem>(1) };
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<PlantFibersItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 20, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
            };
            // Sixty base minutes, the longest of the supplies; at Speed level 3 it becomes 30.
            this.CraftMinutes = CreateCraftTimeValue(typeof(PalettePaintsLANNEVANRecipe), Item.Get<PalettePaintsLANNEVANItem>().UILink(), 60, typeof(CanvasPaintingLANNEVANSpeedSkill));
            this.Initialize(Localizer.DoStr("Palette Paints"), typeof(PalettePaintsLANNEVANRecipe));
            CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
        }
    }

}
