/*
 * Serializable attachment record with an optional ID, a Modes.ToggleState kind, a name, and the
 * raw file bytes kept apart from a thumbnail byte array.
 */
using System;

namespace FileAttachments
{
    /// <summary>
    /// Вложенный файл
    /// </summary>
    [Serializable()]
    public class FileAttachment
    {
        public Guid? Id { get; set; }

        public Modes.ToggleState Kind { get; set; }

        public string Name { get; set; }

        public byte[] Data { get; set; }

        public byte[] Thumbnail { get; set; }

        public FileAttachment()
        {
        }
    }
}
