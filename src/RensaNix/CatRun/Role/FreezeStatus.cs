/*
 * Freeze status that zeroes the role's dice replenish amount and restores it on removal.
 */
using UnityEngine;

namespace RensaNix.CatRun.Role
{
    public class FreezeStatus : BaseStatus
    {
        public override StatusName StatusName { get; } = StatusName.Freeze;
        
        private const int MaxToss = 0;
        private const int DrawCard = 0;
        private int _drawCardChange;

        protected override void OnInstall()
        {
            // Stores the negated amount; with replenish 3 this is −3, and uninstall computes 0 −
            // (−3) = 3.
            _drawCardChange = -Role.DiceSupplier.ReplenishAmount;
            Role.DiceSupplier.AddMaxPlayCardLimit(MaxToss);
            Role.DiceSupplier.ReplenishAmount = DrawCard;
        }

        protected override void OnUninstall()
        {
            // Removes the same limit value added on install.
            Role.DiceSupplier.RemoveMaxPlayCardLimit(MaxToss);
            Role.DiceSupplier.ReplenishAmount -= _drawCardChange;
        }
    }
}
