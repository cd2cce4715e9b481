/*
 * Seeds the board's event randomness and plays the current event through EventManager as a
 * NodeCanvas action, reporting success once PlayEvent calls back End.
 */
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
    

    public class RoleEventStartShow : ActionTask
    {
        private EventManager eventM;
        private BoardManager boardM;


        protected override string OnInit()
        {
            eventM = GameManagerEntry.GetManager<EventManager>();
            boardM = GameManagerEntry.GetManager<BoardManager>();
            return base.OnInit();
        }

        protected override void OnExecute()
        {
            boardM.InitEvtSeed();
            // The action keeps running until the event invokes this callback.
            eventM.PlayEvent(End);
        }

        private void End()
        {
            EndAction(true);
        }

    }
}
