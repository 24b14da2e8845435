/*
 * Keeps the game's settings, shop stock, unlocks and best score in static fields, and mirrors them
 * into PreviewLabs.PlayerPrefs so they survive between sessions. On first use of the class, the
 * static constructor runs initData. initData loads each stored value, or writes the field's
 * starting value when its key is missing, then flushes to disk. Each save method writes the key
 * first and then the static field, which the rest of the game reads. Only some save methods flush
 * right away; the others stay buffered until a later FlushAllData.
 */
using UnityEngine;

public class GameData {
	public static float trackLength = 48.0f;    //半段跑道的长度
	/// <summary>
	/// 144 is three times the 48 half length.
	/// </summary>
	public static float trackMaxLength = 144.0f;//整段跑道长度
	public static GAMESTATE gameState;
	public static float moveYPerSecond = 50.0f;
	public static float highScore;//历史最好成绩
	public const float wheelTimeTime = 10.0f; //手轮时间,满了之后,时间变成10秒

	/// <summary>
	/// These strings are the storage names. If one is renamed, initData finds the key missing and
	/// resets that value to its starting default.
	/// </summary>
	private const string KeyHighScore = "highscore";
	private const string KeyGrenade = "grenade";
	private const string KeyParticleBomb = "particleBomb";
	private const string KeyWheelTime = "wheelTime";
	private const string KeyDiamonds = "diamonds";
	private const string KeyIndexMoto = "indexMoto";
	private const string KeyUserName = "username";
	private const string KeyMoto2 = "KeyMoto2";
	private const string KeyMoto3 = "KeyMoto3";
	private const string KeyMoto4 = "KeyMoto4";

	//价格
	public const int grenadePrice = 30;
	public const int particleBombPrice = 30;
	public const int wheelTimePrice = 20;

	/// <summary>
	/// Starting stock of 3 each. initData saves these as the stored values only when their keys are
	/// missing.
	/// </summary>
	public static int grenadeCount = 3;
	public static int particleBombCount = 3;
	public static int wheelTimeCount = 3;
	public static int diamonds;                                     //钻石
	public const int removeAdsNeedDiamonds = 3000;                  //去掉广告需要的钻石
	public static int indexMoto;                                    //当前摩托车的编号
	/// <summary>
	/// After initData this holds the count loaded at startup. The stored copy is one higher.
	/// </summary>
	public static int playGameCount;                                //记录次数,达到次数之后,弹出广告
	public static string KeyPlayGameCount = "playGameCount";        //记录打开次数Key
	public static bool isSound = true;                              //声音开关
	public static string KeyIsSound = "KeyIsSound";                 //声音Key
	public static int retryCount;                                   //重来次数
	public const int oneDiamondsCount = 1;                          //1分数可以兑换1个钻石
	public const int onePointGetDiamonds = 20;                      //1积分可以兑换20个钻石
	public static string username;                                  //用户名
	//2,3,4东西买了吗?
	public static bool bMoto2;
	public static bool bMoto3;
	public static bool bMoto4;
	public const int moto2Price = 2000;
	public const int moto3Price = 8000;
	public const int moto4Price = 25000;

	//提示语言
	public static string diamondsNotEnough;
	public static string unlockSuccess = "Unlock Success. Thank you.";
	public static string buySuccess;
	public static string inputNumber;
	public static string grenadeDesc = 
		"Grenade Desc:\r\nThe explosive range of 5 m in diameter, all vehicles will be destroyed.";
	public static string liZiPaoDesc = 
		"Particle Bomb Desc:\r\nThe vehicles that shot will be destroyed.";
	public static string shiGuanZhiLunDesc = 
		"Wheel Bomb Desc:\r\nStart Wheel Time, all vehicles will be stopped for 10 seconds.";
	
	public static string removeAdsDesc = 
		"Remove ads need 3000 diamonds, There is not enough diamonds.Please go to Shop to buy.";
	public static string removeAdsSuccess = 
		"Remove Ads successfully, cost 3000 diamonds. Please restart the game.";
	
	public static string freeGetDiamondsDesc = 
		"1 Point can exchange 20 diamonds";

	public static string liZiPaoZero = 
		"There is not enough Particle Bombs.Please go to Shop to buy";
	public static string grenadeZero = 
		"There is not enough Grenades.Please go to Shop to buy";
	public static string shiGuanZhiLunZero = 
		"There is not enough Wheel Time.Please go to Shop to buy";

	//gameName
	public static string gameName = "Racing Moto 3D";
	//PackageName
	public static string packageName = "com.ixdanex.sunsetracing";
	//初始化所有数据
	static GameData(){
		initData();
	}
	//写分数
	public static void saveScore(float hscore){
		// Only a higher score replaces the stored best, so the best score can only go up.
		if(hscore > highScore){
			PreviewLabs.PlayerPrefs.SetFloat(KeyHighScore,hscore);
			highScore = hscore;
		}
		// Flushes even when the score did not beat the best.
		FlushAllData();
	}
	//写手雷
	public static void saveGrenade(int gCount){
		// Does not flush, so this count reaches disk only when a later call runs FlushAllData.
		PreviewLabs.PlayerPrefs.SetInt(KeyGrenade,gCount);
		grenadeCount = gCount;
	}
	//写离子炮
	public static void saveParticleBomb(int pbCount){
		PreviewLabs.PlayerPrefs.SetInt(KeyParticleBomb,pbCount);
		particleBombCount = pbCount;
	}
	//写手轮
	public static void saveWheelTime(int wt){
		PreviewLabs.PlayerPrefs.SetInt(KeyWheelTime,wt);
		wheelTimeCount = wt;
	}
	//写钻石
	public static void saveDiamonds(int dm){
		PreviewLabs.PlayerPrefs.SetInt(KeyDiamonds,dm);
		diamonds = dm;
	}
	//写当前摩托车
	public static void saveIndexMoto(int im){
		PreviewLabs.PlayerPrefs.SetInt(KeyIndexMoto,im);
		indexMoto = im;
		FlushAllData();
	}
	//写用户名
	public static void saveUsername(string un){
		PreviewLabs.PlayerPrefs.SetString(KeyUserName,un);
		username = un;
	}
	//写2
	public static void saveMoto2(bool b){
		PreviewLabs.PlayerPrefs.SetBool(KeyMoto2,b);
		bMoto2 = b;
		FlushAllData();
	}
	//写3
	public static void saveMoto3(bool b){
		PreviewLabs.PlayerPrefs.SetBool(KeyMoto3,b);
		bMoto3 = b;
		FlushAllData();
	}
	//写4
	public static void saveMoto4(bool b){
		PreviewLabs.PlayerPrefs.SetBool(KeyMoto4,b);
		bMoto4 = b;
		FlushAllData();
	}
	//写声音
	public static void saveSound(bool b){
		PreviewLabs.PlayerPrefs.SetBool(KeyIsSound,b);
		isSound = b;
		FlushAllData();
	}
	//初始化数据
	private static void initData(){
		// Read without a HasKey check, unlike most of the keys below.
		highScore = PreviewLabs.PlayerPrefs.GetFloat(KeyHighScore);
		//玩的次数
		if(!PreviewLabs.PlayerPrefs.HasKey(KeyPlayGameCount)){
			PreviewLabs.PlayerPrefs.SetInt(KeyPlayGameCount,0);
		}else{
			playGameCount = PreviewLabs.PlayerPrefs.GetInt(KeyPlayGameCount);
		}
		//是否播放音乐
		if(!PreviewLabs.PlayerPrefs.HasKey(KeyIsSound)){
			PreviewLabs.PlayerPrefs.SetBool(KeyIsSound,true);
		}else{
			isSound  = PreviewLabs.PlayerPrefs.GetBool(KeyIsSound);
		}

		// Runs after the branch above. With a stored 4, the field stays 4 and the store becomes 5.
		// On first run, 0 is written, then overwritten with 1, while the field stays 0.
		PreviewLabs.PlayerPrefs.SetInt(KeyPlayGameCount,playGameCount+1);
		// Same pattern for each item below: if the key is missing, store the current field value
		// as the default; otherwise load the stored value into the field.
		if(!PreviewLabs.PlayerPrefs.HasKey(KeyGrenade)){
			PreviewLabs.PlayerPrefs.SetInt(KeyGrenade,grenadeCount);
		}else{
			grenadeCount = PreviewLabs.PlayerPrefs.GetInt(KeyGrenade);
		}

		if(!PreviewLabs.PlayerPrefs.HasKey(KeyParticleBomb)){
			PreviewLabs.PlayerPrefs.SetInt(KeyParticleBomb,particleBombCount);
		}else{
			particleBombCount = PreviewLabs.PlayerPrefs.GetInt(KeyParticleBomb);
		}

		if(!PreviewLabs.PlayerPrefs.HasKey(KeyWheelTime)){
			PreviewLabs.PlayerPrefs.SetInt(KeyWheelTime,wheelTimeCount);
		}else{
			wheelTimeCount = PreviewLabs.PlayerPrefs.GetInt(KeyWheelTime);
		}

		if(!PreviewLabs.PlayerPrefs.HasKey(KeyDiamonds)){
			PreviewLabs.PlayerPrefs.SetInt(KeyDiamonds,diamonds);
		}else{
			diamonds = PreviewLabs.PlayerPrefs.GetInt(KeyDiamonds);
		}

		// A new player starts with moto 2, 3 and 4 saved as not bought.
		if(!PreviewLabs.PlayerPrefs.HasKey(KeyMoto2)){
			PreviewLabs.PlayerPrefs.SetBool(KeyMoto2,false);
		}else{
			bMoto2 = PreviewLabs.PlayerPrefs.GetBool(KeyMoto2);
		}
		
		if(!PreviewLabs.PlayerPrefs.HasKey(KeyMoto3)){
			PreviewLabs.PlayerPrefs.SetBool(KeyMoto3,false);
		}else{
			bMoto3 = PreviewLabs.PlayerPrefs.GetBool(KeyMoto3);
		}
		
		if(!PreviewLabs.PlayerPrefs.HasKey(KeyMoto4)){
			PreviewLabs.PlayerPrefs.SetBool(KeyMoto4,false);
		}else{
			bMoto4 = PreviewLabs.PlayerPrefs.GetBool(KeyMoto4);
		}

		// indexMoto and username are read without a HasKey check.
		indexMoto = PreviewLabs.PlayerPrefs.GetInt(KeyIndexMoto);
		username = PreviewLabs.PlayerPrefs.GetString(KeyUserName);

		// Writes any first-run defaults and the raised play count to disk.
		FlushAllData();
	}
	/** 把所有数据写入到硬盘上 */
	public static void FlushAllData(){
		// Commits every buffered PlayerPrefs write, including those from save methods that do not
		// flush themselves.
		PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>
	/// Fills the three prompt strings that have no initializer. The other prompts stay in English
	/// whichever language setter runs.
	/// </summary>
	public static void setZhCN(){
		diamondsNotEnough = "钻石不够,请到商城购买!";
		buySuccess = "购买成功.";
		inputNumber = "请输入数字.";
	}
	
	public static void setEN(){
		diamondsNotEnough = "There is not enough diamonds, Please go to Shop to buy.";
		buySuccess = "Purchase Successfully";
		inputNumber = "Please enter the number";
	}
}
