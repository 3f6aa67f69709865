using System;
using System.Windows;
using System.Windows.Threading;

namespace ShortKeeper
{
    static class UIElementExtension
    {
        /// <summary>
        /// Lets the dispatcher run everything down to render priority, so the element repaints now.
        /// </summary>
        public static void Refresh(this UIElement Element)
        {
            Element.Dispatcher.Invoke(DispatcherPriority.Render, new Action(delegate { }));
        }
    }
}
