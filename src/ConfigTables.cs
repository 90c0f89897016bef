/// <summary>
/// Rows of the config tables that ConfigMgr holds. The tables are not loaded here, so no row has
/// fields yet.
/// </summary>
public class FDdrones { }
public class FDstudent { }
public class itemPay { }
public class itemPro { }
public class projectPay { }
public class projectPro { }
public class teacher { }
public class quest { }
public class language { }
public class mgRating { }
public class mgBallLevel { }
public class mgBallSpell { }
public class gameEvent { }
public class floor { }
public class babayy { }
public class recruitTeacher { }
public class playerLevel { }
public class talkNote { }
public class goodsShop { }
public class goodsPro { }
public class incomeRewards { }
public class achievements { }
public class acrewbox { }
public class SystemConfigData { }
public class ItemKey { }
public class GoodsAddInfo { }
public class GoodsAddData { }
