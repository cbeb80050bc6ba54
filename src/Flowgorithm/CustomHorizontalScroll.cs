namespace Flowgorithm
{
    /// <summary>
    /// The horizontal form of the flat scroll bar.
    /// </summary>
    internal class CustomHorizontalScroll : CustomScroll
    {
        public CustomHorizontalScroll() : base(false)
        {
        }
    }
}
