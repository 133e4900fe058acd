/// <summary>
/// Holds a fixed table of 73 shop entries in one static array and gives each slot a name as an
/// integer constant. Each constant equals both its position in Items and the first argument passed
/// to the ShopInfo at that position, so a caller can write Items[ShopInfoMMData.Car5] to reach an
/// entry. The constants run without gaps from 0 to 72 in seven prefixed blocks, and Count ends the
/// range. The class has no methods or instance state; the array is built once, when the type is
/// first initialized.
/// </summary>
public class ShopInfoMMData
{
	/// <summary>
	/// Coin1 to Coin3 take slots 0 to 2 and share the category string SHOP_COIN. In the whole
	/// table, only Coin2, Coin3, N2O2 and N2O3 pass a non-null ninth argument (8 for the second
	/// slot of each block and 6 for the third).
	/// </summary>
	public const int Coin1 = 0;

	public const int Coin2 = 1;

	public const int Coin3 = 2;

	/// <summary>
	/// N2O1 to N2O3 take slots 3 to 5. Their entries match the coin block's pattern: the first slot
	/// passes null as the ninth argument, and the next two pass 8 and 6.
	/// </summary>
	public const int N2O1 = 3;

	public const int N2O2 = 4;

	public const int N2O3 = 5;

	/// <summary>
	/// Car1 starts the first run of sixteen car slots, 6 to 21, all built with third argument 320.
	/// Within this run, the eleventh argument counts from 0 to 15 in slot order. Among all car
	/// slots, only Car1 passes 1 rather than 2 as the tenth argument.
	/// </summary>
	public const int Car1 = 6;

	public const int Car2 = 7;

	public const int Car3 = 8;

	public const int Car4 = 9;

	/// <summary>
	/// Slot order and the second argument do not track each other here: Car5 (slot 10) gets 40012
	/// and Car6 (slot 11) gets 40011. Code must therefore not compute one from the other.
	/// </summary>
	public const int Car5 = 10;

	public const int Car6 = 11;

	public const int Car7 = 12;

	public const int Car8 = 13;

	public const int Car9 = 14;

	public const int Car10 = 15;

	public const int Car11 = 16;

	public const int Car12 = 17;

	public const int Car13 = 18;

	public const int Car14 = 19;

	public const int Car15 = 20;

	public const int Car16 = 21;

	/// <summary>
	/// Car17 to Car32, slots 22 to 37, form the second car run. It keeps the category SHOP_CAR but
	/// uses third argument 324. The eleventh argument restarts at 0 here, so that value repeats
	/// across the two runs and does not identify a car on its own.
	/// </summary>
	public const int Car17 = 22;

	public const int Car18 = 23;

	public const int Car19 = 24;

	public const int Car20 = 25;

	public const int Car21 = 26;

	public const int Car22 = 27;

	public const int Car23 = 28;

	public const int Car24 = 29;

	public const int Car25 = 30;

	public const int Car26 = 31;

	public const int Car27 = 32;

	public const int Car28 = 33;

	public const int Car29 = 34;

	public const int Car30 = 35;

	public const int Car31 = 36;

	public const int Car32 = 37;

	/// <summary>
	/// Urd1 to Urd9 take slots 38 to 46 with third argument 329. Every entry passes 5 and 1 as the
	/// tenth and eleventh arguments, so apart from the first two arguments, only the eighth differs
	/// between them; Urd1 passes 0 there.
	/// </summary>
	public const int Urd1 = 38;

	public const int Urd2 = 39;

	public const int Urd3 = 40;

	public const int Urd4 = 41;

	public const int Urd5 = 42;

	public const int Urd6 = 43;

	public const int Urd7 = 44;

	public const int Urd8 = 45;

	public const int Urd9 = 46;

	/// <summary>
	/// Pnt1 to Pnt6 take slots 47 to 52, and each passes 4 and 1 as the tenth and eleventh
	/// arguments. Pnt1 passes 0 as the eighth argument, and the rest rise from 18000 to 180000.
	/// </summary>
	public const int Pnt1 = 47;

	public const int Pnt2 = 48;

	public const int Pnt3 = 49;

	public const int Pnt4 = 50;

	public const int Pnt5 = 51;

	/// <summary>
	/// Pnt6 keeps the category SHOP_PNT but passes 345 as its third argument and 346, 347, 348 as
	/// its last three values. Its neighbours pass 341 and 342, 343, 344 there, so grouping Pnt
	/// slots by the third argument splits this one off.
	/// </summary>
	public const int Pnt6 = 52;

	/// <summary>
	/// Cpt1 to Cpt10 take slots 53 to 62. Unlike the Pnt and Tkt blocks on either side, they pass 0
	/// as the sixth argument. Both Cpt1 and Cpt10 pass 0 as the eighth argument, while the slots
	/// between rise from 8000 to 38000.
	/// </summary>
	public const int Cpt1 = 53;

	public const int Cpt2 = 54;

	public const int Cpt3 = 55;

	public const int Cpt4 = 56;

	public const int Cpt5 = 57;

	public const int Cpt6 = 58;

	public const int Cpt7 = 59;

	public const int Cpt8 = 60;

	public const int Cpt9 = 61;

	public const int Cpt10 = 62;

	/// <summary>
	/// Tkt1 to Tkt9 take slots 63 to 71 with third argument 353, and every one passes a non-zero
	/// eighth argument.
	/// </summary>
	public const int Tkt1 = 63;

	public const int Tkt2 = 64;

	public const int Tkt3 = 65;

	public const int Tkt4 = 66;

	public const int Tkt5 = 67;

	public const int Tkt6 = 68;

	public const int Tkt7 = 69;

	public const int Tkt8 = 70;

	public const int Tkt9 = 71;

	/// <summary>
	/// Tkt10 passes 357 as its third argument and in all three of its trailing non-null positions,
	/// and 0 as its eighth argument. That sets it apart from the other Tkt slots.
	/// </summary>
	public const int Tkt10 = 72;

	/// <summary>
	/// Count gives Items its explicit size. C# rejects an array initializer whose element count
	/// differs from a stated size, so adding an entry means raising Count, adding a constant and
	/// appending the ShopInfo at that index. These are const values, so assemblies that reference
	/// them carry copies compiled into them and must be rebuilt after any renumbering.
	/// </summary>
	public const int Count = 73;

	/// <summary>
	/// Entries are listed in slot order, each passing its own index first, which keeps the named
	/// constants valid as array indices. The readonly modifier fixes only the array reference; the
	/// slots themselves stay assignable through Items.
	/// </summary>
	public static readonly ShopInfo[] Items = new ShopInfo[Count]
	{
		new ShopInfo(0, 40001, 312, "SHOP_COIN", "All", 1, 0, 400, null, 1, 40000, null, null, null, null, 313, null, 314, 315), new ShopInfo(1, 40002, 312, "SHOP_COIN", "All", 1, 0, 1600, 8, 1, 200000, null, null, null, null, 313, null, 314, 315), new ShopInfo(2, 40003, 312, "SHOP_COIN", "All", 1, 0, 3000, 6, 1, 500000, null, null, null, null, 313, null, 314, 315), new ShopInfo(3, 40004, 316, "SHOP_N2O", "All", 1, 0, 200, null, 3, 10, null, null, null, null, 317, null, 318, 319), new ShopInfo(4, 40005, 316, "SHOP_N2O", "All", 1, 0, 800, 8, 3, 50, null, null, null, null, 317, null, 318, 319), new ShopInfo(5, 40006, 316, "SHOP_N2O", "All", 1, 0, 1800, 6, 3, 150, null, null, null, null, 317, null, 318, 319), new ShopInfo(6, 40007, 320, "SHOP_CAR", "All", 0, 1, 0, null, 1, 0, null, null, null, null, 321, null, 322, 323), new ShopInfo(7, 40008, 320, "SHOP_CAR", "All", 0, 1, 28000, null, 2, 1, null, null, null, null, 321, null, 322, 323), new ShopInfo(8, 40009, 320, "SHOP_CAR", "All", 0, 0, 800, null, 2, 2, null, null, null, null, 321, null, 322, 323), new ShopInfo(9, 40010, 320, "SHOP_CAR", "All", 0, 1, 128000, null, 2, 3, null, null, null, null, 321, null, 322, 323), new ShopInfo(10, 40012, 320, "SHOP_CAR", "All", 0, 0, 1200, null, 2, 4, null, null, null, null, 321, null, 322, 323), new ShopInfo(11, 40011, 320, "SHOP_CAR", "All", 0, 0, 1400, null, 2, 5, null, null, null, null, 321, null, 322, 323), new ShopInfo(12, 40013, 320, "SHOP_CAR", "All", 0, 1, 198000, null, 2, 6, null, null, null, null, 321, null, 322, 323), new ShopInfo(13, 40017, 320, "SHOP_CAR", "All", 0, 0, 1800, null, 2, 7, null, null, null, null, 321, null, 322, 323), new ShopInfo(14, 40014, 320, "SHOP_CAR", "All", 0, 0, 2000, null, 2, 8, null, null, null, null, 321, null, 322, 323), new ShopInfo(15, 40015, 320, "SHOP_CAR", "All", 0, 0, 2200, null, 2, 9, null, null, null, null, 321, null, 322, 323), new ShopInfo(16, 40016, 320, "SHOP_CAR", "All", 0, 0, 2400, null, 2, 10, null, null, null, null, 321, null, 322, 323), new ShopInfo(17, 40018, 320, "SHOP_CAR", "All", 0, 0, 2800, null, 2, 11, null, null, null, null, 321, null, 322, 323), new ShopInfo(18, 40019, 320, "SHOP_CAR", "All", 0, 0, 3000, null, 2, 12, null, null, null, null, 321, null, 322, 323), new ShopInfo(19, 40020, 320, "SHOP_CAR", "All", 0, 1, 580000, null, 2, 13, null, null, null, null, 321, null, 322, 323), new ShopInfo(20, 40021, 320, "SHOP_CAR", "All", 0, 1, 780000, null, 2, 14, null, null, null, null, 321, null, 322, 323), new ShopInfo(21, 40022, 320, "SHOP_CAR", "All", 0, 1, 880000, null, 2, 15, null, null, null, null, 321, null, 322, 323), new ShopInfo(22, 40023, 324, "SHOP_CAR", "All", 1, 1, 0, null, 2, 0, null, null, null, null, 325, null, 326, 327), new ShopInfo(23, 40024, 324, "SHOP_CAR", "All", 1, 1, 4000, null, 2, 1, null, null, null, null, 325, null, 326, 327), new ShopInfo(24, 40025, 324, "SHOP_CAR", "All", 1, 1, 6000, null, 2, 2, null, null, null, null, 325, null, 326, 327), new ShopInfo(25, 40026, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 3, null, null, null, null, 325, null, 326, 327), new ShopInfo(26, 40028, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 4, null, null, null, null, 325, null, 326, 327), new ShopInfo(27, 40027, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 5, null, null, null, null, 325, null, 326, 327), new ShopInfo(28, 40029, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 6, null, null, null, null, 325, null, 326, 327), new ShopInfo(29, 40033, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 7, null, null, null, null, 325, null, 326, 327), new ShopInfo(30, 40030, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 8, null, null, null, null, 325, null, 326, 327), new ShopInfo(31, 40031, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 9, null, null, null, null, 325, null, 326, 327), new ShopInfo(32, 40032, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 10, null, null, null, null, 325, null, 326, 327), new ShopInfo(33, 40034, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 11, null, null, null, null, 325, null, 326, 327), new ShopInfo(34, 40035, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 12, null, null, null, null, 325, null, 326, 327), new ShopInfo(35, 40036, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 13, null, null, null, null, 325, null, 326, 327), new ShopInfo(36, 40037, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 14, null, null, null, null, 325, null, 326, 327), new ShopInfo(37, 40038, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 15, null, null, null, null, 325, null, 326, 327), new ShopInfo(38, 40039, 329, "SHOP_URD", "All", 1, 1, 0, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(39, 40040, 329, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(40, 40041, 329, "SHOP_URD", "All", 1, 1, 10000, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(41, 40042, 329, "SHOP_URD", "All", 1, 1, 3000, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(42, 40043, 329, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(43, 40044, 329, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(44, 40045, 329, "SHOP_URD", "All", 1, 1, 2000, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(45, 40046, 329, "SHOP_URD", "All", 1, 1, 500, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(46, 40047, 329, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 330, null, 331, 332), new ShopInfo(47, 40048, 341, "SHOP_PNT", "All", 1, 1, 0, null, 4, 1, null, null, null, null, 342, null, 343, 344), new ShopInfo(48, 40049, 341, "SHOP_PNT", "All", 1, 1, 18000, null, 4, 1, null, null, null, null, 342, null, 343, 344), new ShopInfo(49, 40050, 341, "SHOP_PNT", "All", 1, 1, 28000, null, 4, 1, null, null, null, null, 342, null, 343, 344), new ShopInfo(50, 40051, 341, "SHOP_PNT", "All", 1, 1, 78000, null, 4, 1, null, null, null, null, 342, null, 343, 344), new ShopInfo(51, 40052, 341, "SHOP_PNT", "All", 1, 1, 98000, null, 4, 1, null, null, null, null, 342, null, 343, 344), new ShopInfo(52, 40053, 345, "SHOP_PNT", "All", 1, 1, 180000, null, 4, 1, null, null, null, null, 346, null, 347, 348), new ShopInfo(53, 40054, 349, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(54, 40055, 349, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(55, 40056, 349, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(56, 40057, 349, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(57, 40058, 349, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(58, 40059, 349, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(59, 40060, 349, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(60, 40061, 349, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(61, 40062, 349, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(62, 40063, 349, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 350, null, 351, 352), new ShopInfo(63, 40064, 353, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(64, 40065, 353, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(65, 40066, 353, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(66, 40067, 353, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(67, 40068, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(68, 40069, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(69, 40070, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(70, 40071, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(71, 40072, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356), new ShopInfo(72, 40073, 357, "SHOP_TKT", "All", 1, 1, 0, null, 7, 1, null, null, null, null, 357, null, 357, 357)
	};
}
