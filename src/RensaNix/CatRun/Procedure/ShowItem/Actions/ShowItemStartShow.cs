/*
 * Opens the chest on the board's current node as a NodeCanvas action. A golden type 3 event shows
 * a price prompt wired to Yes and No. A plain type 3 event goes to Go, and any other type opens
 * the item window at once. The field node is set in OnExecute and read by Yes, so the prompt
 * callbacks rely on OnExecute having run first. Every branch finishes through End with success.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace RensaNix.CatRun.Procedure.ShowItem.Actions
{
    using Map;
    using Ability;
    using Event;
    using GameFramework.UI;
    using GameFramework.Base;
    using Fabric;
    using AudioStuff;
    using Utility;
    

    public class ShowItemStartShow : ActionTask
    {
        private BoardManager boardM;
        private Player playerM;
        private ShowItemUIManager showUIM;
        private DialogUIManager dialogUIM;
        private TreeNode node;
        private GameObject selectUI;


        protected override string OnInit()
        {
            boardM = GameManagerEntry.GetManager<BoardManager>();
            playerM = GameDef.Get.Player;
            showUIM = GameManagerEntry.GetManager<ShowItemUIManager>();
            dialogUIM = GameManagerEntry.GetManager<DialogUIManager>();

            return base.OnInit();
        }

        protected override void OnExecute()
        {
            boardM.InitEvtSeed();
            ownerBlackboard.SetValue("ShowItemStartBattle", false);
            node = BoardManager.GetCurrentNode();
            if (node.nodeEvent.type == NodeEvent.Chest && node.nodeEvent.bGolden)
            {
                    // needMoney fills the localized prompt's placeholder; the prompt is anchored
                    // at the node and at a point 3 units above it.
                    string tmp = string.Format(ScriptLocalization.Data_MapInScript_ShowItemStartShow.ShowStartOpenGolden, node.nodeEvent.needMoney);
                    GameDef.Get.PlayerUI.SetSelectUIGolden(node.GetPos(), node.GetPos() + new Vector3(0, 3f, 0), tmp,
                        Yes, No);


                return;
            }
            else if (node.nodeEvent.type == NodeEvent.Chest)
            {
                Go();
                return;
            }
            else
                showUIM.SetWindowActive(End);
        }
        private void Yes(int i)
        {
            int needMoney = node.nodeEvent.needMoney;

            // Example: Money 60 and needMoney 60 leaves 0, which passes, so the exact price is
            // enough; Money 59 shows the not-enough-money dialog.
            if(playerM.Money - needMoney >= 0)
            {
                Debug.Log(System.Reflection.MethodBase.GetCurrentMethod() + "itemshow now");

                playerM.Money -= needMoney;
                SetShowUIActive();
            }
            else
            {
                Debug.Log(System.Reflection.MethodBase.GetCurrentMethod() + "not enought money now" );

                // Failing to pay and declining both set the current property to 0, while
                // StartBattle sets 1.
                boardM.SetCurProperty(0);
                dialogUIM.SetWindowActive(End, new string[] { ScriptLocalization.Data_MapInScript_ShowItemStartShow.ShowStartNotEnoughMoney });
            }

        }

        private void Go()
        {
            Debug.Log(System.Reflection.MethodBase.GetCurrentMethod() + "Yes" );

            // Example: with TreasureMonster at 30, rolls below 30 show the monster dialog, whose
            // StartBattle callback skips the item window; other rolls open the chest.
            if (ZzRandom.Range(0, 100) < GameDef.Get.TreasureMonster)
            {
                dialogUIM.SetWindowActive(StartBattle, new string[] { ScriptLocalization.Data_MapInScript_ShowItemStartShow.ShowStartGetMonster });
                return;
            }
            SetShowUIActive();
        }

        private void SetShowUIActive()
        {
            {
                // Re-reads the current node into a local that hides the field, so this behaves the
                // same when reached from Yes or from Go.
                TreeNode node = BoardManager.GetCurrentNode();
                // The coin amount is drawn once from the TreasureCoins pair, and bGolden fills two
                // of the parameters.
                showUIM.SetCurrentItems(node.nodeEvent.otherParams, ZzRandom.Range(GameDef.Get.TreasureCoins[0], GameDef.Get.TreasureCoins[1]), node.nodeEvent.bGolden, true,node.nodeEvent.bGolden);
                if (showUIM.IfHasLegendEquip())
                {
                    SteamUtils.UnlockGetLegendInGolden();
                }
                showUIM.SetWindowActive(End);
            }
			
                
        }
        private void StartBattle()
        {
            if(GameDef.Get.TreasureCounter == 1)
            {
                SteamUtils.UnlockFirstTreasureIsMonster();
            }
            boardM.SetCurProperty(1);
            // new List copies the level's TreasureMonster ids, so later changes to
            // ContinueMonsters leave LevelData untouched.
            GameDef.Get.ContinueMonsters = new List<int>(boardM.LevelData.TreasureMonster);
            End();
        }
        private void No(int i)
        {
            boardM.SetCurProperty(0);
            End();
        }

        private void End()
        {
            EndAction(true);
        }
    }
}
