using UnityEngine;

namespace RensaNix.CatRun.OptionMenu.UI
{
    /// <summary>
    /// 选项菜单的一个界面, 由 OptionMenuUIFormManager 按名字打开和关闭; 名字在场景里设置
    /// </summary>
    public class OptionMenuUIForm : MonoBehaviour
    {
        [SerializeField]
        private string _formName;

        public string FormName => _formName;
    }
}
