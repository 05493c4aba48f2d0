/*
 * Declares three plain crafting materials used by the painting recipes. The blank canvas is
 * consumed once per painting, while brushes and palette paints are consumed in amounts scaled by
 * Canvas Painting Efficiency. Each is partial, weighs 10, and defines only a name and description.
 */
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
    [Serialized]
    [Weight(10)]
    public partial class EmptyCanvasLANNEVANItem : Item
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Empty Canvas"); } }
        /// <summary>
        /// This text appears as the item's tooltip. The item itself holds no size data.
        /// </summary>
        public override LocString DisplayDescription { get { return Localizer.DoStr("For Painting together with Acrylic Paints. Note that the size of the canvas has to be bigger than the image that is to be painted."); } }
    }

    [Serialized]
    [Weight(10)]
    public partial class PaintBrushLANNEVANItem : Item
    {
        /// <summary>
        /// Before efficiency scaling, the Art Station recipe consumes 20 of these and each canvas
        /// recipe consumes 5.
        /// </summary>
        public override LocString DisplayName { get { return Localizer.DoStr("Paint Brush"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("To add color and artistic value to your Canvas. Works well with Acrylic Paints."); } }
    }

    [Serialized]
    [Weight(10)]
    public partial class PalettePaintsLANNEVANItem : Item
    {
        /// <summary>
        /// Every canvas recipe uses these in the same base amount as brushes.
        /// </summary>
        public override LocString DisplayName { get { return Localizer.DoStr("Palette Paints"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("To add color and artistic value to your Canvas. Works well with Acrylic Paints."); } }
    }

}
