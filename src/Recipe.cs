using System.Collections.Generic;

namespace BlazorApp1.Components
{
    public class Recipe
    {
        // The nine slots, row by row; null is an empty slot.
        public List<Item> Pattern { get; set; }

        public Item Result { get; set; }
    }
}
