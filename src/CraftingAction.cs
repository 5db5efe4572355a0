/*
 * Bundles an action name with the item and index it concerns.
 */
namespace BlazorApp1.Components
{
    public class CraftingAction
    {
        public string Action { get; set; }

        public Item Item { get; set; }

        public int Index { get; set; }
    }
}
