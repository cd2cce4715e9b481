/*
 * Tests attribute values and modifiers on their own, without a battle. A VariableAttribute keeps a
 * current value between 0 and a max built from a base value, flat and percent modifiers and a
 * minimum. A StrengthAttribute's current value is its max, and TrueValue keeps the uncut result.
 * Listeners hear changes until they are removed or released.
 */
using System.Collections.Generic;
using RensaNix.CatRun.Role;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class AttributeTests
    {
        [Fact]
        public void VariableAttribute_FlatAndPercentModifiers_ClampAndNotify()
        {
            var hp = new VariableAttribute(AttributeName.Hp, 10, 1);
            var changes = new List<AttributeChangeEventArgs>();
            hp.AddListener((s, e) => changes.Add(e), false);

            hp.AddModifier(ModifierType.Equipment, new AttributeModifier(5, 0.2f));
            hp.AddModifier(ModifierType.Round, new AttributeModifier(0, 0.3f, 1));
            // Flat values add before all percents are summed: (10 + 5) × (1 + 0.2 + 0.3) = 22.5,
            // while the current stays at 10.
            Assert.Equal(22.5f, hp.MaxValue, 3);
            Assert.Equal(10f, hp.CurrentValue);

            hp.CurrentValue = 100;
            Assert.Equal(22.5f, hp.CurrentValue, 3);
            hp.CurrentValue = -5;
            Assert.Equal(0f, hp.CurrentValue);
            // changes[^2] is the second-to-last notice: the clamp to 22.5, heard before the set to
            // 0.
            Assert.Equal(22.5f, changes[^2].CurrentValue, 3);
        }

        [Fact]
        public void VariableAttribute_LoweringTheMaxLowersTheCurrent_AndTheMaxStaysAtTheMinimum()
        {
            var hp = new VariableAttribute(AttributeName.Hp, 10, 2);
            var cut = new AttributeModifier(-20);
            hp.AddModifier(ModifierType.Round, cut);
            // A flat -20 would take the max below the minimum 2, so both max and current sit at 2;
            // removing it restores max 10 but leaves the current at 2.
            Assert.Equal(2f, hp.MaxValue);
            Assert.Equal(2f, hp.CurrentValue);

            hp.RemoveModifier(ModifierType.Round, cut);
            Assert.Equal(10f, hp.MaxValue);
            Assert.Equal(2f, hp.CurrentValue);
        }

        [Fact]
        public void StrengthAttribute_CurrentIsTheMax_AndTrueValueKeepsWhatTheMinimumCuts()
        {
            var attack = new StrengthAttribute(AttributeName.Attack, 5, 0);
            var modifier = new AttributeModifier(-8);
            attack.AddModifier(ModifierType.Round, modifier);
            Assert.Equal(0f, attack.CurrentValue);
            // CurrentValue stops at the minimum 0 while TrueValue keeps 5 - 8 = -3; SetValue on
            // the held modifier then changes the attribute without re-adding it, 5 + 2 = 7, and
            // setting the current cannot go past that.
            Assert.Equal(-3f, attack.TrueValue);

            modifier.SetValue(2);
            Assert.Equal(7f, attack.CurrentValue);
            attack.CurrentValue = 100;
            Assert.Equal(7f, attack.CurrentValue);
        }

        [Fact]
        public void Modifier_TimesOutAfterItsRounds_AndOneWithoutRoundsNever()
        {
            var timed = new AttributeModifier(1, 0, 2);
            var lasting = new AttributeModifier(1);
            timed.Tick();
            // A two-round modifier has not timed out after one tick but has after three; one made
            // without rounds never times out.
            Assert.False(timed.IsTimeout());
            timed.Tick();
            timed.Tick();
            lasting.Tick();
            Assert.True(timed.IsTimeout());
            Assert.False(lasting.IsTimeout());
        }

        [Fact]
        public void Listener_IsToldOnAdd_AndNoMoreAfterRemoveOrRelease()
        {
            var armor = new VariableAttribute(AttributeName.Armor, 3, 0);
            int calls = 0;
            System.EventHandler<AttributeChangeEventArgs> listener = (s, e) => calls++;
            armor.AddListener(listener);
            // AddListener calls the listener once right away unless false is passed; after
            // RemoveListener, or Release for the one re-added silently, changes to BaseValue reach
            // no one.
            Assert.Equal(1, calls);

            armor.RemoveListener(listener);
            armor.BaseValue = 4;
            armor.AddListener(listener, false);
            armor.Release();
            armor.BaseValue = 5;
            Assert.Equal(1, calls);
        }
    }
}
