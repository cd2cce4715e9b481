/*
 * The battle's objects in the "Main" scene, as the scene file holds them: the battle's managers
 * (with the pool's prefabs: the hand card, the effects as blank placeholders, the HUD numbers),
 * the player and enemy entities, the battle root (camera and models, inactive until
 * ActivateBattle) and the battle form (inactive too): both roles' panels, the HUDs, the player's
 * controls, the reward page, the tips boards and the menu button. Taps and long presses reach
 * the methods the inspector wires; a prefab keeps its wiring in PersistentListener components, as
 * Unity keeps persistent listeners in a prefab.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Colorful;
using DigitalRubyShared;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Map.Battle.Achievement;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Map.Battle.Particle;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.UI.Widget;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static RensaNix.CatRun.Host.SceneParts;

namespace RensaNix.CatRun.Host
{
    /// <summary>
    /// Builds the battle objects in order: the managers with their pool, the two entities, the
    /// battle root, the form, and finally the manager's wiring to all of them. Set and Listen take
    /// field, event and method names as strings. Renaming one in the battle classes therefore
    /// breaks the scene at run time, not at compile time.
    /// </summary>
    public static class BattleScene
    {
        /// <summary>How many dice a role can have on the site.</summary>
        public const int SiteDiceCount = 5;

        /// <summary>
        /// The controller gets this many item slots, BattleItem1 to BattleItem3, with Index 0 to 2.
        /// </summary>
        public const int BattleItemCount = 3;

        /// <summary>
        /// The reward page gets RewardCard1 to RewardCard3, with Index 0 to 2.
        /// </summary>
        public const int RewardCardCount = 3;

        /// <summary>
        /// The root is built before the form because the reward page needs the root's camera. The
        /// manager is wired last, once both exist.
        /// </summary>
        public static void Build()
        {
            var managers = new GameObject("BattleManagers");
            BattleManager battleManager = managers.AddComponent<BattleManager>();
            // CardParticleColors gets four colours; which colour serves what is decided by the
            // code that reads them.
            managers.AddComponent<BattleConfig>().CardParticleColors = new List<Color>
            {
                new Color(1f, 0.3f, 0.3f), new Color(0.3f, 0.6f, 1f), new Color(0.3f, 1f, 0.4f), new Color(1f, 0.8f, 0.2f)
            };
            managers.AddComponent<RewardManager>();
            managers.AddComponent<BattlePropsManager>();
            managers.AddComponent<BattleAchievementManager>();
            managers.AddComponent<CoroutineTaskManager>();
            // The pool lives on the managers' object, with its prefabs under a child of that
            // object.
            BuildPool(managers);

            var player = new GameObject("PlayerEntity");
            PlayerEntity playerEntity = player.AddComponent<PlayerEntity>();
            player.AddComponent<BattlePlayerController>().SelectUpdateDuration = 0.3f;
            var enemy = new GameObject("EnemyEntity");
            EnemyEntity enemyEntity = enemy.AddComponent<EnemyEntity>();

            // The camera is passed out of the root so that the form's reward page can be given it.
            GameObject root = BuildBattleRoot(out Camera camera);
            GameObject form = BuildForm(playerEntity, enemyEntity, camera);

            Set(battleManager, "_playerEntity", playerEntity);
            Set(battleManager, "_enemyEntity", enemyEntity);
            Set(battleManager, "_uiFormBattle", form.GetComponent<UIFormBattle>());
            Set(battleManager, "_battleRoot", root);
            // This is the Animator added to the root first thing in BuildBattleRoot, read back
            // with GetComponent.
            Set(battleManager, "_battleAnimator", root.GetComponent<Animator>());
        }

        // ---------------------------------------------------------------- battle root

        private static GameObject BuildBattleRoot(out Camera camera)
        {
            var root = new GameObject("BattleRoot");
            root.AddComponent<Animator>();
            // The camera and its screen effects share one child of the root.
            GameObject cameraObject = Child(root, "BattleCamera");
            camera = cameraObject.AddComponent<Camera>();
            cameraObject.AddComponent<BrightnessContrastGamma>();
            cameraObject.AddComponent<GaussianBlur>();
            cameraObject.AddComponent<AutoFitScreen>();

            Model<RoleModel>(root, "PlayerModel");
            MonsterModel monster = Model<MonsterModel>(root, "MonsterModel");
            // Only the monster model gets decoration children. Each is created inside the call and
            // handed to its field at once.
            Set(monster, "_meshDecoration", Child(monster.gameObject, "MeshDecoration"));
            Set(monster, "_imageDecoration", Child(monster.gameObject, "ImageDecoration"));
            // The root is switched off only after every child and component is in place.
            // GameHost's screen lists only objects active in the hierarchy, so nothing under the
            // root shows until it is switched on.
            root.SetActive(false);
            return root;
        }

        /// <summary>
        /// Each model gets a child named polySurface2 with a renderer and its own material. The
        /// model component is added last, so that child already exists if the model looks for it
        /// when it wakes.
        /// </summary>
        private static T Model<T>(GameObject parent, string name) where T : RoleModel
        {
            GameObject model = Child(parent, name);
            Child(model, "polySurface2").AddComponent<MeshRenderer>().sharedMaterial = new Material();
            return model.AddComponent<T>();
        }

        // ---------------------------------------------------------------- pool

        private static void BuildPool(GameObject managers)
        {
            PoolManager pool = managers.AddComponent<PoolManager>();
            GameObject prefabs = Child(managers, "Prefabs");
            // The templates sit under an inactive object, so they are never active in the
            // hierarchy and never listed on screen; only spawned copies take part.
            prefabs.SetActive(false);
            var items = new List<PoolManager.PoolItem>();
            // Moves the prefab under Prefabs, keeping its local transform, and records it under
            // its object name. The pool must therefore be asked for an item by that exact name.
            void Register(GameObject prefab, float despawnDelay)
            {
                prefab.transform.SetParent(prefabs.transform, false);
                items.Add(new PoolManager.PoolItem { Name = prefab.name, Prefab = prefab, DespawnDelay = despawnDelay });
            }

            // The hand card is registered with a despawn delay of 0, and SiteToTotalPoint with 1
            // s.
            Register(HandCard(), 0);
            Register(SiteToTotalPoint(), 1f);
            // Each tips prefab holds one text named after it, for example NormalHealTipsText, and
            // a spawned number shows on screen under that name.
            foreach (string tips in new[] { "NormalHealTips", "CritDamageTips", "NormalDamageTips", "FatigueDamageTips" })
            {
                var prefab = new GameObject(tips);
                Text(prefab, tips + "Text");
                Register(prefab, 1f);
            }
            // Effects that their ability despawns itself stay; the others go back after a second.
            foreach (string effect in new[] { "ActiveAbility_3_b", "ActiveAbility_4_b", "ActiveAbility_5_c" })
            {
                var prefab = new GameObject(effect);
                // Each of these effects carries its animator on a child named Particle rather than
                // on itself.
                Child(prefab, "Particle").AddComponent<Animator>();
                Register(prefab, 0);
            }
            foreach (string effect in new[]
                     {
                         "SiteDiceEffect", "HandDiceEffect", "ReplenishDiceAnimation", "Fire2", "AttackEffect", "BuffEffect",
                         "Props_all_a", "Ability_TotalPointUp", "AbilityEffect", "ActiveAbility_1_a", "ActiveAbility_2_a", "ActiveAbility_2_b",
                         "ActiveAbility_2_c", "ActiveAbility_3(4)_a", "ActiveAbility_4_c", "ActiveAbility_4_d",
                         "ActiveAbility_5(6)_a", "ActiveAbility_5_b", "ActiveAbility_5_d", "ActiveAbility_5_e",
                         "ActiveAbility_6_b", "ActiveAbility_6_c", "ActiveAbility_7(8)_a", "ActiveAbility_8_b"
                     })
            {
                // These are bare objects with no components, registered with a 1 s delay.
                Register(new GameObject(effect), 1f);
            }
            // The pool receives the whole list at once, after every prefab has been moved under
            // Prefabs.
            Set(pool, "_items", items);
        }

        /// <summary>A die in the hand: the visible part (GetChild(0)) with its parts; a tap plays it, a hold tells its ability.</summary>
        private static GameObject HandCard()
        {
            var card = new GameObject("HandCard");
            UIHandDiceInfo info = card.AddComponent<UIHandDiceInfo>();
            // GetChild(0) on the card finds Visual only because Visual is made before any other
            // child; a child created earlier would take index 0.
            GameObject visual = Child(card, "Visual");
            visual.AddComponent<Animator>();
            UITipsHandDice tips = visual.AddComponent<UITipsHandDice>();
            Mesh(visual, "DiceIcon");
            // MaxPoint is a mesh child with a text child of its own named MaxPointText.
            Text(Mesh(visual, "MaxPoint"), "MaxPointText");
            Sprite(visual, "HighLight");
            Sprite(visual, "Icon");
            Sprite(visual, "HighLight2");
            Child(visual, "Effect");
            Mesh(visual, "Border");
            // The light sits two levels down, dianshu_light then main, and the particle system is
            // made there.
            Child(Child(visual, "dianshu_light"), "main").AddComponent<ParticleSystem>();

            var tap = Recognizer<TapGestureRecognizerComponentScript>(card);
            // One tap reaches both the card info and its tips, each through its own
            // PersistentListener on the card. The hold reaches only the tips.
            Listen(tap, info, "OnTap");
            Listen(tap, tips, "OnTap");
            Listen(Recognizer<LongPressGestureRecognizerComponentScript>(card), tips, "OnLongPress");
            return card;
        }

        /// <summary>The particles a placed die sends to its role's total point.</summary>
        private static GameObject SiteToTotalPoint()
        {
            var effect = new GameObject("SiteToTotalPoint");
            ParticleSystem particles = effect.AddComponent<ParticleSystem>();
            // With collision messages on, particle hits are reported on this object, where the
            // trigger component sits.
            particles.SendCollisionMessages = true;
            particles.StartLifetime = 0.5f;
            ParticleScattering scattering = effect.AddComponent<ParticleScattering>();
            scattering.Amplitude = 1f;
            scattering.Radius = 0.2f;
            scattering.EaseType = DG.Tweening.Ease.OutCubic;
            scattering.MoveTimePercent = 0.8f;
            ParticleCollisionTrigger trigger = effect.AddComponent<ParticleCollisionTrigger>();
            ParticleSystem hit = Child(effect, "Hit").AddComponent<ParticleSystem>();
            // Hit does not play when it wakes; it waits for the trigger's Callback event, wired
            // below, to call its Play.
            hit.PlayOnAwake = false;
            // The general Listen overload is used, naming the Callback field, because this source
            // is not a gesture recognizer.
            Listen(trigger, "Callback", hit, "Play");
            return effect;
        }

        // ---------------------------------------------------------------- form

        private static GameObject BuildForm(PlayerEntity player, EnemyEntity enemy, Camera camera)
        {
            var form = new GameObject("UIFormBattle");
            UIFormBattle formBattle = form.AddComponent<UIFormBattle>();
            // The round and stage texts sit directly under the form, named TextRound and
            // TextStage.
            Set(formBattle, "_textRound", Text(form, "TextRound"));
            Set(formBattle, "_textStage", Text(form, "TextStage"));

            // The player's panel is built first. Controller below reads the panel's active ability
            // button, which Role makes only for a PlayerEntity.
            UIFormRole playerForm = Role(form, "UIFormPlayer", "Player", player);
            UIFormRole enemyForm = Role(form, "UIFormEnemy", "Enemy", enemy);
            // The enemy's hand bar goes under the enemy panel and into the enemy entity's field.
            // The player's hand bar goes to the controller instead.
            Set(enemy, "_uiHandDiceBar", HandBar(enemyForm.gameObject, "EnemyHandDiceBar", enemyForm));
            Set(formBattle, "_uiFormPlayer", playerForm);
            Set(formBattle, "_uiFormEnemy", enemyForm);
            Set(formBattle, "_playerHud", Hud(form, "PlayerHud"));
            Set(formBattle, "_enemyHud", Hud(form, "EnemyHud"));
            Set(formBattle, "_uiFormPlayerController", Controller(form, playerForm));
            Set(formBattle, "_uiRewardPage", RewardPage(form, camera));

            GameObject menu = Child(form, "BattleMenu");
            Listen(Recognizer<TapGestureRecognizerComponentScript>(menu), menu.AddComponent<UIBattleMenu>(), "OnTap");

            var boards = new List<TextMeshProUGUI>();
            foreach (string board in new[] { "TipsBoard", "DiceTipsBoard", "PassiveTipsBoard" })
            {
                TextMeshProUGUI text = Text(form, board);
                // Each tips board starts hidden. The form gets the list in the order TipsBoard,
                // DiceTipsBoard, PassiveTipsBoard.
                text.gameObject.SetActive(false);
                boards.Add(text);
            }
            Set(formBattle, "_tipsBoards", boards);
            // The form is switched off last, so GameHost lists none of it until it is switched on.
            form.SetActive(false);
            return form;
        }

        /// <summary>One role's panel; side ("Player", "Enemy") names its texts, so that the screen tells them apart.</summary>
        private static UIFormRole Role(GameObject form, string name, string side, RoleEntity entity)
        {
            GameObject panel = Child(form, name);
            UIFormRole role = panel.AddComponent<UIFormRole>();

            GameObject hp = Child(panel, "Hp");
            Mesh(hp, null);
            Set(role, "_hpBar", hp.AddComponent<CustomProgressBar>());
            // GameHost finds objects by name and takes the first match, so PlayerHpText and
            // EnemyHpText must differ for the enemy's to be reached.
            Text(hp, side + "HpText");
            Tips<UITipsHp>(hp);

            GameObject attack = Child(panel, "Attack");
            Text(attack, "TextAttack");
            Child(attack, "Effect");
            UITipsAttack tipsAttack = Tips<UITipsAttack>(attack);
            // Of the panel's tips, the attack tips is the one handed the role's entity here.
            Set(tipsAttack, "_roleEntity", entity);
            Set(role, "_uiTipsAttack", tipsAttack);

            GameObject totalPointRoot = Child(panel, "TotalPointRoot");
            GameObject totalPoint = Child(totalPointRoot, "TotalPoint");
            totalPoint.AddComponent<Animator>();
            Text(totalPoint, side + "TotalPointText");
            Sprite(totalPoint, "Highlight");
            // The total point component goes on the TotalPoint object that holds the animator, not
            // on its text child.
            Set(role, "_textTotalPoint", totalPoint.AddComponent<UITotalPointText>());
            Tips<UITipsTotalPoint>(totalPoint);

            Set(role, "_uiSiteDiceShowBar", SiteDiceBar(panel, side));

            var passives = new List<UITipsPassiveAbility>();
            // Three passive icons per side, named PlayerPassive1 to PlayerPassive3 or
            // EnemyPassive1 to EnemyPassive3, are given to the role in that order.
            for (int i = 1; i <= 3; i++) passives.Add(Passive(panel, side + "Passive" + i));
            Set(role, "_uiPassiveAbilityIcons", passives);

            // The enemy's panel gets no active ability button, so that field stays unset for it.
            if (entity is PlayerEntity) Set(role, "_uiActiveAbilityButton", ActiveAbilityButton(panel));

            GameObject armor = Child(panel, "Armor");
            Text(armor, "TextArmor");
            Set(role, "_uiTipsArmor", Tips<UITipsArmor>(armor));

            GameObject deck = Child(panel, "CardDeck");
            Text(deck, "TextAmount");
            Set(role, "_uiTipsCardDeck", Tips<UITipsCardDeck>(deck));

            GameObject defense = Child(panel, "Defense");
            defense.AddComponent<Animator>();
            Set(role, "_uiTipsDefense", Tips<UITipsDefense>(defense));
            Set(role, "_defenseRoot", defense.transform);
            // The defense root and tips are assigned while the object is active, and then it is
            // hidden.
            defense.SetActive(false);

            Set(role, "_effectRoot", Child(panel, "Effect").transform);

            GameObject dialogue = Child(panel, "Dialogue");
            dialogue.AddComponent<Animator>();
            Text(dialogue, side + "DialogueText");
            UITipsDialogue tipsDialogue = dialogue.AddComponent<UITipsDialogue>();
            // The dialogue takes a tap but no hold, since its tips is added directly rather than
            // through Tips.
            Listen(Recognizer<TapGestureRecognizerComponentScript>(dialogue), tipsDialogue, "OnTap");
            Set(role, "_uiTipsDialogue", tipsDialogue);
            dialogue.SetActive(false);
            return role;
        }

        /// <summary>The placed dice: slots SiteDice1.. in a row, each with the parts UISiteDiceInfo finds.</summary>
        private static UISiteDiceShowBar SiteDiceBar(GameObject panel, string side)
        {
            GameObject bar = Child(panel, "SiteDiceBar");
            for (int i = 1; i <= SiteDiceCount; i++)
            {
                GameObject dice = Child(bar, "SiteDice" + i);
                // Slots step 1.2 along x, so SiteDice1 sits at 1.2 and SiteDice5 at 6.
                dice.transform.localPosition = new Vector3(i * 1.2f, 0, 0);
                dice.AddComponent<Animator>();
                // Texts are named per side and slot, for example EnemyDicePoint3.
                Text(dice, side + "DicePoint" + i);
                Sprite(dice, "HighLight");
                Sprite(dice, "Icon");
                Sprite(dice, "PercentBar");
                Child(Child(dice, "LightEnd"), "main").AddComponent<ParticleSystem>();
                Child(dice, "Effect");
                Mesh(dice, "Border");
                Mesh(dice, "DiceIcon");
                Child(Child(dice, "dianshu_light"), "main").AddComponent<ParticleSystem>();
                Tips<UITipsSiteDice>(dice);
            }
            Child(bar, "ObjectPool");
            // The bar component is added after the five slots and the ObjectPool child, so they
            // already exist if it looks them up when it wakes.
            UISiteDiceShowBar showBar = bar.AddComponent<UISiteDiceShowBar>();
            // Delays in seconds: 0.2 to show and 0.1 to hide, the same values the hand bars get.
            Set(showBar, "_showEffectDelay", 0.2f);
            Set(showBar, "_hideEffectDelay", 0.1f);
            return showBar;
        }

        private static UITipsPassiveAbility Passive(GameObject panel, string name)
        {
            GameObject icon = Child(panel, name);
            Child(icon, "Image").AddComponent<Image>();
            icon.AddComponent<Animator>();
            Sprite(icon, "Highlight");
            Sprite(icon, "Close");
            Child(icon, "Effect");
            GameObject badge = Child(icon, "SmallTips");
            Text(badge, "TextTips");
            // The small tips badge starts hidden.
            badge.SetActive(false);
            UITipsPassiveAbility passive = Tips<UITipsPassiveAbility>(icon);
            // Marked as passive tips. The icon takes a tap to OnTap, and a hold through Tips.
            Set(passive, "_tipsType", UIFormBattle.TipsType.Passive);
            Listen(Recognizer<TapGestureRecognizerComponentScript>(icon), passive, "OnTap");
            return passive;
        }

        private static UIActiveAbilityButton ActiveAbilityButton(GameObject panel)
        {
            GameObject button = Child(panel, "ActiveAbility");
            // A null name puts the mesh renderer on the button object itself.
            Mesh(button, null);
            Sprite(button, "Icon");
            button.AddComponent<Animator>();
            UIActiveAbilityButton active = Tips<UIActiveAbilityButton>(button);
            // Sprite returns the new SpriteRenderer, so the Highlight child's renderer itself goes
            // into _highlight.
            Set(active, "_highlight", Sprite(button, "Highlight"));
            Set(active, "_animator", button.GetComponent<Animator>());
            // The particle system is made on a Particle child and handed to the field in one step.
            Set(active, "_particleSystem", Child(button, "Particle").AddComponent<ParticleSystem>());
            Listen(Recognizer<TapGestureRecognizerComponentScript>(button), active, "OnTap");
            return active;
        }

        private static UIFormHud Hud(GameObject form, string name)
        {
            GameObject hud = Child(form, name);
            UIFormHud formHud = hud.AddComponent<UIFormHud>();
            // The same Animator is added to the HUD object and put into the HUD's field.
            Set(formHud, "_animator", hud.AddComponent<Animator>());
            return formHud;
        }

        // ---------------------------------------------------------------- player's controls

        private static UIFormPlayerController Controller(GameObject form, UIFormRole playerForm)
        {
            GameObject panel = Child(form, "UIFormPlayerController");
            UIFormPlayerController controller = panel.AddComponent<UIFormPlayerController>();
            Set(controller, "_buttonConfirm", HighLightButton(panel, "ButtonConfirm", "END TURN"));
            Set(controller, "_buttonRunaway", HighLightButton(panel, "ButtonRunaway", "RUN"));
            // The list holds the player panel's button, which is set only because Role was called
            // with the PlayerEntity. For an enemy panel, this property would have nothing behind
            // it.
            Set(controller, "_activeAbilityButtons", new List<UIActiveAbilityButton> { playerForm.UIActiveAbilityButton });

            // The player's hand draws on the player panel's card deck, through HandBar.
            Set(controller, "_handDiceSelectionBar", HandBar(panel, "HandDiceBar", playerForm));

            GameObject confirmDie = Child(panel, "ConfirmDie");
            GameObject confirmDieButton = Child(confirmDie, "ButtonConfirmDie");
            Set(controller, "_buttonConfirmDie", confirmDieButton.AddComponent<Button>());
            // The confirm button and its "You died" text share one object.
            Text(confirmDieButton, "ConfirmDieText", "You died");
            // The death prompt waits hidden until a battle is lost.
            confirmDie.SetActive(false);

            GameObject playerState = Child(panel, "PlayerStateTips");
            Tips<UITipsPlayerState>(playerState);
            Set(controller, "_objectPlayerStateTips", playerState);

            GameObject crit = Child(panel, "CritTips");
            Text(crit, "CritText");
            Child(crit, "Fire").AddComponent<ParticleSystem>();
            Child(crit, "Dust").AddComponent<ParticleSystem>();
            Child(crit, "Pointlight").AddComponent<Light>();
            Tips<UITipsCrit>(crit);
            Set(controller, "_objectCritTips", crit);

            var items = new List<UIBattleInteractiveItem>();
            for (int i = 0; i < BattleItemCount; i++)
            {
                GameObject slot = Child(panel, "BattleItem" + (i + 1));
                slot.AddComponent<Animator>();
                Sprite(slot, "ItemIcon");
                Sprite(slot, "Highlight");
                UIBattleInteractiveItem item = Tips<UIBattleInteractiveItem>(slot);
                // Index is a public field set directly, 0 for BattleItem1.
                item.Index = i;
                Listen(Recognizer<TapGestureRecognizerComponentScript>(slot), item, "OnTap");
                items.Add(item);
            }
            Set(controller, "_uiBattleItems", items);

            // BlockControl is an empty object that the controller holds.
            GameObject block = Child(panel, "BlockControl");
            Set(controller, "_objectBlockControl", block);
            Set(controller, "_uiBuffRoot", Child(panel, "BuffRoot").transform);
            return controller;
        }

        /// <summary>A role's hand: the cards spawned in a row across DiceRectArea, coming from the role's deck.</summary>
        private static UIHandDiceSelectionBar HandBar(GameObject parent, string name, UIFormRole role)
        {
            GameObject handBar = Child(parent, name);
            // DiceRectArea gets a sizeDelta 9 wide and 1.5 high.
            Child(handBar, "DiceRectArea").AddComponent<RectTransform>().sizeDelta = new Vector2(9, 1.5f);
            Child(handBar, "ObjectPool");
            UIHandDiceSelectionBar selectionBar = handBar.AddComponent<UIHandDiceSelectionBar>();
            Set(selectionBar, "_showEffectDelay", 0.2f);
            Set(selectionBar, "_hideEffectDelay", 0.1f);
            // Reads the deck from a role already built by Role, where the deck tips is set.
            // HandBar must therefore be called after Role for that side.
            Set(selectionBar, "_diceRepository", role.UITipsCardDeck.transform);
            // The player's bar and the enemy's bar both get direction 1.
            Set(selectionBar, "_direction", 1);
            return selectionBar;
        }

        private static UIHighLightButton HighLightButton(GameObject panel, string name, string label)
        {
            GameObject button = Child(panel, name);
            button.AddComponent<Animator>();
            Sprite(button, "HighLight");
            UIHighLightButton highLight = button.AddComponent<UIHighLightButton>();
            // The label sits on a child named after the button, for example ButtonConfirmText, and
            // is also held in the button's _text.
            Set(highLight, "_text", Text(button, name + "Text", label));
            Listen(Recognizer<TapGestureRecognizerComponentScript>(button), highLight, "OnTap");
            return highLight;
        }

        // ---------------------------------------------------------------- rewards

        private static UIRewardPage RewardPage(GameObject form, Camera camera)
        {
            GameObject page = Child(form, "UIRewardPage");
            for (int i = 0; i < RewardCardCount; i++)
            {
                GameObject card = Child(page, "RewardCard" + (i + 1));
                card.AddComponent<Animator>();
                Text(card, "RewardText" + (i + 1));
                Sprite(card, "Highlight");
                Child(Child(card, "Image"), "Content").AddComponent<Image>();
                UIRewardItem item = card.AddComponent<UIRewardItem>();
                // Reward cards are indexed 0 to 2 in creation order, and each card's tap reaches
                // its own item.
                item.Index = i;
                Listen(Recognizer<TapGestureRecognizerComponentScript>(card), item, "OnTap");
            }
            GameObject close = Child(page, "ButtonClose");
            // ButtonClose has a Button, so GameHost's click reaches it as a click handler, not
            // through a tap recognizer.
            close.AddComponent<Button>();
            close.AddComponent<Animator>();
            Text(close, "ButtonCloseText", "Skip");
            Text(page, "TextInfo", "Choose a reward").gameObject.AddComponent<Animator>();
            UIRewardPage rewardPage = page.AddComponent<UIRewardPage>();
            // The camera goes into a public field, set directly rather than with Set.
            rewardPage.BattleCamera = camera;
            // The page is hidden inside a form that is hidden as well.
            page.SetActive(false);
            return rewardPage;
        }

        // ---------------------------------------------------------------- helpers

        private static SpriteRenderer Sprite(GameObject parent, string name) => Child(parent, name).AddComponent<SpriteRenderer>();

        /// <summary>A mesh with its own material, on a new child, or on the object itself when name is null.</summary>
        private static GameObject Mesh(GameObject parent, string name)
        {
            // A null name puts the renderer on parent itself. Either way the material is new, so
            // no two meshes share one.
            GameObject go = name == null ? parent : Child(parent, name);
            go.AddComponent<MeshRenderer>().sharedMaterial = new Material();
            return go;
        }

        /// <summary>A tips component, with the long-press recognizer that shows it while held.</summary>
        private static T Tips<T>(GameObject go) where T : UIBaseTips
        {
            // Every tips made here takes a long press to OnLongPress; where a tap is needed, the
            // caller adds it.
            T tips = go.AddComponent<T>();
            Listen(Recognizer<LongPressGestureRecognizerComponentScript>(go), tips, "OnLongPress");
            return tips;
        }

        /// <summary>
        /// Gesture recognizers report through GestureStateUpdated, so this overload only supplies
        /// that field's name.
        /// </summary>
        private static void Listen(GestureRecognizerComponentScriptBase recognizer, Component target, string method) =>
            Listen(recognizer, nameof(GestureRecognizerComponentScriptBase.GestureStateUpdated), target, method);

        private static void Listen(Component source, string unityEvent, Component target, string method)
        {
            // The listener goes on the source's object, so the source gets its listener when that
            // object first wakes.
            PersistentListener listener = source.gameObject.AddComponent<PersistentListener>();
            listener.Source = source;
            listener.Event = unityEvent;
            listener.Target = target;
            listener.Method = method;
        }
    }

    /// <summary>
    /// A listener set in the inspector: when its object wakes, the target's method is added to the
    /// source's UnityEvent field. It is copied with its prefab and points at the copy's parts.
    /// </summary>
    public class PersistentListener : MonoBehaviour
    {
        /// <summary>
        /// Source holds the event field named by Event; Target's method named by Method is added to
        /// that event.
        /// </summary>
        public Component Source;
        public string Event;
        public Component Target;
        public string Method;

        /// <summary>
        /// Type.GetField with only a name finds public fields, so Event must name a public field of
        /// Source. Method must name a method of Target whose signature matches the event's listener
        /// type, or CreateDelegate throws.
        /// </summary>
        private void Awake()
        {
            FieldInfo field = Source.GetType().GetField(Event);
            // A field that is still null gets a new event from its parameterless constructor.
            object unityEvent = field.GetValue(Source) ?? Activator.CreateInstance(field.FieldType);
            // The event is written back in either case, so the source holds the very instance the
            // listener is added to.
            field.SetValue(Source, unityEvent);
            MethodInfo addListener = unityEvent.GetType().GetMethod("AddListener");
            // The delegate type comes from AddListener's parameter, so the same code serves events
            // with or without arguments.
            Type action = addListener.GetParameters()[0].ParameterType;
            addListener.Invoke(unityEvent, new object[] { Delegate.CreateDelegate(action, Target, Method) });
        }
    }
}
