/// <summary>
/// None closes every popup.
/// </summary>
public enum PopupType
{
    None,
    Tutorial,
    ShareScreenshot
}
