/*
 * Shows the death summary and handles its two exits. SetWindowActive stores a callback, writes the
 * level, round and survival time, and fills a scroll list with pooled icons for newly unlocked
 * equipment. Go (SetWindowNative) resets inherited progress and the player level, saves, clears
 * the unlocked list and sets HoldAfterDead false. Hold (SetWindowNativeHold) clears the equipment
 * and pack bars and continuing events, sets HoldAfterDead true, and opens the loading window with
 * a rebirth animation. Both exits return the icons to their pool and run the callback once.
 */
namespace RensaNix.CatRun.Map
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using I2.Loc;
    using RensaNix.CatRun.GameFramework.Base;
    using RensaNix.CatRun.GameFramework.LoadSave;
    using RensaNix.CatRun.GameFramework.Template;
    using TMPro;
    using RensaNix.CatRun.Procedure.Main;
    using RensaNix.CatRun.Item.Equipment;
    
    public class DeadInfoUIManager : GameManagerComponent
    {
        /// <summary>
        /// Callback supplied by SetWindowActive; each exit invokes it once and then nulls it, so a
        /// repeated click cannot run it again.
        /// </summary>
        protected EndAction _cb = null;

        private GameObject _simpleImage = null;
        private TextMeshProUGUI _otherText;

        private Transform _equipContainer;
        private Button _go;
        private Button _hold;

        private BoardManager boardM = null;
        private Player playerM = null;
        private BuildUpUIManager buildUIM = null;
        private MainProcedureManager mainProcedureM = null;
        private LoadingUIManager loadUIM = null;

        protected override void Awake()
        {
            base.Awake();
            _otherText = transform.Find("Panel/Bg/Info/OtherText").GetComponent<TextMeshProUGUI>();
			
			_equipContainer = transform.Find("Panel/Bg/Bg/Scroll View/Viewport/Content");
			_go=transform.Find("Panel/Bg/Go").GetComponent<Button>();
            _go.onClick.AddListener(SetWindowNative);
			_hold=transform.Find("Panel/Bg/Hold").GetComponent<Button>();
            _hold.onClick.AddListener(SetWindowNativeHold);
			
			// The first child of the scene object named SimpleImagePool carries the
			// SimpleObjectPool that supplies every equipment icon, so that object must exist when
			// this window wakes.
			_simpleImage=GameObject.Find("SimpleImagePool").transform.GetChild(0).gameObject;
        }

        /// <summary>
        /// Managers are fetched in Start, not Awake, so SetWindowActive must not be called before
        /// Start has run or SetOtherText will dereference null fields.
        /// </summary>
        void Start()
        {
            boardM = GameManagerEntry.GetManager<BoardManager>();
            playerM = GameDef.Get.Player;
            buildUIM = GameManagerEntry.GetManager<BuildUpUIManager>();
            mainProcedureM = GameManagerEntry.GetManager<MainProcedureManager>();
            loadUIM = GameManagerEntry.GetManager<LoadingUIManager>();
        }
		
        private void SetOtherText()
        {
            int numRound = boardM.GetCurrentPath();
            int numSecond = SingletonBehaviour<LoadSave>.Instance.UpdateAllSeconds(false);

            int numLevel = playerM.Level;
            // Example: 3725 seconds gives 1 hour, 2 minutes and 5 seconds. Each part that is zero
            // is left out, so 120 seconds prints only minutes, and 0 seconds leaves timeStr empty.
            TimeSpan t = TimeSpan.FromSeconds(numSecond);

            string timeStr = string.Empty;
            if (t.Hours > 0)
            {
                timeStr = $"{timeStr}{t.Hours}{I2.Loc.ScriptLocalization.Map_DeadInfo_Time.Hour}";
            }
            if (t.Minutes > 0)
            {
                timeStr = $"{timeStr}{t.Minutes}{I2.Loc.ScriptLocalization.Map_DeadInfo_Time.Minute}";
            }
            if (t.Seconds > 0)
            {
                timeStr = $"{timeStr}{t.Seconds}{I2.Loc.ScriptLocalization.Map_DeadInfo_Time.Second}";
            }

            Debug.Log($" round: {numRound}" + $"LiveTime: {numSecond}" + $" level: {numLevel}");
            // Level is stored from zero, so a stored level 0 is shown as 1.
            _otherText.text = string.Format(I2.Loc.ScriptLocalization.Data_MapInScript_DeadInfoUIManager.DeadInfo, numLevel + 1, numRound, timeStr);
        }

        private void SetUnlockedEquips()
        {
            List<EquipmentEntity> equipments = playerM.GetUnlockEquip();
            foreach (var item in equipments)
            {
                var tmp = _simpleImage.GetComponent<SimpleObjectPool>().GetObject(new Vector3(0, 0, 0));
                tmp.transform.SetParent(_equipContainer, false);

                tmp.transform.GetChild(0).GetComponent<Image>().sprite = item.Icon;
            }
        }

        public void SetWindowActive(EndAction func)
        {
            // The active check makes repeat calls while the window is open do nothing, which keeps
            // the first callback and avoids adding the icons twice.
            if (!this.gameObject.activeSelf)
            {
                _cb = func;
                SetOtherText();
                SetUnlockedEquips();
                this.gameObject.SetActive(true);
            }
        }


        public void SetWindowNativeHold()
        {
            // Children are visited from the last index down, so when a returned icon leaves the
            // container the indices still to visit are unchanged.
            for (int i = _equipContainer.childCount - 1; i >= 0; i--)
            {
                var child = _equipContainer.GetChild(i);
                PooledObject tmpComponent = child.GetComponent<PooledObject>();
                tmpComponent.pool.ReturnObject(child.gameObject);
            }
			// The blackboard flag tells the main procedure which exit was taken; the Go path
			// writes false. It is written before the callback, which may move the procedure on.
			// The unlocked-equipment list is kept on this path.
			mainProcedureM.ProcedureOwner.blackboard.SetValue("HoldAfterDead",true);
            if (_cb != null)
            {
                _cb();
                _cb = null;
            }
            GameManagerEntry.GetManager<EquipBarUIManager>().CleanAllCells();
            GameManagerEntry.GetManager<PackListUIManager>().CleanAllCells();
            GameManagerEntry.GetManager<EventManager>().CleanEventContinue();
            this.gameObject.SetActive(false);
            loadUIM.SetWindowActive();

            GameDef.Get.PlayerUI.SetRebirthAnim();
        }

        public void SetWindowNative()
        {
            // clear heritage
            GameDef.Get.InitHeritageIns(false);
            playerM.Level = 0;
            // 从存档构建
            buildUIM.SetAfterDead(true);
            SingletonBehaviour<LoadSave>.Instance.SaveAfterDead();

            playerM.ClearUnlockEquip();
            for (int i = _equipContainer.childCount - 1; i >= 0; i--)
            {
                var child = _equipContainer.GetChild(i);
                PooledObject tmpComponent = child.GetComponent<PooledObject>();
                tmpComponent.pool.ReturnObject(child.gameObject);
            }
			mainProcedureM.ProcedureOwner.blackboard.SetValue("HoldAfterDead",false);
            if (_cb != null)
            {
                _cb();
                _cb = null;
            }
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Serializable so Unity can store the sentences array when this class is a field of a
    /// component.
    /// </summary>
    [Serializable]
    public class DialogueNew
    {
        public string[] sentences;
    }
}
