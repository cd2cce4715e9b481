using TMPro;
using UnityEngine.UI;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// A box of sentences on the map ("Panel" with "Text" and "Next"): Next shows the next
    /// sentence, and after the last it closes and calls back.
    /// </summary>
    public class DialogUIManager : MapWindow
    {
        private TextMeshProUGUI _text;
        private string[] _sentences;
        private int _index;

        protected override void Awake()
        {
            base.Awake();
            _text = _panel.transform.Find("Text").GetComponent<TextMeshProUGUI>();
            _panel.transform.Find("Next").GetComponent<Button>().onClick.AddListener(Next);
        }

        public void SetWindowActive(EndAction func, string[] sentences)
        {
            _sentences = sentences;
            _index = 0;
            _text.text = sentences[0];
            Open(func);
        }

        private void Next()
        {
            if (++_index < _sentences.Length)
            {
                _text.text = _sentences[_index];
                return;
            }
            Close();
        }
    }
}
