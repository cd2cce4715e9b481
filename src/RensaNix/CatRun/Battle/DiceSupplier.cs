/*
 * Tracks how many dice may be tossed each round. Several caps can be stacked, and the smallest one
 * applies. A counter, reset each round, records the tosses made so far. Init must run first: it
 * creates the cap list and seeds it with int.MaxValue, so Min() never sees an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RensaNix.CatRun.Battle
{
    public class DiceSupplier
    {
        public int ReplenishAmount { get; set; }
        public int MaxPlayCard
        {
            // With caps {MaxValue, 3, 5}, the result is 3.
            get { return _storeMaxPlayCard.Min(); }
        }

        private List<int> _storeMaxPlayCard;

        public int TossCounter;
        private int _lastMaxToss;

        public void Init(int drawCards)
        {
            ReplenishAmount = drawCards;
            _storeMaxPlayCard = new List<int>();
            AddMaxPlayCardLimit(int.MaxValue);
        }

        public void OnRoundStart()
        {
            TossCounter = 0;
        }

        public bool CanToss()
        {
            return TossCounter < MaxPlayCard;
        }

        public int CanTossCount()
        {
            // Goes negative if a cap lower than the current counter is added.
            return MaxPlayCard - TossCounter;
        }

        public void RemoveMaxPlayCardLimit(int limit)
        {
            if (!_storeMaxPlayCard.Contains(limit))
            {
                Debug.LogError("Can't find MaxPlayCard:" + limit);
            }
            // Only one matching entry is removed, so each duplicate cap needs its own removal.
            _storeMaxPlayCard.Remove(limit);
        }

        public void AddMaxPlayCardLimit(int limit)
        {
            _storeMaxPlayCard.Add(limit);
        }
    }
}
