/*
 * Keeps each distinct Guid, int, string, date and date-time in its own table keyed by short, so a
 * repeated value is stored once and every later use gets the same key. The constructor starts
 * every table, and the Documents and DocumentLines collections, empty. The Get*Key helpers fill
 * tables while packing, and the Get*Value helpers read values back by key.
 */
namespace Shared.QR.MessagePack.Models;

public partial class DocumentCollectionMPModel
{
    public DocumentCollectionMPModel()
    {
        Guids = [];
        Ints = [];
        Strings = [];
        Dates = [];
        DateTimes = [];
        Doubles = [];
        Documents = [];
        DocumentLines = [];
    }

    /// <summary>
    /// Returns the key of a value already in the table, else stores the value under the next key
    /// (keys start at 1).
    /// </summary>
    private static short GetKey<T>(Dictionary<short, T> table, T value)
    {
        // This is a linear scan using the type's default equality, so each call costs time in
        // proportion to the table's size; strings compare by value. For example, adding "a", "b",
        // "a" to an empty table gives keys 1, 2, 1.
        foreach (var entry in table)
            if (EqualityComparer<T>.Default.Equals(entry.Value, value))
                return entry.Key;

        // Keys follow Count + 1 because nothing here removes entries. The short cast caps a table
        // at 32767 distinct values.
        var key = (short)(table.Count + 1);
        table[key] = value;
        return key;
    }

    /// <summary>
    /// The nullable helpers return a null key for null and leave every table untouched.
    /// </summary>
    private short? GetGuidKey(Guid? value) => value is null ? null : GetKey(Guids, value.Value);
    private short? GetStringKey(string? value) => value is null ? null : GetKey(Strings, value);
    private short GetIntKey(int value) => GetKey(Ints, value);
    private short GetDateKey(DateOnly value) => GetKey(Dates, value);
    private short? GetDateTimeKey(DateTime? value) => value is null ? null : GetKey(DateTimes, value.Value);

    private Guid GetGuidValue(short key) => Guids[key];
    private string GetStringValue(short key) => Strings[key];
    private int GetIntValue(short key) => Ints[key];
    /// <summary>
    /// Dates are stored as DateOnly and come back as a DateTime at midnight. A key that is not in a
    /// table makes the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    private DateTime GetDateValue(short key) => Dates[key].ToDateTime(TimeOnly.MinValue);

    private Guid? GetNullableGuidValue(short? key) => key is null ? null : Guids[key.Value];
    private string? GetNullableStringValue(short? key) => key is null ? null : Strings[key.Value];
    private DateTime? GetNullableDateTimeValue(short? key) => key is null ? null : DateTimes[key.Value];
}
