/*
 * Renders Crafting afresh with bUnit for each test, with a two-item inventory and one recipe,
 * fires drag events on its cells and checks the grid, result line and log; one test starts the
 * real host instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp.Dom;
using BlazorApp1.Components;
using Bunit;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace BlazorApp1.Tests
{
    public class CraftingTests : BunitContext
    {
        private readonly IRenderedComponent<Crafting> crafting;

        public CraftingTests()
        {
            // The recipe holds Item instances of its own, as it does once parameters are serialized.
            var pattern = new[] { null, "Wood", null, null, "Stick", null, null, null, null };
            // The recipe puts Wood in slot 1 and Stick in slot 4, the top and centre of the middle
            // column, and yields Torch.
            crafting = Render<Crafting>(parameters => parameters
                .Add(component => component.Items, new List<Item> { new Item { DisplayName = "Wood" }, new Item { DisplayName = "Stick" } })
                .Add(component => component.Recipes, new List<Recipe>
                {
                    new Recipe { Pattern = pattern.Select(name => name == null ? null : new Item { DisplayName = name }).ToList(), Result = new Item { DisplayName = "Torch" } }
                }));
        }

        // The two inventory cells come first, then the nine recipe slots.
        private IElement Cell(int index) => crafting.FindAll(".item")[index];

        private IEnumerable<string> Log => crafting.FindAll("li").Select(line => line.TextContent);

        /// <summary>
        /// Slots sit past the two inventory cells, so Place(0, 4) drops Wood on cell 6.
        /// </summary>
        private void Place(int cell, int slot)
        {
            Cell(cell).DragStart();
            Cell(2 + slot).Drop();
        }

        [Fact]
        public async Task StartServesTheInventory()
        {
            using var factory = new WebApplicationFactory<Program>();
            var page = await factory.CreateClient().GetStringAsync("/");
            Assert.Contains("Available items:", page);
            Assert.Contains(">Wood</div>", page);
        }

        [Fact]
        public void DropPlacesTheDraggedItemAndLogsIt()
        {
            Place(0, 4);
            Assert.Equal("Wood", Cell(6).TextContent);
            Assert.Equal(new[] { "Drag Start: Wood at 0", "Drop: Wood at 4" }, Log);
        }

        [Fact]
        public void ResultShowsOnlyWhileTheSlotsMatchTheRecipe()
        {
            // Wood in slot 1 alone is only part of the pattern, so no result shows.
            Place(0, 1);
            Assert.Empty(crafting.FindAll(".result"));
            Place(1, 4);
            Assert.Equal("Result: Torch", crafting.Find(".result").TextContent);
            // Stick in slot 8, which the pattern leaves empty, breaks the match and the result
            // disappears.
            Place(1, 8);
            Assert.Empty(crafting.FindAll(".result"));
        }

        [Fact]
        public void InventoryCellsIgnoreDropsWhileSlotsLogEnterAndLeave()
        {
            Cell(0).DragStart();
            Cell(1).DragEnter();
            Cell(1).Drop();
            Cell(1).DragLeave();
            // Empty slots render no text and are filtered out, so both inventory cells kept their
            // items.
            Assert.Equal(new[] { "Wood", "Stick" }, crafting.FindAll(".item").Select(cell => cell.TextContent).Where(text => text != ""));
            Cell(2).DragEnter();
            Cell(2).DragLeave();
            // Only the drag start and the enter and leave on slot 0 are logged, and the empty slot
            // gives an empty name, hence two spaces.
            Assert.Equal(new[] { "Drag Start: Wood at 0", "Drag Enter:  at 0", "Drag Leave:  at 0" }, Log);
        }
    }
}
