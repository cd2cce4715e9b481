/*
 * Battle-reward tests built on BattleUITest. A helper wins a round by giving the player large
 * round modifiers, and the tests then check which reward cards are offered, what a pick changes
 * and how repeated rewards merge. Later battles are started by filling ContinueMonsters and
 * restarting the procedure at BattleStart.
 */
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Host;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Role;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class RewardTests : BattleUITest
    {
        /// <summary>
        /// Each call builds a new entity from the cached reward data for that id, so calling it
        /// twice gives two separate entities to add.
        /// </summary>
        private static RewardEntity NewReward(int id) =>
            RewardEntity.ToEntity(GameManagerEntry.GetManager<DataManager>().RewardDataCache[id]);

        private void WinTheRound()
        {
            // The enemy gets InitState(1) and the player gets round modifiers of 50 to total
            // points and attack, so a single PlayRound is expected to end in BattleWin.
            Enemy.RoleState.InitState(1);
            Player.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).AddModifier(ModifierType.Round, new AttributeModifier(50));
            Player.RoleState.GetAttribute(AttributeName.Attack).AddModifier(ModifierType.Round, new AttributeModifier(50));
            PlayRound();
            Assert.Equal("BattleWin", State);
        }

        [Fact]
        public void Win_OffersTheSuitableRewards_APickChangesThePlayer_AndTheStateTipListsThem()
        {
            StartWithItems(1);
            // Adding reward 1 MaxAmount times fills it to its maximum, which is why it is missing
            // from the offer below.
            for (int i = 0; i < RewardEntity.MaxAmount; i++) Player.RoleState.AddReward(NewReward(1), true);
            WinTheRound();

            // Pool 1 holds rewards 1 to 5: 4 does not suit the Knight's ability, 1 is held at its maximum.
            IReadOnlyList<RewardEntity> offered = GameManagerEntry.GetManager<RewardManager>().RewardEntities;
            Assert.Equal(new[] { 2, 3, 5 }, offered.Select(reward => reward.Id).OrderBy(id => id));
            int attackCard = offered.ToList().FindIndex(reward => reward.Id == 2);
            // Card names count from 1 while the list index counts from 0, so offer index 0 is
            // shown as RewardText1 and RewardCard1.
            Assert.Contains("RewardText" + (attackCard + 1) + ": " + offered[attackCard].GetContentDescription(), Screen());
            int attack = Player.RoleState.Attack;

            Host.Execute("click RewardCard" + (attackCard + 1));
            Host.Wait(2);
            Assert.False(State.StartsWith("Battle"));
            // After the pick and a two-second wait, the state has left Battle, attack is one
            // higher, and two entities are held: reward 1 and the picked reward 2.
            Assert.Equal(attack + 1, Player.RoleState.Attack);
            Assert.Equal(2, Player.RoleState.RewardEntities.Count);

            GameDef.Get.ContinueMonsters.Clear();
            GameDef.Get.ContinueMonsters.Add(1);
            // Monster 1 is queued and the procedure is restarted at BattleStart to open the next
            // battle.
            Procedure.behaviour.Start(Procedure.behaviour.GetState("BattleStart"));
            Host.Wait(0.1f);
            Assert.Contains("TextRound: ", Screen()); // the next battle opens without the last one's round
            WaitForTurn();
            string tips = HoldTip("PlayerStateTips");
            // The player-state tip board equals the merged reward tips and contains the attack
            // "+1" line from the picked reward.
            Assert.Equal("TipsBoard: " + Player.RoleState.GetMergeRewardTips(), tips);
            Assert.Contains(string.Format(ScriptLocalization.Get("Data/Buff/Attack"), "+1"), tips);
        }

        [Fact]
        public void Win_WithFewerSuitableRewardsThanCards_ShowsOnlyThose()
        {
            // Monster 2's pool 2 holds rewards 2, 4 and 5, of which 4 does not suit the Knight.
            StartWithItems(2);
            WinTheRound();
            List<string> screen = Screen();
            // Two suitable rewards give two reward text lines and no third card object.
            Assert.Equal(2, screen.Count(line => line.StartsWith("RewardText")));
            Assert.Null(Host.Find("RewardCard3"));

            Host.Execute("click RewardCard2");
            Host.Wait(2);
            Assert.False(State.StartsWith("Battle"));
            // Picking the second card leaves exactly one held reward.
            Assert.Single(Player.RoleState.RewardEntities);

            // With rewards 2 and 5 held at their maximum, the next win offers nothing.
            for (int i = 0; i < RewardEntity.MaxAmount; i++)
            {
                Player.RoleState.AddReward(NewReward(2), true);
                Player.RoleState.AddReward(NewReward(5), true);
            }
            GameDef.Get.ContinueMonsters.Clear();
            GameDef.Get.ContinueMonsters.Add(2);
            Procedure.behaviour.Start(Procedure.behaviour.GetState("BattleStart"));
            Host.Wait(0.1f);
            WaitForTurn();
            // These are the same steps as WinTheRound, but here the check is that, after two
            // seconds, the state has left Battle with no reward text shown.
            Enemy.RoleState.InitState(1);
            Player.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).AddModifier(ModifierType.Round, new AttributeModifier(50));
            Player.RoleState.GetAttribute(AttributeName.Attack).AddModifier(ModifierType.Round, new AttributeModifier(50));
            PlayRound();
            Host.Wait(2);
            Assert.False(State.StartsWith("Battle"));
            Assert.DoesNotContain(Screen(), line => line.StartsWith("RewardText"));
        }

        [Fact]
        public void Merge_AddsTheRolls_AndTheSavedSeedsRollThemAgain()
        {
            // A host is started first so that the data managers NewReward reads from exist.
            new GameHost().Start();
            var role = new RoleState("Cat", 30, 2, 0, 0, 1.5f, -0.5f);
            role.AddReward(NewReward(1), true);
            role.AddReward(NewReward(1), true);

            // Two adds of reward 1 merge into one entity holding two seeds. The HP tip shows the
            // max HP gained above the 30 given to the constructor.
            RewardEntity held = Assert.Single(role.RewardEntities);
            Assert.Equal(2, held.Seeds.Count);
            Assert.Equal(string.Format(ScriptLocalization.Get("Data/Buff/Hp"), "+" + (role.MaxHp - 30)), role.GetMergeRewardTips());
            // An ArchiveReward with the same id and seeds rebuilds an entity with the same
            // description, so saved seeds reproduce the same rolls.
            var saved = new ArchiveRoleData.ArchiveReward { Id = 1, Seeds = held.Seeds };
            Assert.Equal(held.GetContentDescription(), RewardEntity.ToEntity(saved).GetContentDescription());
        }
    }
}
