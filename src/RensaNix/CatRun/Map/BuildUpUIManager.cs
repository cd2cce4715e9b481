/*
 * The build-up between levels ("Panel" with "Info", "BuyHp", "BuyAttack" and "Exit"): the player
 * buys more HP or attack with coins, for good (the saved role keeps it). Curse 11 keeps it shut.
 * SetAfterDead marks that the next level starts a new run, whose player starts with full HP.
 */
using System;
using I2.Loc;
using TMPro;
using UnityEngine.UI;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Map
{
    public class BuildUpUIManager : MapWindow
    {
        public const int BuildPrice = 10;
        public const int HpUp = 5;
        public const int AttackUp = 1;

        public Func<CurseResult> OnInitChooseUI;

        private TextMeshProUGUI _info;

        public bool AfterDead { get; private set; }

        protected override void Awake()
        {
            base.Awake();
            _info = _panel.transform.Find("Info").GetComponent<TextMeshProUGUI>();
            _panel.transform.Find("BuyHp").GetComponent<Button>().onClick.AddListener(() => Buy(AttributeName.Hp, HpUp));
            _panel.transform.Find("BuyAttack").GetComponent<Button>().onClick.AddListener(() => Buy(AttributeName.Attack, AttackUp));
            _panel.transform.Find("Exit").GetComponent<Button>().onClick.AddListener(Close);
        }

        public void SetAfterDead(bool afterDead)
        {
            AfterDead = afterDead;
        }

        public void SetWindowActive(EndAction func)
        {
            if (CurseResult.Of(OnInitChooseUI).Result)
            {
                GameManagerEntry.GetManager<DialogUIManager>().SetWindowActive(func, new[] { ScriptLocalization.Map_Curses_BuildUp.CantBuildUp });
                return;
            }
            _info.text = string.Format(ScriptLocalization.Data_MapInScript_BuildUpUIManager.BuildBuy, BuildPrice);
            Open(func);
        }

        /// <summary>Raises the role's attribute for good (the saved role too), for BuildPrice coins.</summary>
        private void Buy(AttributeName name, int amount)
        {
            Player player = GameDef.Get.Player;
            if (player.Money < BuildPrice)
            {
                _info.text = ScriptLocalization.Data_MapInScript_BuildUpUIManager.BuildNotEnough;
                return;
            }
            player.Money -= BuildPrice;
            RoleAttribute attribute = GameManagerEntry.GetManager<ChristinaManager>().Player.GetAttribute(name);
            attribute.BaseValue += amount;
            if (name == AttributeName.Hp)
            {
                attribute.CurrentValue += amount;
                LoadSave.Instance.PlayerInfo.BaseHp += amount;
            }
            else
            {
                LoadSave.Instance.PlayerInfo.BaseAttack += amount;
            }
            _info.text = string.Format(ScriptLocalization.Data_MapInScript_BuildUpUIManager.BuildBuy, BuildPrice);
        }
    }
}
