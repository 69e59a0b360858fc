namespace PrineVo
{
    /// <summary>
    /// Marks the framework's input controls, so a form can find them when it walks its controls.
    /// </summary>
    public interface IAdalineControl
    {
    }
}
