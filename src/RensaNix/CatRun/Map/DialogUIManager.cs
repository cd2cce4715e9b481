using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// A box of sentences on the map ("Panel" with "Text" and "Next"): Next shows the next
    /// sentence, and after the last it closes and calls back.
    /// </summary>
    public class DialogUIManager : GameManagerComponent
    {
        private GameObject _panel;
        private TextMeshProUGUI _text;
        private string[] _sentences;
        private int _index;
        private EndAction _cb;

        protected override void Awake()
        {
            base.Awake();
            _panel = transform.Find("Panel").gameObject;
            _text = _panel.transform.Find("Text").GetComponent<TextMeshProUGUI>();
            _panel.transform.Find("Next").GetComponent<Button>().onClick.AddListener(Next);
        }

        public void SetWindowActive(EndAction func, string[] sentences)
        {
            _cb = func;
            _sentences = sentences;
            _index = 0;
            _text.text = sentences[0];
            _panel.SetActive(true);
        }

        private void Next()
        {
            if (++_index < _sentences.Length)
            {
                _text.text = _sentences[_index];
                return;
            }
            _panel.SetActive(false);
            // Cleared first, so the callback may open the next dialog.
            EndAction cb = _cb;
            _cb = null;
            cb?.Invoke();
        }
    }
}
