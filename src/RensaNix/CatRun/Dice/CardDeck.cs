/*
 * Holds a role's undrawn battle dice in shuffled order. Reset refills and shuffles the deck, Draw
 * takes from the front, and RandomDiscard drops random dice. After each change, registered
 * handlers get the new count, and a new handler gets the current count at once, so a count display
 * is right from the start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Dice
{
    /// <summary>
    /// 一场战斗里角色还没抽到的骰子, 已洗乱; 张数变化时通知监听者
    /// </summary>
    public class CardDeck
    {
        private readonly List<DiceEntity> _dices = new List<DiceEntity>();

        private event Action<int> _deckChangeHandler;

        /// <summary>
        /// 加入时先以当前张数调用一次
        /// </summary>
        public void AddDeckChangeHandler(Action<int> handler)
        {
            _deckChangeHandler += handler;
            // This calls the handler directly, not through the event, so only the new handler
            // hears the current count.
            handler(Count());
        }

        public void RemoveDeckChangeHandler(Action<int> handler)
        {
            _deckChangeHandler -= handler;
        }

        public int Count()
        {
            return _dices.Count;
        }

        /// <summary>
        /// 换成这些骰子, 洗乱
        /// </summary>
        public void Reset(List<DiceEntity> dices)
        {
            _dices.Clear();
            _dices.AddRange(dices.Scramble());
            NotifyChange();
        }

        /// <summary>
        /// 抽最上面一个; 空时为 null
        /// </summary>
        public DiceEntity Draw()
        {
            if (_dices.Count == 0)
            {
                return null;
            }
            DiceEntity dice = _dices[0];
            _dices.RemoveAt(0);
            NotifyChange();
            return dice;
        }

        /// <summary>
        /// 随机弃掉 count 个(不够时弃光)
        /// </summary>
        public void RandomDiscard(int count)
        {
            // The loop stops early when the deck empties, so a count of 5 on 2 dice removes 2.
            // Handlers still fire once, even when count is 0.
            for (int i = 0; i < count && _dices.Count > 0; i++)
            {
                _dices.RemoveAt(ZzRandom.Range(0, _dices.Count));
            }
            NotifyChange();
        }

        private void NotifyChange()
        {
            _deckChangeHandler?.Invoke(_dices.Count);
        }
    }
}
