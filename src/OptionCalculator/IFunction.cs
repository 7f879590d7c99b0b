/*
 * Maps one double to another, with a settable Beta parameter.
 */
namespace Lormevex.OptionCalculator
{
    public interface IFunction
    {
        double Function(double x);
        double Beta { get; set; }
        void SetBeta(double betaFactor);
    }
}
