using Shared.Libs;

namespace Shared.Client.Lib
{
    public partial class WinGs1Enconder
    {
        public Task InitializeAsync()
        {
            _gs1Encoder = new GS1Encoder();
            return Task.CompletedTask;
        }

        public Task<Dictionary<string, string>> TryParse(string str) => ParseBarcode(str);

        /// <summary>
        /// The engine parses on assignment and throws when it can't read the data.
        /// </summary>
        private Task SetDataStr(string dataStr)
        {
            _gs1Encoder.DataStr = dataStr;
            return Task.CompletedTask;
        }

        private Task SetAiDataStr(string aiDataStr)
        {
            _gs1Encoder.AIdataStr = aiDataStr;
            return Task.CompletedTask;
        }

        private Task<string[]> GetHRI() => Task.FromResult(_gs1Encoder.HRI);

        /// <summary>
        /// Each HRI line is "(AI)value", e.g. "(01)09501101530003"; the result maps AI to value.
        /// </summary>
        private static Dictionary<string, string> ParseHri(string[] hri)
        {
            var fields = new Dictionary<string, string>();
            foreach (var line in hri)
            {
                var close = line.IndexOf(')');
                fields[line[1..close]] = line[(close + 1)..];
            }
            return fields;
        }
    }
}
