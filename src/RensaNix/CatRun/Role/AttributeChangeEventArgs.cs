/*
 * Carries one attribute change to listeners: the value before and after it, and the RoleAttribute
 * that changed. LastValue equals CurrentValue when only the present value is being reported.
 */
namespace RensaNix.CatRun.Role
{
    public class AttributeChangeEventArgs
    {
        public readonly float LastValue;
        public readonly float CurrentValue;
        public RoleAttribute Attribute;

        public AttributeChangeEventArgs(float lastValue, float currentValue,RoleAttribute attribute)
        {
            LastValue = lastValue;
            CurrentValue = currentValue;
            Attribute = attribute;
        }


        public override string ToString()
        {
            return string.Format("Last:{0} Current:{1}", LastValue, CurrentValue);
        }
    }
}
