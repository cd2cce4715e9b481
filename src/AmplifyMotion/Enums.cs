/*
 * Amplify Motion object kinds and quality levels; None and Mobile are each enum's default value,
 * 0.
 */
namespace AmplifyMotion
{
    public enum ObjectType
    {
        None,
        Solid,
        Skinned,
        Cloth,
        Particle
    }

    public enum Quality
    {
        Mobile,
        Standard,
        Standard_SM3,
        SoftEdge_SM3
    }
}
