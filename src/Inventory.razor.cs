/*
 * Renders the available items as a grid, one InventoryItem per entry with dropping turned off, and
 * cascades this component as a value to everything inside it.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BlazorApp1.Components
{
    public class Inventory : ComponentBase
    {
        [Parameter]
        public List<Item> items { get; set; }
        [Parameter]
        public int totalItem { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Each sequence number is fixed to its call site so the renderer can match frames
            // across renders, and the loop reuses 13 to 15 for every item.
            builder.OpenComponent<CascadingValue<Inventory>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(3, "div");
                content.AddAttribute(4, "class", "container");

                content.OpenElement(5, "div");
                content.AddAttribute(6, "class", "row");

                content.OpenElement(7, "div");
                content.AddAttribute(8, "class", "col-6");
                content.AddMarkupContent(9, "<div>Available items:</div>\r\n                ");

                content.OpenElement(10, "div");
                content.OpenElement(11, "div");
                content.AddAttribute(12, "class", "css-grid");

                // A null items list throws here, so the parent must supply one, while an empty
                // list renders an empty grid.
                foreach (var item in items)
                {
                    content.OpenComponent<InventoryItem>(13);
                    content.AddAttribute(14, "Item", item);
                    // NoDrop makes each entry ignore drop, drag enter and drag leave, so inventory
                    // entries act only as drag sources.
                    content.AddAttribute(15, "NoDrop", true);
                    content.CloseComponent();
                }

                // These five closes match, innermost first, the css-grid, outer, col-6, row and
                // container divs opened above.
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
