/*
 * Holds the option pricing state: a normal and a Fisher-Tippett distribution, which of them is
 * active, and the Black-Scholes algorithm that prices with it. The constructor builds both
 * distributions, makes the normal one active, and only then creates the algorithm with it and the
 * MainApplication's event log. That order is required, and so is a non-null MainApplication whose
 * log is already set.
 */
namespace Lormevex.OptionCalculator
{
    public class OptionPricingModel
    {
    private MainApplication mainApplication;
    
    private IDistribution activeDistribution;
    private NormalDistribution normalDistribution;
    private FisherTippettDistribution fisherTippetDistribution;
    private BlackScholesAlgorithm blackScholesAlgorithm;

    private DistributionType activeDistributionType;

    public enum DistributionType
    {
        GaussianNormal,
        FisherTippet
    }

        public OptionPricingModel(MainApplication mainApplication)
    {
        this.mainApplication = mainApplication;
        InitializeDistributions();
        InitializeActiveDistribution();
        InitializePricingAlgorithm();
    }

    public void InitializeDistributions()
    {
        // Both distributions start standard: mean 0 and variance 1, and mu 0 and beta 1. Calling
        // this again later creates new objects that activeDistribution and the algorithm keep
        // ignoring until ActiveDistributionType is set.
        normalDistribution = new NormalDistribution(0,1);
        fisherTippetDistribution = new FisherTippettDistribution(0,1);
    }
    private void InitializeActiveDistribution()
    {
        activeDistribution = normalDistribution;
    }

    public void InitializePricingAlgorithm()
    {
        blackScholesAlgorithm = new BlackScholesAlgorithm(activeDistribution,this.MainApplication.MainEventLog);
    }

    public MainApplication MainApplication
    {
        get { return mainApplication; }
        set { mainApplication = value; }
    }

    public FisherTippettDistribution FisherTippetDistribution
    {
        get { return fisherTippetDistribution; }
        set { fisherTippetDistribution = value; }
    }

    public NormalDistribution NormalDistribution
    {
        get { return normalDistribution; }
        set { normalDistribution = value; }
    }

    public DistributionType ActiveDistributionType
    {
        get { return activeDistributionType; }
        set
        { 
			activeDistributionType = value;
            switch (activeDistributionType)
            {
                case DistributionType.GaussianNormal:
                    activeDistribution = normalDistribution;
                    break;
                case DistributionType.FisherTippet:
                    activeDistribution = fisherTippetDistribution;
                    break;
            }
			// Hands the chosen distribution to the algorithm so its prices follow the switch. The
			// enum's default, GaussianNormal, already matches the normal distribution the
			// constructor made active.
			blackScholesAlgorithm.StatisticalDistribution = this.activeDistribution;
		}
    }

    /// <summary>
    /// Setting this changes only the field, and the algorithm keeps its distribution.
    /// ActiveDistributionType is the setter that switches both together.
    /// </summary>
    public IDistribution ActiveDistribution
    {
        get { return activeDistribution; }
        set { activeDistribution = value; }
    }

    public BlackScholesAlgorithm BlackScholesAlgorithm
    {
        get { return blackScholesAlgorithm; }
        set { blackScholesAlgorithm = value; }
    }
	}
}
