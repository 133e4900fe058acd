/// <summary>
/// Holds a fixed table of 73 ShopInfo entries in one static array, plus integer constants that
/// index into it. Each RowN constant equals N, which is both the entry's position in Items and that
/// entry's first constructor argument, so Items[Row5] is the entry built with 5 and 40006. Entries
/// sit in contiguous blocks by their fourth argument, in this order: SHOP_COIN, SHOP_N2O, SHOP_CAR,
/// SHOP_URD, SHOP_PNT, SHOP_CPT, SHOP_TKT. The class declares no methods, so callers read Items
/// directly and use RowCount as its bound.
/// </summary>
public class ShopInfoData {

	/// <summary>
	/// Row0 through Row2 are the three SHOP_COIN entries. Their second arguments are 40001 to
	/// 40003, the only block where the second argument equals 40001 plus the row number.
	/// </summary>
	public const int Row0 = 0;
	public const int Row1 = 1;
	public const int Row2 = 2;
	/// <summary>
	/// Row3 opens the three SHOP_N2O entries, rows 3 to 5. These share the third argument 316 and
	/// the tenth argument 3.
	/// </summary>
	public const int Row3 = 3;
	public const int Row4 = 4;
	public const int Row5 = 5;
	/// <summary>
	/// Row6 opens the SHOP_CAR entries that use third argument 320, rows 6 to 21. Their eleventh
	/// argument counts 0 to 15 in row order. Their second argument is not in row order: Row10 holds
	/// 40012, Row11 holds 40011 and Row13 holds 40017. So an entry cannot be found by subtracting
	/// 40001 from that value; search the array instead.
	/// </summary>
	public const int Row6 = 6;
	public const int Row7 = 7;
	public const int Row8 = 8;
	public const int Row9 = 9;
	public const int Row10 = 10;
	public const int Row11 = 11;
	public const int Row12 = 12;
	public const int Row13 = 13;
	public const int Row14 = 14;
	public const int Row15 = 15;
	public const int Row16 = 16;
	public const int Row17 = 17;
	public const int Row18 = 18;
	public const int Row19 = 19;
	public const int Row20 = 20;
	public const int Row21 = 21;
	/// <summary>
	/// Row22 opens a second run of SHOP_CAR entries, rows 22 to 37, with third argument 324. These
	/// have the same fourth argument as rows 6 to 21, so that string alone cannot tell the two runs
	/// apart. The eleventh argument again counts 0 to 15.
	/// </summary>
	public const int Row22 = 22;
	public const int Row23 = 23;
	public const int Row24 = 24;
	public const int Row25 = 25;
	public const int Row26 = 26;
	public const int Row27 = 27;
	public const int Row28 = 28;
	public const int Row29 = 29;
	public const int Row30 = 30;
	public const int Row31 = 31;
	public const int Row32 = 32;
	public const int Row33 = 33;
	public const int Row34 = 34;
	public const int Row35 = 35;
	public const int Row36 = 36;
	public const int Row37 = 37;
	/// <summary>
	/// Row38 opens the nine SHOP_URD entries, rows 38 to 46. All share third argument 329, tenth
	/// argument 5 and eleventh argument 1, and they differ in the second argument and the eighth,
	/// numeric argument.
	/// </summary>
	public const int Row38 = 38;
	public const int Row39 = 39;
	public const int Row40 = 40;
	public const int Row41 = 41;
	public const int Row42 = 42;
	public const int Row43 = 43;
	public const int Row44 = 44;
	public const int Row45 = 45;
	public const int Row46 = 46;
	/// <summary>
	/// Row47 opens the SHOP_PNT entries, rows 47 to 52, with tenth argument 4.
	/// </summary>
	public const int Row47 = 47;
	public const int Row48 = 48;
	public const int Row49 = 49;
	public const int Row50 = 50;
	public const int Row51 = 51;
	/// <summary>
	/// Row52 is the only SHOP_PNT entry whose third argument is 345 rather than 341. Its later
	/// arguments follow the same +1, +2, +3 pattern from that base: 346, 347 and 348.
	/// </summary>
	public const int Row52 = 52;
	/// <summary>
	/// Row53 opens the ten SHOP_CPT entries, rows 53 to 62. All have 0 in the sixth argument, 1 in
	/// the seventh, and tenth argument 6.
	/// </summary>
	public const int Row53 = 53;
	public const int Row54 = 54;
	public const int Row55 = 55;
	public const int Row56 = 56;
	public const int Row57 = 57;
	public const int Row58 = 58;
	public const int Row59 = 59;
	public const int Row60 = 60;
	public const int Row61 = 61;
	public const int Row62 = 62;
	/// <summary>
	/// Row63 opens the SHOP_TKT entries, rows 63 to 72, with tenth argument 7.
	/// </summary>
	public const int Row63 = 63;
	public const int Row64 = 64;
	public const int Row65 = 65;
	public const int Row66 = 66;
	public const int Row67 = 67;
	public const int Row68 = 68;
	public const int Row69 = 69;
	public const int Row70 = 70;
	public const int Row71 = 71;
	/// <summary>
	/// Row72 is the last entry. It repeats 357 in the third, sixteenth, eighteenth and nineteenth
	/// arguments. Every earlier entry instead uses base, base+1, base+2 and base+3 there, for
	/// example 353, 354, 355 and 356 in the row before it.
	/// </summary>
	public const int Row72 = 72;
	/// <summary>
	/// RowCount is 73, one past Row72, and matches the number of entries in Items. Loops over Items
	/// can run while the index is below RowCount. Adding an entry means adding a RowN constant and
	/// raising RowCount together, keeping positions and first arguments aligned.
	/// </summary>
	public const int RowCount = 73;

	/// <summary>
	/// Items is built once, when the type is first used, from literal constructor calls. Position i
	/// holds the entry whose first argument is i, which is what makes the RowN constants usable as
	/// indexes. Nullable positions are passed null for most entries; only SHOP_COIN and SHOP_N2O
	/// rows 1, 2, 4 and 5 give the ninth argument a value, 8 or 6.
	/// </summary>
	public static ShopInfo[] Items = {
		new ShopInfo(0, 40001, 312, "SHOP_COIN", "All", 1, 0, 400, null, 1, 40000, null, null, null, null, 313, null, 314, 315),
		new ShopInfo(1, 40002, 312, "SHOP_COIN", "All", 1, 0, 1600, 8, 1, 200000, null, null, null, null, 313, null, 314, 315),
		new ShopInfo(2, 40003, 312, "SHOP_COIN", "All", 1, 0, 3000, 6, 1, 500000, null, null, null, null, 313, null, 314, 315),
		new ShopInfo(3, 40004, 316, "SHOP_N2O", "All", 1, 0, 200, null, 3, 10, null, null, null, null, 317, null, 318, 319),
		new ShopInfo(4, 40005, 316, "SHOP_N2O", "All", 1, 0, 800, 8, 3, 50, null, null, null, null, 317, null, 318, 319),
		new ShopInfo(5, 40006, 316, "SHOP_N2O", "All", 1, 0, 1800, 6, 3, 150, null, null, null, null, 317, null, 318, 319),
		new ShopInfo(6, 40007, 320, "SHOP_CAR", "All", 0, 1, 0, null, 1, 0, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(7, 40008, 320, "SHOP_CAR", "All", 0, 1, 28000, null, 2, 1, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(8, 40009, 320, "SHOP_CAR", "All", 0, 0, 800, null, 2, 2, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(9, 40010, 320, "SHOP_CAR", "All", 0, 1, 128000, null, 2, 3, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(10, 40012, 320, "SHOP_CAR", "All", 0, 0, 1200, null, 2, 4, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(11, 40011, 320, "SHOP_CAR", "All", 0, 0, 1400, null, 2, 5, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(12, 40013, 320, "SHOP_CAR", "All", 0, 1, 198000, null, 2, 6, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(13, 40017, 320, "SHOP_CAR", "All", 0, 0, 1800, null, 2, 7, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(14, 40014, 320, "SHOP_CAR", "All", 0, 0, 2000, null, 2, 8, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(15, 40015, 320, "SHOP_CAR", "All", 0, 0, 2200, null, 2, 9, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(16, 40016, 320, "SHOP_CAR", "All", 0, 0, 2400, null, 2, 10, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(17, 40018, 320, "SHOP_CAR", "All", 0, 0, 2800, null, 2, 11, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(18, 40019, 320, "SHOP_CAR", "All", 0, 0, 3000, null, 2, 12, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(19, 40020, 320, "SHOP_CAR", "All", 0, 1, 580000, null, 2, 13, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(20, 40021, 320, "SHOP_CAR", "All", 0, 1, 780000, null, 2, 14, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(21, 40022, 320, "SHOP_CAR", "All", 0, 1, 880000, null, 2, 15, null, null, null, null, 321, null, 322, 323),
		new ShopInfo(22, 40023, 324, "SHOP_CAR", "All", 1, 1, 0, null, 2, 0, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(23, 40024, 324, "SHOP_CAR", "All", 1, 1, 4000, null, 2, 1, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(24, 40025, 324, "SHOP_CAR", "All", 1, 1, 6000, null, 2, 2, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(25, 40026, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 3, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(26, 40028, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 4, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(27, 40027, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 5, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(28, 40029, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 6, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(29, 40033, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 7, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(30, 40030, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 8, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(31, 40031, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 9, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(32, 40032, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 10, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(33, 40034, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 11, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(34, 40035, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 12, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(35, 40036, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 13, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(36, 40037, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 14, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(37, 40038, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 15, null, null, null, null, 325, null, 326, 327),
		new ShopInfo(38, 40039, 329, "SHOP_URD", "All", 1, 1, 0, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(39, 40040, 329, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(40, 40041, 329, "SHOP_URD", "All", 1, 1, 10000, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(41, 40042, 329, "SHOP_URD", "All", 1, 1, 3000, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(42, 40043, 329, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(43, 40044, 329, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(44, 40045, 329, "SHOP_URD", "All", 1, 1, 2000, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(45, 40046, 329, "SHOP_URD", "All", 1, 1, 500, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(46, 40047, 329, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 330, null, 331, 332),
		new ShopInfo(47, 40048, 341, "SHOP_PNT", "All", 1, 1, 0, null, 4, 1, null, null, null, null, 342, null, 343, 344),
		new ShopInfo(48, 40049, 341, "SHOP_PNT", "All", 1, 1, 18000, null, 4, 1, null, null, null, null, 342, null, 343, 344),
		new ShopInfo(49, 40050, 341, "SHOP_PNT", "All", 1, 0, 200, null, 4, 1, null, null, null, null, 342, null, 343, 344),
		new ShopInfo(50, 40051, 341, "SHOP_PNT", "All", 1, 0, 600, null, 4, 1, null, null, null, null, 342, null, 343, 344),
		new ShopInfo(51, 40052, 341, "SHOP_PNT", "All", 1, 0, 800, null, 4, 1, null, null, null, null, 342, null, 343, 344),
		new ShopInfo(52, 40053, 345, "SHOP_PNT", "All", 1, 0, 1800, null, 4, 1, null, null, null, null, 346, null, 347, 348),
		new ShopInfo(53, 40054, 349, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(54, 40055, 349, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(55, 40056, 349, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(56, 40057, 349, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(57, 40058, 349, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(58, 40059, 349, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(59, 40060, 349, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(60, 40061, 349, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(61, 40062, 349, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(62, 40063, 349, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 350, null, 351, 352),
		new ShopInfo(63, 40064, 353, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(64, 40065, 353, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(65, 40066, 353, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(66, 40067, 353, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(67, 40068, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(68, 40069, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(69, 40070, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(70, 40071, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(71, 40072, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356),
		new ShopInfo(72, 40073, 357, "SHOP_TKT", "All", 1, 1, 0, null, 7, 1, null, null, null, null, 357, null, 357, 357)
	};
}
