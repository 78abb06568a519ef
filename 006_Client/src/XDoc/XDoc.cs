/*
 * Pairs a display string with an arbitrary tag, so list controls show the string through ToString
 * while the tag carries the associated value.
 */
using System.Linq.Expressions;

namespace ListItems
{
  public class ListItem
  {
    /// <summary>
    ///  Текст для отображения
    /// </summary>
    public string DisplayString { get; private set; }

    /// <summary>
    ///  Тэг
    /// </summary>
    public object Tag { get; private set; }

    public ListItem(string displayString, object tag)
    {
      this.DisplayString = displayString;
      this.Tag = tag;
    }

    public override string ToString()
    {
      return this.DisplayString;
    }
  }
}
