using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// A window over the map: its "Panel" child shows while it is open. Open keeps a callback that
    /// Close calls once; it is cleared first, so the callback may open a window again.
    /// </summary>
    public abstract class MapWindow : GameManagerComponent
    {
        protected GameObject _panel;
        private EndAction _cb;

        protected override void Awake()
        {
            base.Awake();
            _panel = transform.Find("Panel").gameObject;
        }

        protected void Open(EndAction func)
        {
            _cb = func;
            _panel.SetActive(true);
        }

        protected void Close()
        {
            _panel.SetActive(false);
            EndAction cb = _cb;
            _cb = null;
            cb?.Invoke();
        }
    }
}
