/*
 * Drives the battle screen's labels and long-press tips. OnOpen clears the round and stage labels
 * and hides every tips board. UpdateRoundInfo and RefreshStageUI fill those labels from localized
 * text. ShowTipsInfo and HideTipsInfo place and toggle one board per TipsType. The role panels,
 * HUDs, controller and reward page are serialized references exposed read-only. The only shared
 * state is the board list, which is indexed by the TipsType value.
 */
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using UnityEngine;
using RensaNix.CatRun.Battle;

namespace RensaNix.CatRun.UI
{
    /// <summary>
    /// 战斗界面: 双方的角色面板和伤害数字, 玩家的操作面板, 奖励页, 回合与阶段文字, 长按提示框
    /// </summary>
    public class UIFormBattle : MonoBehaviour
    {
        /// <summary>
        /// 提示框的种类, 数值即 _tipsBoards 的下标
        /// </summary>
        public enum TipsType
        {
            Normal,
            Dice,
            Passive
        }

        /// <summary>
        /// 提示框弹出的方向
        /// </summary>
        public enum PopupDir
        {
            Up,
            Down
        }

        /// <summary>
        /// World-space offset from the anchor along Vector3.up or Vector3.down. For example, an
        /// anchor at y = 2 popping Up puts the board at y = 3.5.
        /// </summary>
        private const float _PopupDistance = 1.5f;

        [SerializeField] private UIFormRole _uiFormPlayer;
        [SerializeField] private UIFormRole _uiFormEnemy;
        [SerializeField] private UIFormHud _playerHud;
        [SerializeField] private UIFormHud _enemyHud;
        [SerializeField] private UIFormPlayerController _uiFormPlayerController;
        [SerializeField] private UIRewardPage _uiRewardPage;
        [SerializeField] private TextMeshProUGUI _textRound;
        [SerializeField] private TextMeshProUGUI _textStage;
        /// <summary>
        /// Must hold the Normal, Dice and Passive boards in that order, because TipsType is cast
        /// straight to an index. A list shorter than three makes ShowTipsInfo or HideTipsInfo throw
        /// for the missing type.
        /// </summary>
        [SerializeField] private List<TextMeshProUGUI> _tipsBoards = new List<TextMeshProUGUI>();

        public UIFormRole UIFormPlayer => _uiFormPlayer;
        public UIFormRole UIFormEnemy => _uiFormEnemy;
        public UIFormHud PlayerHud => _playerHud;
        public UIFormHud EnemyHud => _enemyHud;
        public UIFormPlayerController UIFormPlayerController => _uiFormPlayerController;
        public UIRewardPage UIRewardPage => _uiRewardPage;

        /// <summary>
        /// 打开时不留上一场战斗的回合与阶段文字
        /// </summary>
        public void OnOpen()
        {
            _textRound.text = "";
            _textStage.text = "";
            HideAllTips();
        }

        public void OnClose()
        {
            HideAllTips();
        }

        public void UpdateRoundInfo(int round)
        {
            _textRound.text = string.Format(ScriptLocalization.UI_Battle.Battle_RoundInfo, round);
        }

        public void RefreshStageUI(BattleStage stage)
        {
            // The term is built from the enum member's name, so renaming a BattleStage member also
            // needs its localization term renamed.
            _textStage.text = ScriptLocalization.Get("CodeText/BattleStage/BattleStage_" + stage);
        }

        /// <summary>
        /// 在 anchor 旁按方向打开该种类的提示框, 一行一条
        /// </summary>
        public void ShowTipsInfo(TipsType type, string[] infos, PopupDir dir, Transform anchor)
        {
            TextMeshProUGUI board = _tipsBoards[(int)type];
            board.text = string.Join("\n", infos);
            Vector3 offset = dir == PopupDir.Up ? Vector3.up : Vector3.down;
            // Only the board's position changes, so each board keeps its own size and pivot.
            board.transform.position = anchor.position + offset * _PopupDistance;
            board.gameObject.SetActive(true);
        }

        public void HideTipsInfo(TipsType type)
        {
            _tipsBoards[(int)type].gameObject.SetActive(false);
        }

        private void HideAllTips()
        {
            _tipsBoards.ForEach(board => board.gameObject.SetActive(false));
        }
    }
}
