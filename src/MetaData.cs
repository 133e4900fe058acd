using System.Runtime.CompilerServices;

/// <summary>
/// 元数据加载
/// </summary>
public class MetaData
{
    /// <summary>
    /// Builds the tables whose rows read saved state, once the player fields are loaded.
    /// </summary>
    public static void LoadDatas()
    {
        RuntimeHelpers.RunClassConstructor(typeof(TaskInfoData).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ConsumptionBenefitData).TypeHandle);
    }
}
