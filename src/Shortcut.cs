/*
 * Stores one saved shortcut, raising change notices for No and Desc, and turns its five-character
 * Hotkey code into a readable label and an AutoHotkey hotkey line. Those two derived values are
 * not serialized and stay unset until InitLiteral runs.
 */
using System.Xml.Serialization;

namespace ShortKeeper
{
    //This class store one shortcut and its synchronization methods.
    public class Shortcut : ObservableObject
    {
        int? _No;
        public int? No
        {
            get { return _No; }
            set
            {
                if (_No != value)
                {
                    _No = value;
                    NotifyPropertyChanged("No");
                }
            }
        }
        
        public string Hotkey { get; set; }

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

        public int CommandNo { get; set; }

        public string Param { get; set; }

        public string Options { get; set; }

        [XmlIgnore]
        public string LiteralHotkey { get; private set; }

        [XmlIgnore]
        public string AhkHotkey { get; private set; }


        public void InitLiteral()
        {
            LiteralHotkey = "";
            AhkHotkey = "";
            
            int iHotkey = Hotkey == null ? 0 : Hotkey.Length;
            
            if (string.IsNullOrEmpty(Hotkey) || (iHotkey < 5))
            {
                // A missing or short code is normalised to "0000 ", meaning no modifiers and a
                // space key.
                Hotkey = "0000 ";
                return;
            }
            
            if (Hotkey[0] == '1')
            {
                LiteralHotkey = "Ctrl+";
                AhkHotkey = "^";
            }

            if (Hotkey[1] == '1')
            {
                LiteralHotkey += "Alt+";
                AhkHotkey += "!";
            }

            if (Hotkey[2] == '1')
            {
                LiteralHotkey += "Shift+";
                AhkHotkey += "+";
            }

            if (Hotkey[3] == '1')
            {
                LiteralHotkey += "Win+";
                AhkHotkey += "#";
            }

            string Key = Hotkey.Substring(4);

            // Without any modifier both values stay empty, so no hotkey line is written for the
            // shortcut. Example: "1010A" gives "Ctrl+Shift+A" and "^+A:: ;Ctrl+Shift+A", which is
            // the AutoHotkey label with the readable text as a trailing comment; a key of " "
            // becomes Space.
            if (LiteralHotkey != "")
            {
                LiteralHotkey = LiteralHotkey + (Key == " " ? "Space" : Key);
                AhkHotkey = AhkHotkey + (Key == " " ? "Space" : Key) + ":: ;" + LiteralHotkey;
            }

            // Only LiteralHotkey is announced; AhkHotkey changes without a notice.
            NotifyPropertyChanged("LiteralHotkey");
        }

        public void Equal(Shortcut GetThis)
        {
            // Copies only No from the other shortcut.
            No = GetThis.No;
        }
    }
}
