using UnityEngine;

namespace RensaNix.CatRun.MainMenu
{
    /// <summary>
    /// 只需打开和关闭的界面 (设置, 存档, 模式, 统计, 提示, 警告, 加载...); 名字在场景里设置
    /// </summary>
    public class UIFormPlain : MainMenuUIForm
    {
        [SerializeField]
        private string _formName;

        public override string FormName => _formName;
    }
}
