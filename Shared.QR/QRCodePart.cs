namespace Shared.QR;

/// <summary>
/// One QR code's share of a payload: Index runs from 1 to Count, and joining the Text of all parts
/// in index order gives the payload's base64 text.
/// </summary>
public class QRCodePart
{
    public int Index { get; set; }
    public int Count { get; set; }
    public string Text { get; set; } = string.Empty;
}
