/*
 * Turns a scanned barcode string into a dictionary of fields by handing it to the encoder in two
 * forms. It takes the first form whose HRI text comes back non-empty, and returns an empty
 * dictionary when neither works.
 */
using Shared.Client.Interfaces;
using Shared.Libs;

namespace Shared.Client.Lib
{
    public partial class WinGs1Enconder : IGS1Encoder
    {
        private GS1Encoder _gs1Encoder;

        public async Task<Dictionary<string, string>> ParseBarcode(string str)
        {
            // Input not starting with "http" gets one leading '^', and each group separator (0x1D)
            // becomes '^'; e.g. "01A" + GS + "10B" becomes "^01A^10B".
            if (!str.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                str = "^" + str.Replace("^", string.Empty).Replace((char)0x1D, '^');

            string aiDataStr = str.Replace("^", string.Empty);
            // With both '^' and 0x1D removed, that example gives "01A10B", which is the fallback
            // form.
            string dataStr = aiDataStr.Replace((char)0x1D + string.Empty, string.Empty);

            var success = await TrySetDataStr(str);
            if (success)
            {
                var hri = await GetHRI();
                if (hri.Length > 0)
                    return ParseHri(hri);
            }

            // Reached when the first setter threw or the HRI it produced was empty.
            success = await TrySetAiDataStr(dataStr);
            if (success)
            {
                var hri = await GetHRI();
                if (hri.Length > 0)
                    return ParseHri(hri);
            }

            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Any exception is swallowed and reported as false, so a rejected form only moves
        /// ParseBarcode on to its next step.
        /// </summary>
        private async Task<bool> TrySetAiDataStr(string aiDataStr)
        {
            try
            {
                await SetAiDataStr(aiDataStr);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same swallow-and-return-false pattern as TrySetAiDataStr, used for the first attempt.
        /// </summary>
        private async Task<bool> TrySetDataStr(string dataStr)
        {
            try
            {
                await SetDataStr(dataStr);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
