/// <summary>
/// Builds a fixed table of 73 ShopInfo records and publishes it through the static Items array. The
/// integer constants name the slots and run without gaps from 0 to 72, and Count sizes the array.
/// Each constant is therefore both an index into Items and the first constructor argument of the
/// record stored there. The static constructor fills a local array in constant order and assigns
/// Items once at the end, so any reader of Items sees every slot already filled. Entries come in
/// groups that share a string tag and most trailing arguments, and the group boundaries follow the
/// constant names.
/// </summary>
public class ShopInfoIOSData
{
  /// <summary>
  /// Each group starts right after the previous one, so a group is a consecutive range:
  /// Coin1..Coin3 cover 0..2 and Car1..Car32 cover 6..37. Inserting an entry mid-table means
  /// renumbering every later constant and raising Count.
  /// </summary>
  public const int Coin1 = 0;
  public const int Coin2 = 1;
  public const int Coin3 = 2;
  public const int N2O1 = 3;
  public const int N2O2 = 4;
  public const int N2O3 = 5;
  public const int Car1 = 6;
  public const int Car2 = 7;
  public const int Car3 = 8;
  public const int Car4 = 9;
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
  /// Urd1..Urd9 cover 38..46, and the Paint, Cpt and Ticket ranges continue from 47 up to 72.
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
  public const int Paint1 = 47;
  public const int Paint2 = 48;
  public const int Paint3 = 49;
  public const int Paint4 = 50;
  public const int Paint5 = 51;
  public const int Paint6 = 52;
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
  public const int Ticket1 = 63;
  public const int Ticket2 = 64;
  public const int Ticket3 = 65;
  public const int Ticket4 = 66;
  public const int Ticket5 = 67;
  public const int Ticket6 = 68;
  public const int Ticket7 = 69;
  public const int Ticket8 = 70;
  public const int Ticket9 = 71;
  public const int Ticket10 = 72;
  /// <summary>
  /// Must equal the highest slot plus one (72 + 1 = 73). If it were smaller, the Ticket10
  /// assignment would throw IndexOutOfRangeException inside the static constructor. If it were
  /// larger, the extra slots would stay null.
  /// </summary>
  public const int Count = 73;
  /// <summary>
  /// The field is readonly, so only the static constructor assigns it. The array's elements can
  /// still be replaced by any caller, and such a change is seen by every reader.
  /// </summary>
  public static readonly ShopInfo[] Items;

  /// <summary>
  /// Runs once, before the first use of Items. Reading one of the const fields does not run it,
  /// because constants are copied into the calling code at compile time.
  /// </summary>
  static ShopInfoIOSData()
  {
    // The records are built in a local array so that Items stays unassigned until every slot has
    // been written.
    ShopInfo[] items = new ShopInfo[Count];
    // In each group the tag, the fifth argument and the last four arguments mostly repeat. The
    // last four follow from the third: 312 here gives 313, null, 314, 315. The ninth argument is
    // nullable; Coin1 passes null, Coin2 passes 8 and Coin3 passes 6.
    items[Coin1] = new ShopInfo(Coin1, 40001, 312, "SHOP_COIN", "All", 1, 0, 600, null, 1, 60000, null, null, null, null, 313, null, 314, 315);
    items[Coin2] = new ShopInfo(Coin2, 40002, 312, "SHOP_COIN", "All", 1, 0, 1200, 8, 1, 150000, null, null, null, null, 313, null, 314, 315);
    items[Coin3] = new ShopInfo(Coin3, 40003, 312, "SHOP_COIN", "All", 1, 0, 3000, 6, 1, 500000, null, null, null, null, 313, null, 314, 315);
    // Follows the same layout as the coin group, with 316 giving trailing 317, null, 318, 319. The
    // ninth argument again goes null, 8, 6 across the three entries.
    items[N2O1] = new ShopInfo(N2O1, 40004, 316, "SHOP_N2O", "All", 1, 0, 600, null, 3, 30, null, null, null, null, 317, null, 318, 319);
    items[N2O2] = new ShopInfo(N2O2, 40005, 316, "SHOP_N2O", "All", 1, 0, 1200, 8, 3, 75, null, null, null, null, 317, null, 318, 319);
    items[N2O3] = new ShopInfo(N2O3, 40006, 316, "SHOP_N2O", "All", 1, 0, 1800, 6, 3, 150, null, null, null, null, 317, null, 318, 319);
    // The second argument is not always 40001 plus the slot. Car1 (slot 6) gets 40007, but Car5
    // (slot 10) gets 40012 and Car6 (slot 11) gets 40011. Neither number can be computed from the
    // other, so a lookup by one must scan the stored values. The eleventh argument runs from 0 to
    // 15 across Car1..Car16.
    items[Car1] = new ShopInfo(Car1, 40007, 320, "SHOP_CAR", "All", 0, 1, 0, null, 1, 0, null, null, null, null, 321, null, 322, 323);
    items[Car2] = new ShopInfo(Car2, 40008, 320, "SHOP_CAR", "All", 0, 1, 28000, null, 2, 1, null, null, null, null, 321, null, 322, 323);
    items[Car3] = new ShopInfo(Car3, 40009, 320, "SHOP_CAR", "All", 0, 0, 800, null, 2, 2, null, null, null, null, 321, null, 322, 323);
    items[Car4] = new ShopInfo(Car4, 40010, 320, "SHOP_CAR", "All", 0, 1, 128000, null, 2, 3, null, null, null, null, 321, null, 322, 323);
    items[Car5] = new ShopInfo(Car5, 40012, 320, "SHOP_CAR", "All", 0, 0, 1200, null, 2, 4, null, null, null, null, 321, null, 322, 323);
    items[Car6] = new ShopInfo(Car6, 40011, 320, "SHOP_CAR", "All", 0, 1, 178000, null, 2, 5, null, null, null, null, 321, null, 322, 323);
    items[Car7] = new ShopInfo(Car7, 40013, 320, "SHOP_CAR", "All", 0, 1, 198000, null, 2, 6, null, null, null, null, 321, null, 322, 323);
    items[Car8] = new ShopInfo(Car8, 40017, 320, "SHOP_CAR", "All", 0, 0, 1800, null, 2, 7, null, null, null, null, 321, null, 322, 323);
    items[Car9] = new ShopInfo(Car9, 40014, 320, "SHOP_CAR", "All", 0, 1, 278000, null, 2, 8, null, null, null, null, 321, null, 322, 323);
    items[Car10] = new ShopInfo(Car10, 40015, 320, "SHOP_CAR", "All", 0, 1, 298000, null, 2, 9, null, null, null, null, 321, null, 322, 323);
    items[Car11] = new ShopInfo(Car11, 40016, 320, "SHOP_CAR", "All", 0, 0, 2500, null, 2, 10, null, null, null, null, 321, null, 322, 323);
    items[Car12] = new ShopInfo(Car12, 40018, 320, "SHOP_CAR", "All", 0, 0, 2800, null, 2, 11, null, null, null, null, 321, null, 322, 323);
    items[Car13] = new ShopInfo(Car13, 40019, 320, "SHOP_CAR", "All", 0, 0, 3000, null, 2, 12, null, null, null, null, 321, null, 322, 323);
    items[Car14] = new ShopInfo(Car14, 40020, 320, "SHOP_CAR", "All", 0, 1, 580000, null, 2, 13, null, null, null, null, 321, null, 322, 323);
    items[Car15] = new ShopInfo(Car15, 40021, 320, "SHOP_CAR", "All", 0, 0, 6800, null, 2, 14, null, null, null, null, 321, null, 322, 323);
    items[Car16] = new ShopInfo(Car16, 40022, 320, "SHOP_CAR", "All", 0, 0, 7800, null, 2, 15, null, null, null, null, 321, null, 322, 323);
    // Starts a second car group, with third argument 324 (trailing 325, null, 326, 327) and sixth
    // argument 1. Its eleventh argument again runs from 0 to 15. Car1 and Car17 therefore both
    // carry 0, so that value alone does not pick out one car.
    items[Car17] = new ShopInfo(Car17, 40023, 324, "SHOP_CAR", "All", 1, 1, 0, null, 2, 0, null, null, null, null, 325, null, 326, 327);
    items[Car18] = new ShopInfo(Car18, 40024, 324, "SHOP_CAR", "All", 1, 1, 4000, null, 2, 1, null, null, null, null, 325, null, 326, 327);
    items[Car19] = new ShopInfo(Car19, 40025, 324, "SHOP_CAR", "All", 1, 1, 6000, null, 2, 2, null, null, null, null, 325, null, 326, 327);
    items[Car20] = new ShopInfo(Car20, 40026, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 3, null, null, null, null, 325, null, 326, 327);
    items[Car21] = new ShopInfo(Car21, 40028, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 4, null, null, null, null, 325, null, 326, 327);
    items[Car22] = new ShopInfo(Car22, 40027, 324, "SHOP_CAR", "All", 1, 1, 8000, null, 2, 5, null, null, null, null, 325, null, 326, 327);
    items[Car23] = new ShopInfo(Car23, 40029, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 6, null, null, null, null, 325, null, 326, 327);
    items[Car24] = new ShopInfo(Car24, 40033, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 7, null, null, null, null, 325, null, 326, 327);
    items[Car25] = new ShopInfo(Car25, 40030, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 8, null, null, null, null, 325, null, 326, 327);
    items[Car26] = new ShopInfo(Car26, 40031, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 9, null, null, null, null, 325, null, 326, 327);
    items[Car27] = new ShopInfo(Car27, 40032, 324, "SHOP_CAR", "All", 1, 1, 18000, null, 2, 10, null, null, null, null, 325, null, 326, 327);
    items[Car28] = new ShopInfo(Car28, 40034, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 11, null, null, null, null, 325, null, 326, 327);
    items[Car29] = new ShopInfo(Car29, 40035, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 12, null, null, null, null, 325, null, 326, 327);
    items[Car30] = new ShopInfo(Car30, 40036, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 13, null, null, null, null, 325, null, 326, 327);
    items[Car31] = new ShopInfo(Car31, 40037, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 14, null, null, null, null, 325, null, 326, 327);
    items[Car32] = new ShopInfo(Car32, 40038, 324, "SHOP_CAR", "All", 1, 1, 28000, null, 2, 15, null, null, null, null, 325, null, 326, 327);
    // The third argument jumps from 324 to 329 and the trailing values are 330, null, 331, 332.
    // Every Urd entry passes 5 as the tenth argument and 1 as the eleventh.
    items[Urd1] = new ShopInfo(Urd1, 40039, 329, "SHOP_URD", "All", 1, 1, 0, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    items[Urd2] = new ShopInfo(Urd2, 40040, 329, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    items[Urd3] = new ShopInfo(Urd3, 40041, 329, "SHOP_URD", "All", 1, 1, 10000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    items[Urd4] = new ShopInfo(Urd4, 40042, 329, "SHOP_URD", "All", 1, 1, 3000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    items[Urd5] = new ShopInfo(Urd5, 40043, 329, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    items[Urd6] = new ShopInfo(Urd6, 40044, 329, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    items[Urd7] = new ShopInfo(Urd7, 40045, 329, "SHOP_URD", "All", 1, 1, 2000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    items[Urd8] = new ShopInfo(Urd8, 40046, 329, "SHOP_URD", "All", 1, 1, 500, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    items[Urd9] = new ShopInfo(Urd9, 40047, 329, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 330, null, 331, 332);
    // Paint1..Paint5 share third argument 341 (trailing 342, null, 343, 344) and tenth argument 4.
    items[Paint1] = new ShopInfo(Paint1, 40048, 341, "SHOP_PNT", "All", 1, 1, 0, null, 4, 1, null, null, null, null, 342, null, 343, 344);
    items[Paint2] = new ShopInfo(Paint2, 40049, 341, "SHOP_PNT", "All", 1, 1, 18000, null, 4, 1, null, null, null, null, 342, null, 343, 344);
    items[Paint3] = new ShopInfo(Paint3, 40050, 341, "SHOP_PNT", "All", 1, 1, 38000, null, 4, 1, null, null, null, null, 342, null, 343, 344);
    items[Paint4] = new ShopInfo(Paint4, 40051, 341, "SHOP_PNT", "All", 1, 1, 78000, null, 4, 1, null, null, null, null, 342, null, 343, 344);
    items[Paint5] = new ShopInfo(Paint5, 40052, 341, "SHOP_PNT", "All", 1, 1, 98000, null, 4, 1, null, null, null, null, 342, null, 343, 344);
    // Paint6 keeps the SHOP_PNT tag but uses 345 (trailing 346, null, 347, 348) and a sixth
    // argument of 0. Grouping by the third argument separates it from Paint1..Paint5, while
    // grouping by tag keeps them together.
    items[Paint6] = new ShopInfo(Paint6, 40053, 345, "SHOP_PNT", "All", 1, 0, 1800, null, 4, 1, null, null, null, null, 346, null, 347, 348);
    // The Cpt group pairs a fifth argument of 0 with a sixth of 1, and its tenth argument is 6.
    // Cpt1 and Cpt10 both pass 0 as the eighth argument.
    items[Cpt1] = new ShopInfo(Cpt1, 40054, 349, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt2] = new ShopInfo(Cpt2, 40055, 349, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt3] = new ShopInfo(Cpt3, 40056, 349, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt4] = new ShopInfo(Cpt4, 40057, 349, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt5] = new ShopInfo(Cpt5, 40058, 349, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt6] = new ShopInfo(Cpt6, 40059, 349, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt7] = new ShopInfo(Cpt7, 40060, 349, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt8] = new ShopInfo(Cpt8, 40061, 349, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt9] = new ShopInfo(Cpt9, 40062, 349, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    items[Cpt10] = new ShopInfo(Cpt10, 40063, 349, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 350, null, 351, 352);
    // Ticket1..Ticket9 share third argument 353 (trailing 354, null, 355, 356) and tenth argument
    // 7.
    items[Ticket1] = new ShopInfo(Ticket1, 40064, 353, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    items[Ticket2] = new ShopInfo(Ticket2, 40065, 353, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    items[Ticket3] = new ShopInfo(Ticket3, 40066, 353, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    items[Ticket4] = new ShopInfo(Ticket4, 40067, 353, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    items[Ticket5] = new ShopInfo(Ticket5, 40068, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    items[Ticket6] = new ShopInfo(Ticket6, 40069, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    items[Ticket7] = new ShopInfo(Ticket7, 40070, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    items[Ticket8] = new ShopInfo(Ticket8, 40071, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    items[Ticket9] = new ShopInfo(Ticket9, 40072, 353, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 354, null, 355, 356);
    // Ticket10 passes 357 as its third argument and in all three non-null trailing positions. It
    // does not follow the third+1, third+2, third+3 pattern of every other entry, so code must not
    // derive those values from the third argument.
    items[Ticket10] = new ShopInfo(Ticket10, 40073, 357, "SHOP_TKT", "All", 1, 1, 0, null, 7, 1, null, null, null, null, 357, null, 357, 357);
    // Publishing comes last, so an exception from any entry leaves Items unassigned. The runtime
    // then throws TypeInitializationException on this and every later attempt to use the class.
    ShopInfoIOSData.Items = items;
  }
}
