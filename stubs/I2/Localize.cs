/*
 * Stand-in for I2 Localization's Localize component: it holds the term that localizes its
 * object's text (the story collection reads the group number from it).
 */
using UnityEngine;

namespace I2.Loc
{
    public partial class Localize : MonoBehaviour
    {
        [SerializeField] private string mTerm = "";

        public string Term
        {
            get => mTerm;
            set => mTerm = value;
        }
    }
}
