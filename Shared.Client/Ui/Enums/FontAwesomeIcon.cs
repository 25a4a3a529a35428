namespace Shared.Ui.Enums;

/// <summary>
/// The icon glyph a message dialog shows; the app's views supply the glyphs, so no value is named here.
/// </summary>
public enum FontAwesomeIcon
{
}
