using System;
using System.Text;

namespace ZENDEVIA.Server.Services
{
    /// <summary>
    /// Helper services used by some business logic items
    /// </summary>
    public class Helper
    {
        internal static string DecodeFrom64(string encodedData)
        {
            var encodedDataAsBytes = Convert.FromBase64String(encodedData);

            return Encoding.UTF8.GetString(encodedDataAsBytes);
        }
    }
}
