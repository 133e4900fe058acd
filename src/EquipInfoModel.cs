/// <summary>
/// Reads the equipment table. GetInfo returns the entry at an index, GetTotalCount returns the
/// fixed number 3, and IsAnyEquipLack returns true as soon as one entry's type maps to a
/// GameSettings count of zero or below; a type matching none of the names leaves the count at 0 and
/// so counts as lacking.
/// </summary>
public class EquipInfoModel {

	public static int GetTotalCount(){
		return 3;
	}

	public static EquipInfo GetInfo(int idx){
		return EquipInfoData.EQUIPIFNO[idx];
	}

	public static bool IsAnyEquipLack(){
		foreach(EquipInfo itemInfo in EquipInfoData.EQUIPIFNO){
			string item = itemInfo.Type;
			int lack = 0;
			if(item.Equals(GameData.ItemTypeEnum.coin.ToString()))
			{
				lack = GameSettings.countCoin;
			}
			else if(item.Equals(GameData.ItemTypeEnum.magnet.ToString()))
			{
				lack = GameSettings.countMagnet;
			}
			else if(item.Equals(GameData.ItemTypeEnum.diamond.ToString()))
			{
				lack = GameSettings.countDiamond;
			}
			else if(item.Equals(GameData.ItemTypeEnum.n2o.ToString()))
			{
				lack = GameSettings.countN2O;
			}
			else if(item.Equals(GameData.ItemTypeEnum.dash.ToString()))
			{
				lack = GameSettings.countDash;
			}
			if(lack<=0){
				return true;
			}
		}
		return false;
	}
}
