/// <summary>
/// The IDX constants index CONSUMPTION, which is empty, so any lookup through them throws.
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

    public static readonly ConsumptionBenefit[] CONSUMPTION = new ConsumptionBenefit[0];
}
