/*
 * Describes one asset: its id, type, extension, optional width, height and time, name, and
 * recording and transcoding flags.
 */
using System;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.General
{
    public class Asset
    {
        public string Id { get; set; }

        public bool IsRecording { get; set; }

        public AssetType Type { get; set; }

        public string Extension { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }

        public string Name { get; set; }

        public int? Time { get; set; }

        public bool Transcoding { get; set; }

        /// <summary>
        /// Null, empty, "0" and "-1" are rejected; any other string counts as a valid id, numeric
        /// or not.
        /// </summary>
        public bool HasValidId()
        {
            return !string.IsNullOrEmpty(Id) && Id != "0" && Id != "-1";
        }
    }
}
