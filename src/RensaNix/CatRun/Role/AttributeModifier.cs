/*
 * Holds one flat and percent adjustment to a role attribute, optionally limited to a number of
 * rounds. SetOwner must be called before SetValue or SetPercent, because both push a recalculation
 * to the owner.
 */
namespace RensaNix.CatRun.Role
{
    public class AttributeModifier
    {
        private int _roundTime;
        private float _value;
        private float _percent;
        private RoleAttribute _owner;

        /// <summary>
        /// A roundTime of -1 never expires, because Tick only counts down positive values.
        /// </summary>
        public AttributeModifier(float value, float percent = 0, int roundTime = -1)
        {
            _value = value;
            _percent = percent;
            _roundTime = roundTime;
        }

        public float Value
        {
            get { return _value; }
        }

        public float Percent
        {
            get { return _percent; }
        }

        public int RoundTime
        {
            get { return _roundTime; }
        }

        public RoleAttribute Owner
        {
            get { return _owner; }
        }

        public void SetValue(float value)
        {
            _value = value;
            _owner.UpdateValues();   
        }

        public void SetPercent(float percent)
        {
            _percent = percent;
            _owner.UpdateValues();
        }

        public void SetOwner(RoleAttribute owner)
        {
            _owner = owner;
        }
        
        
        public void Tick()
        {
            // A roundTime of 1 becomes 0 after one Tick, and IsTimeout then returns true.
            if (_roundTime > 0)
            {
                _roundTime--;
            }
        }

        public bool IsTimeout()
        {
            return _roundTime == 0;
        }
    }
}
