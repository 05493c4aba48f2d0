/*
 * Defines the canvas displayed as Sugar Corner: a housing world object, its placing item, and an
 * Art Station recipe. When the object initializes, it reads the item's static HousingVal so that
 * both report one set of values. This is the entry-level painting among the canvases, needing
 * Canvas Painting at level 2 and a Basic Engineering skill scroll besides the canvas, brushes and
 * paints.
 */
using Eco.Gameplay;
using Eco.Gameplay.Components;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Objects;

using Eco.Shared.Networking;
using Eco.Shared.Services;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.Shared.SharedTypes;
using Eco.Shared.Localization;
using Eco.Shared.Utils;
using Eco.Shared.View;
using Eco.Core.Utils;

using Eco.Core.Items;

using Eco.Mods.TechTree;

namespace LANNEVAN.Artisty
{
    /// <summary>
    /// These attributes ensure that the minimap and housing components fetched in Initialize are
    /// present.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(HousingComponent))]
    public class TTTCanvasLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Sugar Corner Canvas"); } }
      

        protected override void Initialize()
        {
            // Shown under Housing on the minimap.
            this.GetComponent<MinimapComponent>().Initialize("Housing");
            this.GetComponent<HousingComponent>().Set(TTTCanvasLANNEVANItem.HousingVal);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Level 2 of Canvas Painting is enough, lower than the other two canvases.
    /// </summary>
    [RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 2)]
    public class TTTCanvasLANNEVANRecipe : Recipe
    {
        public TTTCanvasLANNEVANRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<TTTCanvasLANNEVANItem>(1) };
            // One canvas and one scroll are always used, while brushes and paints scale down from
            // 5. At Efficiency level 2, 5 × 0.65 gives about 3.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<EmptyCanvasLANNEVANItem>(1),
                new CraftingElement<PaintBrushLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<PalettePaintsLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<BasicEngineeringSkillScroll>(1)
        };
            // The 30-minute base is tied to the Speed skill and shown against this item's link.
            this.CraftMinutes = CreateCraftTimeValue(typeof(TTTCanvasLANNEVANRecipe), Item.Get<TTTCanvasLANNEVANItem>().UILink(), 30, typeof(CanvasPaintingLANNEVANSpeedSkill));
            this.Initialize(Localizer.DoStr("Sugar Corner Canvas"), typeof(TTTCanvasLANNEVANRecipe));
            // Craftable only at the Art Station.
            CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
        }
    }
    
    [Serialized]
    [Weight(500)]
    public class TTTCanvasLANNEVANItem : WorldObjectItem<TTTCanvasLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Sugar Corner Canvas"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("By some unknown artist."); } }

        static TTTCanvasLANNEVANItem()
        {
        }
        /// <summary>
        /// Gives item instances the static housing value for their tooltip.
        /// </summary>
        [TooltipChildren] public HousingValue HousingTooltip { get { return HousingVal; } }
        /// <summary>
        /// Creates a new value on each read. Val 2 sits in the General category, and the shared
        /// Wall Painting limit type means extra paintings of any of the three kinds in one room
        /// count for less, according to 0.6.
        /// </summary>
        [TooltipChildren] public static HousingValue HousingVal
        {
            get
            {
                return new HousingValue()
                {
                    Category = "General",
                    Val = 2,
                    TypeForRoomLimit = "Wall Painting",
                    DiminishingReturnPercent = 0.6f
                };
            }
        }
    }
}
