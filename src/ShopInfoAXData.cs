/// <summary>
/// Holds a fixed catalogue of 73 ShopInfo records and a set of named integer constants that locate
/// each record in it. The static constructor builds the array once, when the type is first
/// initialised, and publishes it through the static readonly Items field. Nothing else in the class
/// writes to Items. Each ItemNNNNN constant is the array index of the record whose second
/// constructor argument is NNNNN, so callers read a record as Items[ItemNNNNN] instead of searching
/// by that number. Count sizes the array and must stay in step with the highest index filled.
/// </summary>
public class ShopInfoAXData
{
	/// <summary>
	/// Each constant is a zero-based index into Items, and every value from 0 to 72 appears exactly
	/// once. Because these are const, their values are compiled into the code that uses them, so
	/// reading one does not run the static constructor, and changing an index here requires
	/// rebuilding any code compiled against it.
	/// </summary>
	public const int Item40001 = 0;
	public const int Item40002 = 1;
	public const int Item40003 = 2;
	public const int Item40004 = 3;
	public const int Item40005 = 4;
	public const int Item40006 = 5;
	public const int Item40007 = 6;
	public const int Item40008 = 7;
	public const int Item40009 = 8;
	public const int Item40010 = 9;
	/// <summary>
	/// Indices follow the order of the entries below, not the numeric order of the names: 40012
	/// sits at 10 and 40011 at 11. Items[Item40011] returns items[11], whose second argument is
	/// 40011, whereas computing 40011 - 40001 = 10 would land on the 40012 record.
	/// </summary>
	public const int Item40012 = 10;
	public const int Item40011 = 11;
	public const int Item40013 = 12;
	/// <summary>
	/// 40017 is placed at 13, between 40013 (12) and 40014 (14), which moves 40014 through 40016
	/// one slot later than their numbers suggest; 40018 at 17 is back in step.
	/// </summary>
	public const int Item40017 = 13;
	public const int Item40014 = 14;
	public const int Item40015 = 15;
	public const int Item40016 = 16;
	public const int Item40018 = 17;
	public const int Item40019 = 18;
	public const int Item40020 = 19;
	public const int Item40021 = 20;
	public const int Item40022 = 21;
	public const int Item40023 = 22;
	public const int Item40024 = 23;
	public const int Item40025 = 24;
	public const int Item40026 = 25;
	/// <summary>
	/// 40028 and 40027 are swapped, with 40028 at 26 and 40027 at 27.
	/// </summary>
	public const int Item40028 = 26;
	public const int Item40027 = 27;
	public const int Item40029 = 28;
	/// <summary>
	/// 40033 is at 29, ahead of 40030 to 40032 (30 to 32), which shifts those three by one; from
	/// 40034 at 33 up to 40073 at 72, the index equals the number minus 40001.
	/// </summary>
	public const int Item40033 = 29;
	public const int Item40030 = 30;
	public const int Item40031 = 31;
	public const int Item40032 = 32;
	public const int Item40034 = 33;
	public const int Item40035 = 34;
	public const int Item40036 = 35;
	public const int Item40037 = 36;
	public const int Item40038 = 37;
	public const int Item40039 = 38;
	public const int Item40040 = 39;
	public const int Item40041 = 40;
	public const int Item40042 = 41;
	public const int Item40043 = 42;
	public const int Item40044 = 43;
	public const int Item40045 = 44;
	public const int Item40046 = 45;
	public const int Item40047 = 46;
	public const int Item40048 = 47;
	public const int Item40049 = 48;
	public const int Item40050 = 49;
	public const int Item40051 = 50;
	public const int Item40052 = 51;
	public const int Item40053 = 52;
	public const int Item40054 = 53;
	public const int Item40055 = 54;
	public const int Item40056 = 55;
	public const int Item40057 = 56;
	public const int Item40058 = 57;
	public const int Item40059 = 58;
	public const int Item40060 = 59;
	public const int Item40061 = 60;
	public const int Item40062 = 61;
	public const int Item40063 = 62;
	public const int Item40064 = 63;
	public const int Item40065 = 64;
	public const int Item40066 = 65;
	public const int Item40067 = 66;
	public const int Item40068 = 67;
	public const int Item40069 = 68;
	public const int Item40070 = 69;
	public const int Item40071 = 70;
	public const int Item40072 = 71;
	public const int Item40073 = 72;
	/// <summary>
	/// Count is the length of Items and one past the last index, 72. Raise it before adding an
	/// entry: writing items[73] into a 73-slot array throws IndexOutOfRangeException inside the
	/// static constructor, and this surfaces as a TypeInitializationException on every later use of
	/// the type's static fields.
	/// </summary>
	public const int Count = 73;

	/// <summary>
	/// readonly stops the field from being pointed at another array once the static constructor
	/// finishes. It does not stop code from overwriting elements, and any such write is seen by
	/// every reader.
	/// </summary>
	public static readonly ShopInfo[] Items;

	/// <summary>
	/// Instances carry no state, because all the data lives in static members.
	/// </summary>
	public ShopInfoAXData()
	{
	}

	/// <summary>
	/// The runtime runs this once, before Items is first read or an instance is created. It
	/// serialises that run, so threads that race to the first read wait for the fully built array.
	/// </summary>
	static ShopInfoAXData()
	{
		// The array is built in a local and assigned to Items in one step, after every slot is
		// set.
		ShopInfo[] items = new ShopInfo[Count];
		// The first argument of each entry repeats its array slot, and the second is the number in
		// its constant's name. The SHOP_COIN entries pass group value 312 third and 313, 314 and
		// 315 sixteenth, eighteenth and nineteenth, and each block below pairs its group value
		// with the next three the same way, except the final entry. Only items 1, 2, 4 and 5 in
		// the whole table pass a non-null ninth argument (8 or 6). Arguments twelve to fifteen and
		// seventeen are null in every entry.
		items[0] = new ShopInfo(0, 40001, 312, "SHOP_COIN", "All", 1, 0, 600, null, 1, 60000, null, null, null, null, 313, null, 314, 315);
		items[1] = new ShopInfo(1, 40002, 312, "SHOP_COIN", "All", 1, 0, 1200, 8, 1, 150000, null, null, null, null, 313, null, 314, 315);
		items[2] = new ShopInfo(2, 40003, 312, "SHOP_COIN", "All", 1, 0, 3000, 6, 1, 500000, null, null, null, null, 313, null, 314, 315);
		// The SHOP_N2O block uses group 316 and passes 3 as its tenth argument. Its eleventh
		// argument climbs 30, 75, 150 while the eighth climbs 600, 1200, 1800, just as the coin
		// block climbs 60000, 150000, 500000 against 600, 1200, 3000.
		items[3] = new ShopInfo(3, 40004, 316, "SHOP_N2O", "All", 1, 0, 600, null, 3, 30, null, null, null, null, 317, null, 318, 319);
		items[4] = new ShopInfo(4, 40005, 316, "SHOP_N2O", "All", 1, 0, 1200, 8, 3, 75, null, null, null, null, 317, null, 318, 319);
		items[5] = new ShopInfo(5, 40006, 316, "SHOP_N2O", "All", 1, 0, 1800, 6, 3, 150, null, null, null, null, 317, null, 318, 319);
		// Two SHOP_CAR blocks follow, under group values 320 and 324. Within each block the
		// eleventh argument counts 0 to 15, so it equals the entry's position in its block. For
		// example, items[10] (40012) is position 4 of the 320 block and carries 4, and items[26]
		// (40028) is position 4 of the 324 block and also carries 4.
		items[6] = new ShopInfo(6, 40007, 320, "SHOP_CAR", "All", 0, 1, 0, null, 1, 0, null, null, null, null, 321, null, 322, 323);
		items[7] = new ShopInfo(7, 40008, 320, "SHOP_CAR", "All", 0, 1, 28000, null, 2, 1, null, null, null, null, 321, null, 322, 323);
		items[8] = new ShopInfo(8, 40009, 320, "SHOP_CAR", "All", 0, 0, 800, null, 2, 2, null, null, null, null, 321, null, 322, 323);
		items[9] = new ShopInfo(9, 40010, 320, "SHOP_CAR", "All", 0, 1, 128000, null, 2, 3, null, null, null, null, 321, null, 322, 323);
		items[10] = new ShopInfo(10, 40012, 320, "SHOP_CAR", "All", 0, 0, 1200, null, 2, 4, null, null, null, null, 321, null, 322, 323);
		items[11] = new ShopInfo(11, 40011, 320, "SHOP_CAR", "All", 0, 1, 178000, null, 2, 5, null, null, null, null, 321, null, 322, 323);
		items[12] = new ShopInfo(12, 40013, 320, "SHOP_CAR", "All", 0, 1, 198000, null, 2, 6, null, null, null, null, 321, null, 322, 323);
		items[13] = new ShopInfo(13, 40017, 320, "SHOP_CAR", "All", 0, 0, 1800, null, 2, 7, null, null, null, null, 321, null, 322, 323);
		items[14] = new ShopInfo(14, 40014, 320, "SHOP_CAR", "All", 0, 1, 278000, null, 2, 8, null, null, null, null, 321, null, 322, 323);
		items[15] = new ShopInfo(15, 40015, 320, "SHOP_CAR", "All", 0, 1, 298000, null, 2, 9, null, null, null, null, 321, null, 322, 323);
		items[16] = new ShopInfo(16, 40016, 320, "SHOP_CAR", "All", 0, 0, 2500, null, 2, 10, null, null, null, null, 321, null, 322, 323);
		items[17] = new ShopInfo(17, 40018, 320, "SHOP_CAR", "All", 0, 0, 2800, null, 2, 11, null, null, null, null, 321, null, 322, 323);
		items[18] = new ShopInfo(18, 40019, 320, "SHOP_CAR", "All", 0, 0, 3000, null, 2, 12, null, null, null, null, 321, null, 322, 323);
		items[19] = new ShopInfo(19, 40020, 320, "SHOP_CAR", "All", 0, 1, 580000, null, 2, 13, null, null, null, null, 321, null, 322, 323);
		items[20] = new ShopInfo(20, 40021, 320, "SHOP_CAR", "All", 0, 0, 6800, null, 2, 14, null, null, null, null, 321, null, 322, 323);
		items[21] = new ShopInfo(21, 40022, 320, "SHOP_CAR", "All", 0, 0, 7800, null, 2, 15, null, null, null, null, 321, null, 322, 323);
		// The 324 block passes 1 as its sixth and seventh arguments in every entry. The 320 block
		// passes 0 as its sixth and mixes 0 and 1 in its seventh.
		items[22] = new ShopInfo(22, 40023, 324, "SHOP_CAR", "All", 1, 1, 0, null, 2, 0, null, null, null, null, 325, null, 326, 327);
		items[23] = new ShopInfo(23, 40024, 324, "SHOP_CAR", "All", 1, 1, 4000, null, 2, 1, null, null, null, null, 325, null, 326, 327);
		items[24] = new ShopInfo(24, 40025, 324, "SHOP_CAR", "All", 1, 1, 6000, null, 2, 2, null, null, null, null, 325, null, 326, 327);
		items[25] = new ShopInfo(25, 40026, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 3, null, null, null, null, 325, null, 326, 327);
		items[26] = new ShopInfo(26, 40028, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 4, null, null, null, null, 325, null, 326, 327);
		items[27] = new ShopInfo(27, 40027, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 5, null, null, null, null, 325, null, 326, 327);
		items[28] = new ShopInfo(28, 40029, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 6, null, null, null, null, 325, null, 326, 327);
		items[29] = new ShopInfo(29, 40033, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 7, null, null, null, null, 325, null, 326, 327);
		items[30] = new ShopInfo(30, 40030, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 8, null, null, null, null, 325, null, 326, 327);
		items[31] = new ShopInfo(31, 40031, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 9, null, null, null, null, 325, null, 326, 327);
		items[32] = new ShopInfo(32, 40032, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 10, null, null, null, null, 325, null, 326, 327);
		items[33] = new ShopInfo(33, 40034, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 11, null, null, null, null, 325, null, 326, 327);
		items[34] = new ShopInfo(34, 40035, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 12, null, null, null, null, 325, null, 326, 327);
		items[35] = new ShopInfo(35, 40036, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 13, null, null, null, null, 325, null, 326, 327);
		items[36] = new ShopInfo(36, 40037, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 14, null, null, null, null, 325, null, 326, 327);
		items[37] = new ShopInfo(37, 40038, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 15, null, null, null, null, 325, null, 326, 327);
		// From here to the end, the eleventh argument is 1 in every entry. SHOP_URD uses group 329
		// and passes 5 as its tenth argument.
		items[38] = new ShopInfo(38, 40039, 329, "SHOP_URD", "All", 1, 1, 0, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		items[39] = new ShopInfo(39, 40040, 329, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		items[40] = new ShopInfo(40, 40041, 329, "SHOP_URD", "All", 1, 1, 10000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		items[41] = new ShopInfo(41, 40042, 329, "SHOP_URD", "All", 1, 1, 3000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		items[42] = new ShopInfo(42, 40043, 329, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		items[43] = new ShopInfo(43, 40044, 329, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		items[44] = new ShopInfo(44, 40045, 329, "SHOP_URD", "All", 1, 1, 2000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		items[45] = new ShopInfo(45, 40046, 329, "SHOP_URD", "All", 1, 1, 500, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		items[46] = new ShopInfo(46, 40047, 329, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
		// SHOP_PNT spans two group values, 341 for items 47 to 51 and 345 for item 52 alone. Item
		// 52 also differs by passing 0 as its seventh argument. Both groups pass 4 as the tenth
		// argument.
		items[47] = new ShopInfo(47, 40048, 341, "SHOP_PNT", "All", 1, 1, 0, null, 4, 1, null, null, null, null, 342, null, 343, 344);
		items[48] = new ShopInfo(48, 40049, 341, "SHOP_PNT", "All", 1, 1, 18000, null, 4, 1, null, null, null, null, 342, null, 343, 344);
		items[49] = new ShopInfo(49, 40050, 341, "SHOP_PNT", "All", 1, 1, 38000, null, 4, 1, null, null, null, null, 342, null, 343, 344);
		items[50] = new ShopInfo(50, 40051, 341, "SHOP_PNT", "All", 1, 1, 78000, null, 4, 1, null, null, null, null, 342, null, 343, 344);
		items[51] = new ShopInfo(51, 40052, 341, "SHOP_PNT", "All", 1, 1, 98000, null, 4, 1, null, null, null, null, 342, null, 343, 344);
		items[52] = new ShopInfo(52, 40053, 345, "SHOP_PNT", "All", 1, 0, 1800, null, 4, 1, null, null, null, null, 346, null, 347, 348);
		// SHOP_CPT uses group 349 and passes 6 as its tenth argument. The sixth argument is 0 in
		// all ten entries, items 53 to 62.
		items[53] = new ShopInfo(53, 40054, 349, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[54] = new ShopInfo(54, 40055, 349, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[55] = new ShopInfo(55, 40056, 349, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[56] = new ShopInfo(56, 40057, 349, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[57] = new ShopInfo(57, 40058, 349, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[58] = new ShopInfo(58, 40059, 349, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[59] = new ShopInfo(59, 40060, 349, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[60] = new ShopInfo(60, 40061, 349, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[61] = new ShopInfo(61, 40062, 349, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		items[62] = new ShopInfo(62, 40063, 349, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 350, null, 351, 352);
		// SHOP_TKT uses group 353 and passes 7 as its tenth argument for items 63 to 71.
		items[63] = new ShopInfo(63, 40064, 353, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		items[64] = new ShopInfo(64, 40065, 353, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		items[65] = new ShopInfo(65, 40066, 353, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		items[66] = new ShopInfo(66, 40067, 353, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		items[67] = new ShopInfo(67, 40068, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		items[68] = new ShopInfo(68, 40069, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		items[69] = new ShopInfo(69, 40070, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		items[70] = new ShopInfo(70, 40071, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		items[71] = new ShopInfo(71, 40072, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
		// The last entry stands alone under group 357 and passes 357 again in the sixteenth,
		// eighteenth and nineteenth positions, rather than the three following values.
		items[72] = new ShopInfo(72, 40073, 357, "SHOP_TKT", "All", 1, 1, 0, null, 7, 1, null, null, null, null, 357, null, 357, 357);
		// This line publishes the finished array. Until it runs, Items is still null.
		Items = items;
	}
}
