/// <summary>
/// A table of four equipment entries, one per IDX constant in order. Each has price 0, its
/// GameData.ItemTypeEnum name as type and i18n string 0 as description, and the table is built once
/// when the class is first used.
/// </summary>
public class EquipInfoData {
	public const int IDX_SCORE_MULTI = 0;
	public const int IDX_AUTO_MAGNET = 1;
	public const int IDX_NOS = 2;
	public const int IDX_DASH = 3;

	public static readonly EquipInfo[] EQUIPIFNO = new EquipInfo[]
	{
		new EquipInfo(0, GameData.ItemTypeEnum.coin.ToString(), i18n.GetString(0), 0, 0, 0),
		new EquipInfo(0, GameData.ItemTypeEnum.magnet.ToString(), i18n.GetString(0), 0, 0, 0),
		new EquipInfo(0, GameData.ItemTypeEnum.n2o.ToString(), i18n.GetString(0), 0, 0, 0),
		new EquipInfo(0, GameData.ItemTypeEnum.dash.ToString(), i18n.GetString(0), 0, 0, 0),
	};
}
