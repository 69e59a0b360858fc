namespace PrineVo
{
    /// <summary>Direction in which a panel slides in.</summary>
    public enum SlideDirection
    {
        /// <summary>Slides in towards the right.</summary>
        Right,
        /// <summary>Opens from its left edge to the right and closes back to the left.</summary>
        LeftRight
    }
}
