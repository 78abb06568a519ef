/*
 * Holds seven separate string fields in one value type, with no logic of its own.
 */
using DaData;

namespace TextFields
{
    /// <summary>
    /// Being a struct, assigning it copies every field, and unset fields stay null.
    /// </summary>
    public struct TextFieldSet
    {
        public string Part1;
        public string Part2;
        public string Part3;
        public string Part4;
        public string Part5;
        public string Part6;
        public string Part7;
    }
}
