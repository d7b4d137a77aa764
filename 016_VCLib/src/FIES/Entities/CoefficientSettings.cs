namespace FIES.Entities
{
    /// <summary>
    /// The settings of the coefficient editor (which coefficients it shows and how), kept for the
    /// whole session.
    /// </summary>
    public class CoefficientSettings
    {
    }
}
