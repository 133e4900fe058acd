/// <summary>
/// Defines a dense block of integer purchase ids, BuyId0 through BuyId397, where each constant's
/// value equals the number in its name. It also builds a static BuyInfos table with one BuyInfo for
/// each of the five ids 172 to 176. Within this class, that table is the only code that reads the
/// constants, and the other 393 ids are declared but have no entry in it. Because the members are
/// const, their values are copied into referencing code at compile time, so renumbering an id needs
/// a rebuild of every assembly that uses it.
/// </summary>
public class BuyInfoData
{
	/// <summary>
	/// Ids start at zero and rise by one with no gaps up to 397, so each id and its name suffix
	/// agree. A new id keeps that rule by taking the next unused value, 398.
	/// </summary>
	public const int BuyId0 = 0;

	public const int BuyId1 = 1;

	public const int BuyId2 = 2;

	public const int BuyId3 = 3;

	public const int BuyId4 = 4;

	public const int BuyId5 = 5;

	public const int BuyId6 = 6;

	public const int BuyId7 = 7;

	public const int BuyId8 = 8;

	public const int BuyId9 = 9;

	public const int BuyId10 = 10;

	public const int BuyId11 = 11;

	public const int BuyId12 = 12;

	public const int BuyId13 = 13;

	public const int BuyId14 = 14;

	public const int BuyId15 = 15;

	public const int BuyId16 = 16;

	public const int BuyId17 = 17;

	public const int BuyId18 = 18;

	public const int BuyId19 = 19;

	public const int BuyId20 = 20;

	public const int BuyId21 = 21;

	public const int BuyId22 = 22;

	public const int BuyId23 = 23;

	public const int BuyId24 = 24;

	public const int BuyId25 = 25;

	public const int BuyId26 = 26;

	public const int BuyId27 = 27;

	public const int BuyId28 = 28;

	public const int BuyId29 = 29;

	public const int BuyId30 = 30;

	public const int BuyId31 = 31;

	public const int BuyId32 = 32;

	public const int BuyId33 = 33;

	public const int BuyId34 = 34;

	public const int BuyId35 = 35;

	public const int BuyId36 = 36;

	public const int BuyId37 = 37;

	public const int BuyId38 = 38;

	public const int BuyId39 = 39;

	public const int BuyId40 = 40;

	public const int BuyId41 = 41;

	public const int BuyId42 = 42;

	public const int BuyId43 = 43;

	public const int BuyId44 = 44;

	public const int BuyId45 = 45;

	public const int BuyId46 = 46;

	public const int BuyId47 = 47;

	public const int BuyId48 = 48;

	public const int BuyId49 = 49;

	public const int BuyId50 = 50;

	public const int BuyId51 = 51;

	public const int BuyId52 = 52;

	public const int BuyId53 = 53;

	public const int BuyId54 = 54;

	public const int BuyId55 = 55;

	public const int BuyId56 = 56;

	public const int BuyId57 = 57;

	public const int BuyId58 = 58;

	public const int BuyId59 = 59;

	public const int BuyId60 = 60;

	public const int BuyId61 = 61;

	public const int BuyId62 = 62;

	public const int BuyId63 = 63;

	public const int BuyId64 = 64;

	public const int BuyId65 = 65;

	public const int BuyId66 = 66;

	public const int BuyId67 = 67;

	public const int BuyId68 = 68;

	public const int BuyId69 = 69;

	public const int BuyId70 = 70;

	public const int BuyId71 = 71;

	public const int BuyId72 = 72;

	public const int BuyId73 = 73;

	public const int BuyId74 = 74;

	public const int BuyId75 = 75;

	public const int BuyId76 = 76;

	public const int BuyId77 = 77;

	public const int BuyId78 = 78;

	public const int BuyId79 = 79;

	public const int BuyId80 = 80;

	public const int BuyId81 = 81;

	public const int BuyId82 = 82;

	public const int BuyId83 = 83;

	public const int BuyId84 = 84;

	public const int BuyId85 = 85;

	public const int BuyId86 = 86;

	public const int BuyId87 = 87;

	public const int BuyId88 = 88;

	public const int BuyId89 = 89;

	public const int BuyId90 = 90;

	public const int BuyId91 = 91;

	public const int BuyId92 = 92;

	public const int BuyId93 = 93;

	public const int BuyId94 = 94;

	public const int BuyId95 = 95;

	public const int BuyId96 = 96;

	public const int BuyId97 = 97;

	public const int BuyId98 = 98;

	public const int BuyId99 = 99;

	public const int BuyId100 = 100;

	public const int BuyId101 = 101;

	public const int BuyId102 = 102;

	public const int BuyId103 = 103;

	public const int BuyId104 = 104;

	public const int BuyId105 = 105;

	public const int BuyId106 = 106;

	public const int BuyId107 = 107;

	public const int BuyId108 = 108;

	public const int BuyId109 = 109;

	public const int BuyId110 = 110;

	public const int BuyId111 = 111;

	public const int BuyId112 = 112;

	public const int BuyId113 = 113;

	public const int BuyId114 = 114;

	public const int BuyId115 = 115;

	public const int BuyId116 = 116;

	public const int BuyId117 = 117;

	public const int BuyId118 = 118;

	public const int BuyId119 = 119;

	public const int BuyId120 = 120;

	public const int BuyId121 = 121;

	public const int BuyId122 = 122;

	public const int BuyId123 = 123;

	public const int BuyId124 = 124;

	public const int BuyId125 = 125;

	public const int BuyId126 = 126;

	public const int BuyId127 = 127;

	public const int BuyId128 = 128;

	public const int BuyId129 = 129;

	public const int BuyId130 = 130;

	public const int BuyId131 = 131;

	public const int BuyId132 = 132;

	public const int BuyId133 = 133;

	public const int BuyId134 = 134;

	public const int BuyId135 = 135;

	public const int BuyId136 = 136;

	public const int BuyId137 = 137;

	public const int BuyId138 = 138;

	public const int BuyId139 = 139;

	public const int BuyId140 = 140;

	public const int BuyId141 = 141;

	public const int BuyId142 = 142;

	public const int BuyId143 = 143;

	public const int BuyId144 = 144;

	public const int BuyId145 = 145;

	public const int BuyId146 = 146;

	public const int BuyId147 = 147;

	public const int BuyId148 = 148;

	public const int BuyId149 = 149;

	public const int BuyId150 = 150;

	public const int BuyId151 = 151;

	public const int BuyId152 = 152;

	public const int BuyId153 = 153;

	public const int BuyId154 = 154;

	public const int BuyId155 = 155;

	public const int BuyId156 = 156;

	public const int BuyId157 = 157;

	public const int BuyId158 = 158;

	public const int BuyId159 = 159;

	public const int BuyId160 = 160;

	public const int BuyId161 = 161;

	public const int BuyId162 = 162;

	public const int BuyId163 = 163;

	public const int BuyId164 = 164;

	public const int BuyId165 = 165;

	public const int BuyId166 = 166;

	public const int BuyId167 = 167;

	public const int BuyId168 = 168;

	public const int BuyId169 = 169;

	public const int BuyId170 = 170;

	public const int BuyId171 = 171;

	/// <summary>
	/// This is the first id with a BuyInfos entry, but that entry sits at array index 0, not 172,
	/// because the table is not indexed by id. Finding id 174 means matching the id stored in each
	/// entry; it is at index 2, which is 174 minus 172. The entry for this id passes 10 as the
	/// fourth constructor argument, the smallest of the five.
	/// </summary>
	public const int BuyId172 = 172;

	public const int BuyId173 = 173;

	public const int BuyId174 = 174;

	public const int BuyId175 = 175;

	/// <summary>
	/// This is the last id with a BuyInfos entry. Across ids 172 to 176 the fourth constructor
	/// argument climbs by 10 per id (10, 20, 30, 40, 50), while every other argument is identical.
	/// So the entry for this id differs from the one for 172 only by that value, 50 against 10.
	/// </summary>
	public const int BuyId176 = 176;

	/// <summary>
	/// No id from here up to 397 has an entry in BuyInfos, so matching one of them against that
	/// table finds nothing.
	/// </summary>
	public const int BuyId177 = 177;

	public const int BuyId178 = 178;

	public const int BuyId179 = 179;

	public const int BuyId180 = 180;

	public const int BuyId181 = 181;

	public const int BuyId182 = 182;

	public const int BuyId183 = 183;

	public const int BuyId184 = 184;

	public const int BuyId185 = 185;

	public const int BuyId186 = 186;

	public const int BuyId187 = 187;

	public const int BuyId188 = 188;

	public const int BuyId189 = 189;

	public const int BuyId190 = 190;

	public const int BuyId191 = 191;

	public const int BuyId192 = 192;

	public const int BuyId193 = 193;

	public const int BuyId194 = 194;

	public const int BuyId195 = 195;

	public const int BuyId196 = 196;

	public const int BuyId197 = 197;

	public const int BuyId198 = 198;

	public const int BuyId199 = 199;

	public const int BuyId200 = 200;

	public const int BuyId201 = 201;

	public const int BuyId202 = 202;

	public const int BuyId203 = 203;

	public const int BuyId204 = 204;

	public const int BuyId205 = 205;

	public const int BuyId206 = 206;

	public const int BuyId207 = 207;

	public const int BuyId208 = 208;

	public const int BuyId209 = 209;

	public const int BuyId210 = 210;

	public const int BuyId211 = 211;

	public const int BuyId212 = 212;

	public const int BuyId213 = 213;

	public const int BuyId214 = 214;

	public const int BuyId215 = 215;

	public const int BuyId216 = 216;

	public const int BuyId217 = 217;

	public const int BuyId218 = 218;

	public const int BuyId219 = 219;

	public const int BuyId220 = 220;

	public const int BuyId221 = 221;

	public const int BuyId222 = 222;

	public const int BuyId223 = 223;

	public const int BuyId224 = 224;

	public const int BuyId225 = 225;

	public const int BuyId226 = 226;

	public const int BuyId227 = 227;

	public const int BuyId228 = 228;

	public const int BuyId229 = 229;

	public const int BuyId230 = 230;

	public const int BuyId231 = 231;

	public const int BuyId232 = 232;

	public const int BuyId233 = 233;

	public const int BuyId234 = 234;

	public const int BuyId235 = 235;

	public const int BuyId236 = 236;

	public const int BuyId237 = 237;

	public const int BuyId238 = 238;

	public const int BuyId239 = 239;

	public const int BuyId240 = 240;

	public const int BuyId241 = 241;

	public const int BuyId242 = 242;

	public const int BuyId243 = 243;

	public const int BuyId244 = 244;

	public const int BuyId245 = 245;

	public const int BuyId246 = 246;

	public const int BuyId247 = 247;

	public const int BuyId248 = 248;

	public const int BuyId249 = 249;

	public const int BuyId250 = 250;

	public const int BuyId251 = 251;

	public const int BuyId252 = 252;

	public const int BuyId253 = 253;

	public const int BuyId254 = 254;

	public const int BuyId255 = 255;

	public const int BuyId256 = 256;

	public const int BuyId257 = 257;

	public const int BuyId258 = 258;

	public const int BuyId259 = 259;

	public const int BuyId260 = 260;

	public const int BuyId261 = 261;

	public const int BuyId262 = 262;

	public const int BuyId263 = 263;

	public const int BuyId264 = 264;

	public const int BuyId265 = 265;

	public const int BuyId266 = 266;

	public const int BuyId267 = 267;

	public const int BuyId268 = 268;

	public const int BuyId269 = 269;

	public const int BuyId270 = 270;

	public const int BuyId271 = 271;

	public const int BuyId272 = 272;

	public const int BuyId273 = 273;

	public const int BuyId274 = 274;

	public const int BuyId275 = 275;

	public const int BuyId276 = 276;

	public const int BuyId277 = 277;

	public const int BuyId278 = 278;

	public const int BuyId279 = 279;

	public const int BuyId280 = 280;

	public const int BuyId281 = 281;

	public const int BuyId282 = 282;

	public const int BuyId283 = 283;

	public const int BuyId284 = 284;

	public const int BuyId285 = 285;

	public const int BuyId286 = 286;

	public const int BuyId287 = 287;

	public const int BuyId288 = 288;

	public const int BuyId289 = 289;

	public const int BuyId290 = 290;

	public const int BuyId291 = 291;

	public const int BuyId292 = 292;

	public const int BuyId293 = 293;

	public const int BuyId294 = 294;

	public const int BuyId295 = 295;

	public const int BuyId296 = 296;

	public const int BuyId297 = 297;

	public const int BuyId298 = 298;

	public const int BuyId299 = 299;

	public const int BuyId300 = 300;

	public const int BuyId301 = 301;

	public const int BuyId302 = 302;

	public const int BuyId303 = 303;

	public const int BuyId304 = 304;

	public const int BuyId305 = 305;

	public const int BuyId306 = 306;

	public const int BuyId307 = 307;

	public const int BuyId308 = 308;

	public const int BuyId309 = 309;

	public const int BuyId310 = 310;

	public const int BuyId311 = 311;

	public const int BuyId312 = 312;

	public const int BuyId313 = 313;

	public const int BuyId314 = 314;

	public const int BuyId315 = 315;

	public const int BuyId316 = 316;

	public const int BuyId317 = 317;

	public const int BuyId318 = 318;

	public const int BuyId319 = 319;

	public const int BuyId320 = 320;

	public const int BuyId321 = 321;

	public const int BuyId322 = 322;

	public const int BuyId323 = 323;

	public const int BuyId324 = 324;

	public const int BuyId325 = 325;

	public const int BuyId326 = 326;

	public const int BuyId327 = 327;

	public const int BuyId328 = 328;

	public const int BuyId329 = 329;

	public const int BuyId330 = 330;

	public const int BuyId331 = 331;

	public const int BuyId332 = 332;

	public const int BuyId333 = 333;

	public const int BuyId334 = 334;

	public const int BuyId335 = 335;

	public const int BuyId336 = 336;

	public const int BuyId337 = 337;

	public const int BuyId338 = 338;

	public const int BuyId339 = 339;

	public const int BuyId340 = 340;

	public const int BuyId341 = 341;

	public const int BuyId342 = 342;

	public const int BuyId343 = 343;

	public const int BuyId344 = 344;

	public const int BuyId345 = 345;

	public const int BuyId346 = 346;

	public const int BuyId347 = 347;

	public const int BuyId348 = 348;

	public const int BuyId349 = 349;

	public const int BuyId350 = 350;

	public const int BuyId351 = 351;

	public const int BuyId352 = 352;

	public const int BuyId353 = 353;

	public const int BuyId354 = 354;

	public const int BuyId355 = 355;

	public const int BuyId356 = 356;

	public const int BuyId357 = 357;

	public const int BuyId358 = 358;

	public const int BuyId359 = 359;

	public const int BuyId360 = 360;

	public const int BuyId361 = 361;

	public const int BuyId362 = 362;

	public const int BuyId363 = 363;

	public const int BuyId364 = 364;

	public const int BuyId365 = 365;

	public const int BuyId366 = 366;

	public const int BuyId367 = 367;

	public const int BuyId368 = 368;

	public const int BuyId369 = 369;

	public const int BuyId370 = 370;

	public const int BuyId371 = 371;

	public const int BuyId372 = 372;

	public const int BuyId373 = 373;

	public const int BuyId374 = 374;

	public const int BuyId375 = 375;

	public const int BuyId376 = 376;

	public const int BuyId377 = 377;

	public const int BuyId378 = 378;

	public const int BuyId379 = 379;

	public const int BuyId380 = 380;

	public const int BuyId381 = 381;

	public const int BuyId382 = 382;

	public const int BuyId383 = 383;

	public const int BuyId384 = 384;

	public const int BuyId385 = 385;

	public const int BuyId386 = 386;

	public const int BuyId387 = 387;

	public const int BuyId388 = 388;

	public const int BuyId389 = 389;

	public const int BuyId390 = 390;

	public const int BuyId391 = 391;

	public const int BuyId392 = 392;

	public const int BuyId393 = 393;

	public const int BuyId394 = 394;

	public const int BuyId395 = 395;

	public const int BuyId396 = 396;

	/// <summary>
	/// This is the highest declared id; counting 0, there are 398 ids in all.
	/// </summary>
	public const int BuyId397 = 397;

	/// <summary>
	/// The goods bought by id. The result screen's priced chests (TreasureInfoData's T_D_1 to
	/// T_D_5) cost diamonds (pay type 1), more for a richer group.
	/// </summary>
	public static readonly BuyInfo[] BuyInfos = new BuyInfo[]
	{
		new BuyInfo(BuyId172, 1, string.Empty, 10, 100, 0, 1, null, null),
		new BuyInfo(BuyId173, 1, string.Empty, 20, 100, 0, 1, null, null),
		new BuyInfo(BuyId174, 1, string.Empty, 30, 100, 0, 1, null, null),
		new BuyInfo(BuyId175, 1, string.Empty, 40, 100, 0, 1, null, null),
		new BuyInfo(BuyId176, 1, string.Empty, 50, 100, 0, 1, null, null),
	};
}
