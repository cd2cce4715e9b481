using System;
using NodeCanvas.Framework;

namespace RensaNix.CatRun.Procedure.Main
{
    /// <summary>An action of the level's procedure: it runs a step of the run and ends when the step calls back.</summary>
    public class ProcedureStep : ActionTask
    {
        private readonly Action<Map.EndAction> _run;

        public ProcedureStep(Action<Map.EndAction> run)
        {
            _run = run;
        }

        protected override void OnExecute()
        {
            _run(() => EndAction(true));
        }
    }
}
