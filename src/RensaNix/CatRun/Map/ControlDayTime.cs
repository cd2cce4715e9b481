using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// Whether the map's time runs: it stands while a window over the map is open (EnterOther
    /// when one opens, LeaveOther when it closes); the player can't move meanwhile.
    /// </summary>
    public class ControlDayTime : GameManagerComponent
    {
        private int _others;

        public bool IsOther => _others > 0;

        public void EnterOther()
        {
            _others++;
        }

        /// <summary>Closing a window that never opened leaves the count at zero.</summary>
        public void LeaveOther()
        {
            if (_others > 0) _others--;
        }
    }
}
