/*
 * Stores which of Shift, Ctrl and Alt a button needs as bit flags in KeyConf, the number written
 * to the config file. SetKey clears and rebuilds it; for example, Shift and Alt give 1 | 4 = 5.
 * The Is methods each test one bit.
 */
namespace ResetLaunch
{
    public class KeyParam
    {
        public const int ShiftKey = 0x0001;
        public const int CtrlKey = 0x0002;
        public const int AltKey = 0x0004;
        public int KeyConf;

        public KeyParam()
        {
            KeyConf = 0;
        }
        public void SetKey(bool shift, bool ctrl, bool alt)
        {
            KeyConf = 0;
            if (shift)
            {
                KeyConf |= ShiftKey;
            }
            if (ctrl)
            {
                KeyConf |= CtrlKey;
            }
            if (alt)
            {
                KeyConf |= AltKey;
            }
        }
        public bool IsShift()
        {
            return ((KeyConf & ShiftKey) == ShiftKey);
        }
        public bool IsCtrl()
        {
            return ((KeyConf & CtrlKey) == CtrlKey);
        }
        public bool IsAlt()
        {
            return ((KeyConf & AltKey) == AltKey);
        }
    }
}
