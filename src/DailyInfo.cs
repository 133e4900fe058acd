/*
 * Describes one daily reward entry and grants it: the type index picks a TypeInfo, and its
 * MapTabIndex decides the icon, the toast text and what Obtain adds to the saved game state.
 */
using UnityEngine;

public class DailyInfo
{	
	public DailyInfo(int index, int ItemId, string icon, int typeIndex, int count) {
		
		this.index = index;
		
		itemInfoId = ItemId;
		
		type = TypeInfoData.ItemAward[typeIndex];
		
		this.count = count;
	}
	
	private int index;
	
	public int Index {
		get { return index; }
	}

	
	private int itemInfoId;
	
	public int ItemInfoId {
		get { return itemInfoId; }	
	}
	
	private TypeInfo type;
	
	public TypeInfo Type {
		get { return type; }
	}
	
	private int count;
	
	public string DailyInfoStr {
		get { 
			// Coins use one localized format and every other type uses another; both are filled
			// with Count, e.g. 2000 for the first day's entry.
			if(Type.MapTabIndex == (int)Constant.ITEM_TYPE.type_coin)
				return string.Format(i18n.GetString(312), Count);
			
			return string.Format(i18n.GetString(316), Count);
		}
	}
	
	public int Count {
		get { return count; }
	}
	
	public string Icon {
		get { 
			switch (Type.MapTabIndex) {
			case (int)Constant.ITEM_TYPE.type_coin:
				return "IconCoin";
			case (int)Constant.ITEM_TYPE.type_n2o:
				return "IconN2O";
			case (int)Constant.ITEM_TYPE.type_ration:
				return string.Empty;
			default:
				return string.Empty;
			}
		}
	}
	
	public float Obtain() {
		switch(Type.MapTabIndex){
			case (int)Constant.ITEM_TYPE.type_coin : 
				GameSettings.AddCountCoin(Count); 
				break;
			case (int)Constant.ITEM_TYPE.type_n2o : 
				GameSettings.AddCountN2O(Count); 
				break;
			case (int)Constant.ITEM_TYPE.type_ration :
				// For this type Count is used as a car id, not as an amount.
				CarInfoManager.GetCarInfoById(Count).UnlockCarImmediately(null);
				break;
		};
        

		// The toast is shown even for a type that the switch above grants nothing for.
		return ToastWidget.Toast (DailyInfoStr);
	}
}
