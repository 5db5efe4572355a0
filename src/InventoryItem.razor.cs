/*
 * Renders one draggable item slot and reports its drag-and-drop events to a cascaded Crafting
 * parent. Each handler appends a CraftingAction to Parent.Actions tagged with this slot's Item and
 * Index. A drag start stores the item as Parent.CurrentDragItem, and a later drop copies that item
 * into this slot and into Parent.RecipeItems at Index before asking the parent to check the
 * recipe. So a drop relies on a drag start having set CurrentDragItem first. Slots with NoDrop
 * skip the enter, leave and drop handlers but can still start drags.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace BlazorApp1.Components
{
    public class InventoryItem : ComponentBase
    {
        /// <summary>
        /// Index is the position in Parent.RecipeItems that a drop writes to, so it must be valid
        /// there for any slot that accepts drops.
        /// </summary>
        [Parameter]
        public int Index { get; set; }

        [Parameter]
        public Item Item { get; set; }

        [Parameter]
        public bool NoDrop { get; set; }

        [CascadingParameter]
        public Crafting Parent { get; set; }

        internal void OnDragEnter()
        {
            if (NoDrop)
            {
                return;
            }
            Parent.Actions.Add(
            new CraftingAction()
            {
                Action = "Drag Enter",
                Item = this.Item,
                Index = this.Index
            });
        }

        internal void OnDragLeave()
        {
            if (NoDrop)
            {
                return;
            }

            Parent.Actions.Add(
            new CraftingAction()
            {
                Action = "Drag Leave",
                Item = this.Item,
                Index = this.Index
            });
        }

        internal void OnDrop()
        {
            if (NoDrop)
            {
                return;
            }

            // The slot takes whatever the most recent drag start stored, so dragging an item onto
            // the slot with Index 2 sets both Item and RecipeItems[2] to it.
            Item = Parent.CurrentDragItem;
            Parent.RecipeItems[Index] = this.Item;
            Parent.Actions.Add(
            new CraftingAction()
            {
                Action = "Drop",
                Item = this.Item,
                Index = this.Index
            });
            // The recipe check runs after both the slot and RecipeItems are updated, so it sees
            // the new item.
            Parent.CheckRecipe();
        }

        private void OnDragStart()
        {
            Parent.CurrentDragItem = this.Item;
            Parent.Actions.Add(
            new CraftingAction()
            {
                Action = "Drag Start",
                Item = this.Item,
                Index = this.Index
            });
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "item");
            // Cancelling dragover in the browser is what lets the element accept a drop, and
            // without it ondrop would not fire.
            builder.AddAttribute(2, "ondragover", "event.preventDefault();");
            builder.AddAttribute(3, "draggable", "true");
            builder.AddAttribute(4, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, () => OnDragStart()));
            builder.AddAttribute(5, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, () => OnDrop()));
            builder.AddAttribute(6, "ondragenter", EventCallback.Factory.Create<DragEventArgs>(this, () => OnDragEnter()));
            builder.AddAttribute(7, "ondragleave", EventCallback.Factory.Create<DragEventArgs>(this, () => OnDragLeave()));
            builder.AddAttribute(8, "b-1m3r3agevu");

            // An empty slot still renders its div, so it stays a drop target.
            if (this.Item != null)
            {
                builder.AddContent(9, this.Item.DisplayName);
            }

            builder.CloseElement();
        }
    }
}
