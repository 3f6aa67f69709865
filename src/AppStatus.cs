/*
 * Shows a help text for the focused part of the main window in a status box, after a delay and
 * with a cross-fade. Init must run first to bind the document, the fading control and a 400 ms
 * timer. Set then records the wanted topic and starts the timer, and the tick maps the topic to a
 * resource string and runs the fade. The first two Set calls always show the command-list help,
 * whatever topic they ask for.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace ShortKeeper
{
    static class AppStatus
    {
        //Local members
        
        public enum H
        {
            None,
            CommandsList,
            ShortcutsList,
            No,
            Hotkey,
            Desc,
            Param,
            Options,
            CommandButtons,
            NewButton,
            SaveButton,
            DeleteButton,
            AhkButton,
            ExitButton
        }
        
        //Private members
        
        //Select wich text will be shown.
        static H Help;
        
        //Last text shown. Avoid doing animation form the beggining when the last Help is equal to the incoming one.
        static H LastHelpShowed;
        
        //Where to show the messages.
        static FlowDocument MessageArea;
        
        //Where to apply the animation.
        static RichTextBox MessageAreaRTB;
        
        //To delay texts showing.
        static DispatcherTimer HelpTimer;
        
        //SkipTick begins with 0 and when it is 2 we want to shown the first useful information.
        static int SkipTick;
        
        //Public members:
        
        public static void Init(MainWindow mw)
        {
            MessageArea = mw.FlowStatusText;
            MessageAreaRTB = mw.StatusTextScrollViewer;
            HelpTimer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(400) };
            HelpTimer.Tick += new EventHandler(HelpTimer_Tick);
            SkipTick = 0;
        }
        
        public static void Set(H NewHelp)
        {
            // SkipTick counts up to 2 and then stays there: calls one and two are rewritten to
            // CommandsList, so at startup that help appears even if other controls report focus
            // first; from the third call on, the requested topic is used.
            if (SkipTick != 2)
            {
                ++SkipTick;
                NewHelp = H.CommandsList;
            }
                
            // A topic already on screen is not faded in again; since LastHelpShowed starts as
            // None, a None request also returns here until something has been shown.
            if (LastHelpShowed == NewHelp)
            {
                return;
            }
                
            if (NewHelp == H.None)
            {
                // None cancels a pending tick, so the text last shown stays in place.
                HelpTimer.Stop();
                return;
            }
           
            // Only the newest topic is kept, so whichever one was set last is shown when the timer
            // ticks.
            Help = NewHelp;
            HelpTimer.Start();
        }
        
        
        //Private members:
        
        //Start the animation.
        static void HelpTimer_Tick(object sender, EventArgs e)
        {
            // Stopped at once so each Start of the timer gives at most one fade.
            HelpTimer.Stop();
            // Recorded before the switch, so a repeated Set of this topic returns early from now
            // on.
            LastHelpShowed = Help;

            switch (Help)
            {
                case H.CommandsList:
                    Show(Properties.Resources.strStatusCommands);
                    return;
                case H.ShortcutsList:
                    Show(Properties.Resources.strStatusShortcuts);
                    return;
                case H.No:
                    Show(Properties.Resources.strStatusNo);
                    return;
                case H.Hotkey:
                    Show(Properties.Resources.strStatusHotkey);
                    return;
                case H.Desc:
                    Show(Properties.Resources.strStatusDesc);
                    return;
                case H.Param:
                    Show(Properties.Resources.strStatusParam);
                    return;
                case H.Options:
                    Show(Properties.Resources.strStatusOptions);
                    return;
                case H.CommandButtons:
                    Show(Properties.Resources.strStatusCmdButtons);
                    return;
                case H.NewButton:
                    Show(Properties.Resources.strStatusNewButton);
                    return;
                case H.SaveButton:
                    Show(Properties.Resources.strStatusSaveButton);
                    return;
                case H.DeleteButton:
                    Show(Properties.Resources.strStatusDeleteButton);
                    return;
                case H.AhkButton:
                    Show(Properties.Resources.strStatusAhkButton);
                    return;
                case H.ExitButton:
                    Show(Properties.Resources.strStatusExitButton);
                    return;
            }
        }

        static void Show(string strToShow)
        {
            // Fades the box from 0.9 to 0.2 opacity over 400 ms, swaps the text at the low point,
            // then fades back to 0.9 over the same time; a new BeginAnimation on the same property
            // replaces any fade still running.
            DoubleAnimation AnimationOpacity = new DoubleAnimation();
            AnimationOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(400));
            AnimationOpacity.From = 0.9;
            AnimationOpacity.To = 0.2;
            // The text is swapped and faded up only when the fade-down has ended.
            AnimationOpacity.Completed += delegate
            {
                InlineExpression.Set(MessageArea, strToShow);
                MessageAreaRTB.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0.2, 0.9, AnimationOpacity.Duration));
            };
            MessageAreaRTB.BeginAnimation(UIElement.OpacityProperty, AnimationOpacity);
        }
    }
}
