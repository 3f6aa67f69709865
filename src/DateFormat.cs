/*
 * Plain data pair: a format expression and its sample display text.
 */
using System.Windows;
using System.Windows.Controls;

namespace ShortKeeper
{
    public class DateFormat
    {
        public string Format { get; set; }
        public string Desc { get; set; }
    }
}
