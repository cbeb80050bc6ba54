namespace Flowgorithm
{
    /// <summary>
    /// The vertical form of the flat scroll bar.
    /// </summary>
    internal class CustomVerticalScroll : CustomScroll
    {
        public CustomVerticalScroll() : base(true)
        {
        }
    }
}
