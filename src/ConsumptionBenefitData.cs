/// <summary>
/// The IDX constants index CONSUMPTION. Its rows are the seven rewards that ConsumptionBenefitView
/// shows (rows 0 to 6): (id, poster number in the text, poster sprite, prize text, amount,
/// "diamond" or "coin", text i18n id ({0} = the poster number)). IDX_CONSUMPTION08 names no row.
/// </summary>
public class ConsumptionBenefitData
{
    public const int IDX_CONSUMPTION01 = 0;
    public const int IDX_CONSUMPTION02 = 1;
    public const int IDX_CONSUMPTION03 = 2;
    public const int IDX_CONSUMPTION04 = 3;
    public const int IDX_CONSUMPTION05 = 4;
    public const int IDX_CONSUMPTION06 = 5;
    public const int IDX_CONSUMPTION07 = 6;
    public const int IDX_CONSUMPTION08 = 7;

    public static readonly ConsumptionBenefit[] CONSUMPTION = new ConsumptionBenefit[]
    {
        new ConsumptionBenefit(IDX_CONSUMPTION01, 1, "PIC_NA", "x 20", 20, "diamond", 70001),
        new ConsumptionBenefit(IDX_CONSUMPTION02, 2, "PIC_NA", "x 5000", 5000, "coin", 70001),
        new ConsumptionBenefit(IDX_CONSUMPTION03, 3, "PIC_NA", "x 50", 50, "diamond", 70001),
        new ConsumptionBenefit(IDX_CONSUMPTION04, 4, "PIC_NA", "x 10000", 10000, "coin", 70001),
        new ConsumptionBenefit(IDX_CONSUMPTION05, 5, "PIC_NA", "x 100", 100, "diamond", 70001),
        new ConsumptionBenefit(IDX_CONSUMPTION06, 6, "PIC_NA", "x 20000", 20000, "coin", 70001),
        new ConsumptionBenefit(IDX_CONSUMPTION07, 7, "PIC_NA", "x 200", 200, "diamond", 70001),
    };
}
