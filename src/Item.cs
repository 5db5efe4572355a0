/*
 * Describes an item only by the name shown for it.
 */
namespace BlazorApp1.Components
{
    public class Item
    {
        public string DisplayName { get; set; }
    }
}
