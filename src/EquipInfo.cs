/// <summary>
/// A mutable record for one equipment item: its price, item type name, description text and three
/// ints (the current tab and two guide text ids). The constructor sets every field, and each
/// property reads and writes its field directly, with no checks.
/// </summary>
public class EquipInfo {
	private int m_price;
	private string m_type;
	private string m_description;

	private int m_currentTab;
	private int m_useGuide;
	private int m_downGuide;

	public EquipInfo(int price,string type,string description,int currentTab,int useGuide,int downGuide){
		m_price = price;
		m_type = type;
		m_description = description;

		m_currentTab = currentTab;
		m_useGuide = useGuide;
		m_downGuide = downGuide;
	}
	public int Price {
		get{return m_price;} 
		set{m_price = value;}
	}
	public string Type {
		get{return m_type;} 
		set{m_type = value;}
	}
	public string Desc {
		get{return m_description;} 
		set{m_description = value;}
	}

	public int CurrentTab {
		get {return m_currentTab;}
		set {m_currentTab = value;}
	}

	public int UseGuideDesc {
		get {return m_useGuide;}
		set {m_useGuide = value;}
	}

	public int DownGuideDesc {
		get {return m_downGuide;}
		set {m_downGuide = value;}
	}
}
