using I2.Loc;
using UnityEngine;

namespace RensaNix.CatRun.GameFramework.Localization
{
    /// <summary>
    /// 语言选择按钮: 点击后切换到 _language (术语表里的语言名, 如 "English", "Chinese")
    /// </summary>
    public class LanguageButton : MonoBehaviour
    {
        [SerializeField]
        private string _language;

        public void Select()
        {
            LocalizationManager.CurrentLanguage = _language;
        }
    }
}
