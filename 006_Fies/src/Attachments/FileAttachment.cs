/*
 * Holds a named file's bytes and converts it to and from a string-keyed parameter dictionary, with
 * the bytes carried as a Base64 string.
 */
using System;
using System.Collections.Generic;
using VCLib.Common;
using ProcessData;

namespace Attachments
{
    [Serializable]
    public class FileAttachment : IParameterStore
    {
        public string Name;
        public byte[] Content;

        public IDictionary<string, object> GetParameters()
        {
            IDictionary<string, object> result = new Dictionary<string, object>();
            result["Name"] = Name;

            // A null or empty Content writes no "Content" key, and SetParameters keeps the current
            // Content when that key is absent.
            if (Content != null && Content.Length > 0)
                result["Content"] = Convert.ToBase64String(Content);

            return result;
        }

        public void SetParameters(IDictionary<string, object> dict)
        {
            Name = (string) dict["Name"];

            if (dict.ContainsKey("Content"))
            {
                string content = (string) dict["Content"];
                // A null or empty string clears Content instead of being decoded.
                if(!string.IsNullOrEmpty(content))
                    Content = Convert.FromBase64String(content);
                else
                {
                    if (Content != null)
                        Content = null;
                }
            }
        }
    }
}
