// Stand-in for the native GS1 barcode engine behind Shared.Libs.GS1Encoder, which is not available
// here. It has only the members WinGs1Enconder uses: it reads GS1 element strings (leading '^' is
// FNC1; '^' or GS (ASCII 29) ends a variable-length value), bracketed AI strings and GS1 digital-link
// URIs into application identifiers, gives them back as HRI lines "(AI)value", and throws on
// anything it can't read.
namespace Shared.Libs;

public class GS1Encoder
{
    private const char GroupSeparator = (char)0x1D;

    // AI -> (length, fixed, numeric, has check digit); a variable length is a maximum.
    private static readonly Dictionary<string, (int Length, bool Fixed, bool Numeric, bool CheckDigit)> Ais = new()
    {
        ["00"] = (18, true, true, true),
        ["01"] = (14, true, true, true),
        ["02"] = (14, true, true, true),
        ["10"] = (20, false, false, false),
        ["11"] = (6, true, true, false),
        ["12"] = (6, true, true, false),
        ["13"] = (6, true, true, false),
        ["15"] = (6, true, true, false),
        ["16"] = (6, true, true, false),
        ["17"] = (6, true, true, false),
        ["20"] = (2, true, true, false),
        ["21"] = (20, false, false, false),
        ["30"] = (8, false, true, false),
        ["37"] = (8, false, true, false),
    };

    private List<(string Ai, string Value)> _ais = [];

    /// <summary>
    /// An element string starting with '^' (FNC1) or a digital-link URI (http/https).
    /// </summary>
    public string DataStr
    {
        set
        {
            if (value.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                || value.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                _ais = ParseDigitalLink(value);
            else if (value.StartsWith('^'))
                _ais = ParseElementString(value[1..]);
            else
                throw new ArgumentException($"Not GS1 data: {value}");
        }
    }

    /// <summary>
    /// Bracketed AI syntax: "(01)09501101530003(10)ABC".
    /// </summary>
    public string AIdataStr
    {
        set => _ais = ParseBracketed(value);
    }

    public string[] HRI => _ais.Select(a => $"({a.Ai}){a.Value}").ToArray();

    private static List<(string, string)> ParseElementString(string data)
    {
        var result = new List<(string, string)>();
        var pos = 0;
        while (pos < data.Length)
        {
            if (data[pos] is '^' or GroupSeparator)
            {
                pos++;
                continue;
            }

            var ai = data.Substring(pos, Math.Min(2, data.Length - pos));
            if (!Ais.TryGetValue(ai, out var spec))
                throw new ArgumentException($"Unknown AI at {pos}: {ai}");
            pos += ai.Length;

            var end = spec.Fixed ? pos + spec.Length : data.IndexOfAny(['^', GroupSeparator], pos);
            if (end < 0)
                end = data.Length;
            if (end > data.Length)
                throw new ArgumentException($"AI ({ai}) is too short");

            result.Add((ai, Validate(ai, data[pos..end])));
            pos = end;
        }

        return result.Count > 0 ? result : throw new ArgumentException("No AIs");
    }

    private static List<(string, string)> ParseBracketed(string data)
    {
        var result = new List<(string, string)>();
        var pos = 0;
        while (pos < data.Length)
        {
            var close = data.IndexOf(')', pos);
            if (data[pos] != '(' || close < 0)
                throw new ArgumentException($"Expected (AI) at {pos}");

            var ai = data[(pos + 1)..close];
            var next = data.IndexOf('(', close);
            var end = next < 0 ? data.Length : next;
            result.Add((ai, Validate(ai, data[(close + 1)..end])));
            pos = end;
        }

        return result.Count > 0 ? result : throw new ArgumentException("No AIs");
    }

    /// <summary>
    /// https://host[/prefix]/01/{gtin}[/10/{lot}][/21/{serial}][?17=YYMMDD&amp;...]; query keys that
    /// are not AIs (linkType and the like) are ignored.
    /// </summary>
    private static List<(string, string)> ParseDigitalLink(string uri)
    {
        var parsed = new Uri(uri);
        var segments = parsed.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
        var start = Array.FindIndex(segments, s => Ais.ContainsKey(s));
        if (start < 0 || (segments.Length - start) % 2 != 0)
            throw new ArgumentException($"No GS1 path in {uri}");

        var result = new List<(string, string)>();
        for (var i = start; i < segments.Length; i += 2)
            result.Add((segments[i], Validate(segments[i], Uri.UnescapeDataString(segments[i + 1]))));

        foreach (var pair in parsed.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var kv = pair.Split('=', 2);
            if (kv.Length == 2 && kv[0].All(char.IsAsciiDigit))
                result.Add((kv[0], Validate(kv[0], Uri.UnescapeDataString(kv[1]))));
        }

        return result;
    }

    private static string Validate(string ai, string value)
    {
        if (!Ais.TryGetValue(ai, out var spec))
            throw new ArgumentException($"Unknown AI ({ai})");
        if (value.Length == 0 || value.Length > spec.Length || (spec.Fixed && value.Length != spec.Length))
            throw new ArgumentException($"AI ({ai}) has a wrong length: {value}");
        if (spec.Numeric ? !value.All(char.IsAsciiDigit) : !value.All(IsCset82))
            throw new ArgumentException($"AI ({ai}) has invalid characters: {value}");
        if (spec.CheckDigit && value[^1] - '0' != CheckDigit(value[..^1]))
            throw new ArgumentException($"AI ({ai}) has a wrong check digit: {value}");
        return value;
    }

    // GS1 AI encodable character set 82: printable ASCII without space, # $ @ [ \ ] ^ `.
    private static bool IsCset82(char c) => c is > ' ' and <= 'z' && !"#$@[\\]^`".Contains(c);

    private static int CheckDigit(string digits)
    {
        var sum = 0;
        for (var i = 0; i < digits.Length; i++)
            sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
        return (10 - sum % 10) % 10;
    }
}
