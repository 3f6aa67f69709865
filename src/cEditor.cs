/*
 * Backs the shortcut editor form: it holds the fields being edited, rebuilds a five-character
 * Hotkey code from the four modifier check boxes and the key, and reports clashes through
 * IDataErrorInfo. Validation compares against the shared shortcut collection and skips the entry
 * whose number was loaded into OldNo. The Get methods copy a shortcut into the editor with checks
 * switched off through bCheckHotkeyError, and the Set methods copy the edited values back.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace ShortKeeper
{
    //This class is the ViewModel (passed to the XAML as DataContext), Collects and Validates the input data.
    public class cEditor : ObservableObject, IDataErrorInfo
    {
        /// <summary>
        /// The caller's collection itself, not a copy, so checks see any later additions and
        /// removals.
        /// </summary>
        ObservableCollection<Shortcut> Shortcuts;
        
        /// <summary>
        /// Four '0'/'1' flags for Ctrl, Alt, Shift and Win followed by the key, e.g. "1000X" for
        /// Ctrl+X; the modifier and key setters rewrite it in place.
        /// </summary>
        public string Hotkey { get; set; }
        
        /// <summary>
        /// The number of the shortcut loaded for editing, or null for a new one; a matching No or
        /// Hotkey on that entry is not a clash.
        /// </summary>
        int? OldNo;        
        int? _No;
        public int? No
        {
            get { return _No; }
            set
            {
                _No = value;
                
                // While a shortcut is loading, the number is taken as it is and its error is
                // cleared.
                if (bCheckHotkeyError)
                {
                    CheckNoError();
                }
                else
                {
                    NoError = "";
                }
                
                NotifyPropertyChanged("No");
            }
        }
        
        /// <summary>
        /// False during bulk loads, so the setters only store values without rewriting Hotkey or
        /// searching the collection.
        /// </summary>
        bool bCheckHotkeyError = true;

        bool _Ctrl;
        public bool Ctrl
        {
            get { return _Ctrl; }
            set
            {
                if (bCheckHotkeyError)
                {
                    // Runs even when the value is unchanged, which re-checks the current Hotkey.
                    UpdateHotkeyModifier (value, 0);
                }

                if (_Ctrl != value)
                {
                    _Ctrl = value;
                    NotifyPropertyChanged("Ctrl");
                }
            }
        }

        bool _Alt;
        public bool Alt
        {
            get { return _Alt; }
            set
            {
                if (bCheckHotkeyError)
                {
                    UpdateHotkeyModifier(value, 1);
                }
                
                if (_Alt != value)
                {
                    _Alt = value;
                    NotifyPropertyChanged("Alt");
                }
            }
        }

        bool _Shift;
        public bool Shift
        {
            get { return _Shift; }
            set
            {
                if (bCheckHotkeyError)
                {
                    UpdateHotkeyModifier(value, 2);
                }

                if (_Shift != value)
                {
                    _Shift = value;
                    NotifyPropertyChanged("Shift");
                }
            }
        }

        bool _Win;
        public bool Win
        {
            get { return _Win; }
            set
            {
                if (bCheckHotkeyError)
                {
                    UpdateHotkeyModifier(value, 3);
                }
                
                if (_Win != value)
                {
                    _Win = value;
                    NotifyPropertyChanged("Win");
                }
            }
        }

        string _HotkeyChar;
        public string HotkeyChar
        {
            get { return _HotkeyChar; }
            set
            {
                if (bCheckHotkeyError)
                {
                    UpdateHotkeyChar(value);
                }
                
                // Hotkey is rebuilt before the field changes, and the notice is raised even for
                // the same value so the binding re-reads its error.
                _HotkeyChar = value;
                NotifyPropertyChanged("HotkeyChar");
            }
        }
        

        string _Desc;
        public string Desc
        {
            get { return _Desc; }
            set
            {
                if (_Desc != value)
                {
                    _Desc = value;
                    NotifyPropertyChanged("Desc");
                }
            }
        }
        
        string _Param;
        public string Param
        {
            get { return _Param; }
            set
            {
                if (_Param != value)
                {
                    _Param = value;
                    NotifyPropertyChanged("Param");
                }
            }
        }
       
        string _Options;
        public string Options
        {
            get { return _Options; }
            set
            {
                if (_Options != value)
                {
                    _Options = value;
                    NotifyPropertyChanged("Options");
                }
            }
        }
        
        /// <summary>
        /// Errors exist only for No and HotkeyChar, where an empty string means valid; every other
        /// property gets null.
        /// </summary>
        public string this[string propertyName]
        {
            get 
            {
                if (propertyName == "No")
                {
                    return NoError;
                }
                if (propertyName == "HotkeyChar")
                {
                    return HotkeyCharError;
                }
                return null;
            }
        }
        
        public string Error { get { return null; } }


        public string NoError = "";
        
        public string HotkeyCharError = "";
        

        public cEditor(ObservableCollection<Shortcut> _Shortcuts)
        {          
            Shortcuts = _Shortcuts;
            // No is cleared while checks are on, so a new editor starts with the missing-number
            // error set.
            ClearNoAndHotkey();
            DescriptionChanged = false;
            ClearData();
        }

        public bool DescriptionChanged = false;
        
        void UpdateHotkeyModifier(bool value, int index)
        {
            // Expects Hotkey to have a character at index; index 0 to 3 picks Ctrl, Alt, Shift or
            // Win.
            char[] Bits = Hotkey.ToCharArray();

            if (value == true)
            {
                Bits[index] = '1';
            }
            else
            {
                Bits[index] = '0';
            }

            Hotkey = new string(Bits);
            
            CheckHotkeyError();

            // The modifiers change HotkeyChar's error, so that property is announced to refresh
            // the error shown for it.
            NotifyPropertyChanged("HotkeyChar");
        }
            
        void UpdateHotkeyChar(string HotkeyChar)
        {
            // Example: "1000X" with key "V" becomes "1000V"; a key of several characters is kept
            // whole.
            Hotkey = Hotkey.Substring(0, 4) + HotkeyChar;
            CheckHotkeyError();
        }
        
        void CheckHotkeyError()
        {
            HotkeyCharError = "";
            
            //If the Hotkey doesn't have a Key Char Val not check for coincidences.
            if (Hotkey.Substring(0, 4) == "0000")
            {
                
                //If there is a Key char defined in a no Keystroke then flag an error.
                if (Hotkey.Length > 4 && Hotkey.Substring(4, 1) != " ")
                {
                    HotkeyCharError = Properties.Resources.strEditError1;
                }
                
                return;
            }

            //Check if the keystroke collide with someone else, exclude from the check the same entry.

            foreach (Shortcut s in Shortcuts)
            {
                // Codes are compared as whole strings, so "1000X" and "1000x" do not clash.
                if (s.Hotkey == Hotkey)
                {
                    // Example: editing shortcut 3 while shortcut 5 already uses the same code
                    // gives the error naming 5; when OldNo is null, every match is a clash.
                    if (OldNo != s.No)
                    {
                        HotkeyCharError = Properties.Resources.strEditError2 + " " + s.No.ToString() + ".";
                        return;
                    }
                }
            }
        }
        
        void CheckNoError()
        {
            if (_No.HasValue == false)
            {
                NoError = Properties.Resources.strEditError3;
                return;
            }
            
            NoError = "";

            // Keeping the loaded number is allowed; any other number already held by a shortcut is
            // a duplicate.
            if (_No == OldNo) return;
            
            foreach (Shortcut s in Shortcuts)
            {
                if (s.No == _No)
                {
                    NoError = Properties.Resources.strEditError4;
                    return;
                }
            }
        }
        
        //The new values for _No and Hotkey must be valid, then update the user fields instead of direct acces to them.
        
        public void ClearNoAndHotkey()
        {
            No = null;
            OldNo = null;
            ClearHotkey();
        }
        
        public void ClearHotkey()
        {
            // Disable hotkeytest to avoid constant re-array of editors Shortcuts.ObservableCollection and not disturb the user (focus, cursor, etc.).
            bCheckHotkeyError = false;
            // Written directly because, with checks off, the setters below change only their own
            // fields.
            Hotkey = "0000 ";
            Ctrl = false;
            Alt = false;
            Shift = false;
            Win = false;
            HotkeyChar = " ";
            // Cleared by hand, since no check runs while bCheckHotkeyError is false.
            HotkeyCharError = "";
            bCheckHotkeyError = true;
        }

        public void ClearData()
        {
            // While DescriptionChanged is true the description survives a clear; Param and Options
            // are always emptied.
            if (!DescriptionChanged)
            {
                Desc = "";
            }
            Param = "";
            Options = "";
        }

        //Taking No of the current selected command into our editor data, will need a later update before Save.
        public void GetHotkeysFrom(Shortcut _Shortcut)
        {
            // Errors are cleared first because no check will run while the shortcut loads.
            NoError = "";
            HotkeyCharError = "";          
            bCheckHotkeyError = false;
            //Put last No in Hotkey and No
            
            No = _Shortcut.No;
            
            // Remembered so keeping this number passes CheckNoError.
            OldNo = No;
            
            // Expects the shortcut's Hotkey to hold the four flags and a key; each flag sets its
            // check box, and the rest becomes HotkeyChar.
            Hotkey = _Shortcut.Hotkey;
            
            if (Hotkey[0] == '1')
            {
                Ctrl = true;
            }
            else
            {
                Ctrl = false;
            }

            if (Hotkey[1] == '1')
            {
                Alt = true;
            }
            else
            {
                Alt = false;
            }

            if (Hotkey[2] == '1')
            {
                Shift = true;
            }
            else
            {
                Shift = false;
            }

            if (Hotkey[3] == '1')
            {
                Win = true;
            }
            else
            {
                Win = false;
            }
        
            HotkeyChar = Hotkey.Substring(4);

            bCheckHotkeyError = true;
        }

        public void SetHotkeysOf(Shortcut _Shortcut)
        {
            // Copies No and Hotkey only; the Data methods copy Desc, Param and Options, so a full
            // save needs both.
            _Shortcut.No = No;
            
            if(Hotkey.Substring(0, 4) == "0000")
            {
                // With checks on, this setter rewrites Hotkey to "0000 ", so a key typed without
                // modifiers is dropped; e.g. "0000Q" is saved as "0000 ".
                HotkeyChar = " ";
            }

            _Shortcut.Hotkey = Hotkey;
        }

        public void GetDataFrom(Shortcut _Shortcut)
        {
            // Resets the flag so that ClearData will clear this description later.
            DescriptionChanged = false;
            Desc = _Shortcut.Desc;
            Param = _Shortcut.Param;
            Options = _Shortcut.Options;
        }
        
        public void SetDataOf(Shortcut _Shortcut)
        {
            DescriptionChanged = false;
            _Shortcut.Desc = Desc;
            _Shortcut.Param = Param;
            _Shortcut.Options = Options;
        }
    }
}
