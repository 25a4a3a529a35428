namespace Shared.Common.Network;

/// <summary>
/// One chunk of a file streamed from the server. The first chunk carries the file name and total
/// size, the last one the SHA-256 checksum (hex, no dashes) of the whole file.
/// </summary>
public class FileChunkResponse
{
    public string EncodedChunk { get; set; } = string.Empty;
    public bool IsFirst { get; set; }
    public bool IsLast { get; set; }
    public string FileName { get; set; } = string.Empty;
    public long TotalBytes { get; set; }
    public long ProcessedBytes { get; set; }
    public string Checksum { get; set; } = string.Empty;
}
