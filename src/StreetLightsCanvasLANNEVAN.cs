/*
 * Defines the Street Lights painting: a housing world object, the item that places it, and the
 * recipe that paints it at the Art Station. The object's Initialize hands the item's static
 * HousingVal to its housing component, so placed and carried versions report the same figures.
 * This is the hardest canvas to make, needing Canvas Painting at its top level of 4 and an
 * Electronics skill scroll in addition to the usual canvas, brushes and paints.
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
    /// GetComponent in Initialize relies on these attributes to guarantee that the minimap and
    /// housing components exist.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(HousingComponent))]
    public class StreetLightsCanvasLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Street Lights Canvas"); } }
      

        protected override void Initialize()
        {
            // Places the painting in the Housing category on the minimap.
            this.GetComponent<MinimapComponent>().Initialize("Housing");
            this.GetComponent<HousingComponent>().Set(StreetLightsCanvasLANNEVANItem.HousingVal);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Level 4 is MaxLevel for Canvas Painting, so only fully trained players can paint this.
    /// </summary>
    [RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 4)]
    public class StreetLightsCanvasLANNEVANRecipe : Recipe
    {
        public StreetLightsCanvasLANNEVANRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<StreetLightsCanvasLANNEVANItem>(1) };
            // The blank canvas and the Electronics scroll are fixed at 1 each. Brushes and paints
            // start at 5 and shrink with Efficiency: level 1 multiplies by 0.8, giving 4 of each.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<EmptyCanvasLANNEVANItem>(1),
                new CraftingElement<PaintBrushLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<PalettePaintsLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<Eco.Mods.TechTree.ElectronicsSkillScroll>(1)
            };
            // A 30-minute base craft time, linked to the Speed skill and registered for this
            // item's link.
            this.CraftMinutes = CreateCraftTimeValue(typeof(StreetLightsCanvasLANNEVANRecipe), Item.Get<StreetLightsCanvasLANNEVANItem>().UILink(), 30, typeof(CanvasPaintingLANNEVANSpeedSkill));
            this.Initialize(Localizer.DoStr("Street Lights Canvas"), typeof(StreetLightsCanvasLANNEVANRecipe));
            // Attached only to the Art Station, which must already be placed.
            CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
        }
    }
    
    [Serialized]
    [Weight(500)]
    public class StreetLightsCanvasLANNEVANItem : WorldObjectItem<StreetLightsCanvasLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Street Lights Canvas"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("By some unknown artist."); } }

        static StreetLightsCanvasLANNEVANItem()
        {
        }
        /// <summary>
        /// Exposes the static value on each instance so the tooltip can list it.
        /// </summary>
        [TooltipChildren] public HousingValue HousingTooltip { get { return HousingVal; } }
        /// <summary>
        /// Returns a fresh HousingValue on every call. It has a base of 2 in the General category,
        /// and the shared Wall Painting limit type puts it in one group with the other canvases,
        /// where extra copies in a room are reduced by the 0.6 factor.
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
