/*
 * The player's figure on the map: its class's model, the rebirth animation, and the yes/no prompt
 * that floats over a golden chest ("SelectUIGolden", with Text, Yes and No).
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RensaNix.CatRun.Map
{
    public class PlayerUI : MonoBehaviour
    {
        private Animator _animator;
        private GameObject _selectGolden;
        private TextMeshProUGUI _selectText;
        private Action<int> _onYes;
        private Action<int> _onNo;

        /// <summary>The class's model the figure wears.</summary>
        public UnityEngine.Object Model { get; private set; }

        private void Awake()
        {
            _animator = GetComponent<Animator>();
            _selectGolden = transform.Find("SelectUIGolden").gameObject;
            _selectText = _selectGolden.transform.Find("Text").GetComponent<TextMeshProUGUI>();
            _selectGolden.transform.Find("Yes").GetComponent<Button>().onClick.AddListener(() => Answer(_onYes, 0));
            _selectGolden.transform.Find("No").GetComponent<Button>().onClick.AddListener(() => Answer(_onNo, 1));
        }

        public void SetPlayerMesh(UnityEngine.Object model)
        {
            Model = model;
        }

        /// <summary>Asks a yes/no question over the node at pos; the answer's callback gets the button's index.</summary>
        public void SetSelectUIGolden(Vector3 pos, Vector3 uiPos, string text, Action<int> onYes, Action<int> onNo)
        {
            transform.position = pos;
            _selectGolden.transform.position = uiPos;
            _selectText.text = text;
            _onYes = onYes;
            _onNo = onNo;
            _selectGolden.SetActive(true);
        }

        public void SetRebirthAnim()
        {
            _animator.Play("Rebirth");
        }

        private void Answer(Action<int> answer, int index)
        {
            _selectGolden.SetActive(false);
            answer?.Invoke(index);
        }
    }
}
