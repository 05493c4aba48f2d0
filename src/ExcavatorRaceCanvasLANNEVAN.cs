/*
 * Defines a placeable painting: a world object that adds housing value, the item that places it,
 * and the recipe that paints it at the Art Station. When the object initializes, it copies the
 * item's static HousingVal into its housing component. As a result, the item's tooltip and the
 * room score both read from the same getter. Crafting needs Canvas Painting at level 3 and
 * consumes a blank canvas, brushes, paints and a Mechanics skill scroll.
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
    /// The housing and minimap components are required so that Initialize can fetch them with
    /// GetComponent.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(HousingComponent))]
    public class ExcavatorRaceCanvasLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Excavator Race Canvas"); } }
        

        protected override void Initialize()
        {
            // Lists the painting under Housing on the minimap, unlike the station's Crafting
            // entry.
            this.GetComponent<MinimapComponent>().Initialize("Housing");
            this.GetComponent<HousingComponent>().Set(ExcavatorRaceCanvasLANNEVANItem.HousingVal);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Needs Canvas Painting at level 3 of its 4 levels.
    /// </summary>
    [RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 3)]
    public class ExcavatorRaceCanvasLANNEVANRecipe : Recipe
    {
        public ExcavatorRaceCanvasLANNEVANRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<ExcavatorRaceCanvasLANNEVANItem>(1) };
            // Only brushes and paints scale with Efficiency. At level 5 the factor 0.19999999
            // brings each 5 down to about 1, while the canvas and the scroll stay at 1.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<EmptyCanvasLANNEVANItem>(1),
                new CraftingElement<PaintBrushLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<PalettePaintsLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<Eco.Mods.TechTree.MechanicsSkillScroll>(1)
            };
            // Builds the craft time from a 30-minute base tied to the Speed skill, shown against
            // the item's link.
            this.CraftMinutes = CreateCraftTimeValue(typeof(ExcavatorRaceCanvasLANNEVANRecipe), Item.Get<ExcavatorRaceCanvasLANNEVANItem>().UILink(), 30, typeof(CanvasPaintingLANNEVANSpeedSkill));
            this.Initialize(Localizer.DoStr("Excavator Race Canvas"), typeof(ExcavatorRaceCanvasLANNEVANRecipe));
            // Only the Art Station offers this recipe, so a station must be placed first.
            CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
        }
    }
    
    [Serialized]
    [Weight(500)]
    public class ExcavatorRaceCanvasLANNEVANItem : WorldObjectItem<ExcavatorRaceCanvasLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Excavator Race Canvas"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("By some unknown artist."); } }

        static ExcavatorRaceCanvasLANNEVANItem()
        {
        }
        /// <summary>
        /// Instance property that returns the static value, so a carried item's tooltip shows the
        /// same housing figures.
        /// </summary>
        [TooltipChildren] public HousingValue HousingTooltip { get { return HousingVal; } }
        /// <summary>
        /// Builds a new HousingValue on each read. Val 2 is the base contribution. All three
        /// canvases share the same TypeForRoomLimit string, so they count as one group, and further
        /// paintings in a room add less according to the 0.6 factor.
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
