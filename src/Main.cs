/*
 * Runs a one-screen fight in which the player walks, jumps and swings a sword at one enemy that
 * chases them, while AdMob banner and interstitial ads are loaded and shown. OnGUI reads the
 * on-screen buttons, draws the scene and resolves sword hits. FixedUpdate moves the jump and
 * resolves stomps, contact damage, enemy chasing and game over, all through shared fields. At zero
 * health the best score is kept under PlayerPrefs key "_S", and the retry button calls init to
 * reset every field.
 */
using UnityEngine;
using admob;

public class Main : MonoBehaviour {
	public int Hp;
	public int nHp;
	public int X;
	public int Y;
	public int nX;
	public int nY;
	public int Attack;
	public int UP;
	/// <summary>
	/// Level, starting at 1; it multiplies the player's step (10 per press) and the enemy's step
	/// (13 per fixed step).
	/// </summary>
	public int cv;
	public int s;
	public int a;	//攻击行动前摇
	public int S;
	public bool Aspace;
	public bool nAspace;
	public bool shangHai;
	public bool t;
	public bool si;
	/// <summary>
	/// Set at game over so Update shows one interstitial, then cleared there.
	/// </summary>
	public bool b;
	public bool c;

	public Texture Image;
	public Texture ImageL;

	public Texture Imagen;
	public Texture ImagenL;

	public Texture ImageM;
	public Texture ImagenHp;
	// Use this for initialization
	void Start () {
		init ();
	}
	/// <summary>
	/// Once an interstitial is ready, the top banner is requested on every frame, and the
	/// interstitial is shown only after a game over has set b; otherwise another load is requested.
	/// </summary>
	void Update()
	{
		if (Admob.Instance ().isInterstitialReady ()) {
			Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");
			if (b) {
				Admob.Instance().showInterstitial(); 
				b = false;
			}
		} else {
			Admob.Instance ().loadInterstitial ();
		}
	}
	void OnGUI () {
		GUI.skin.button.fontSize = 40;//设置按键字体尺寸
		GUI.skin.label.fontSize = 40;//设置标签字体尺寸
		GUI.skin.label.normal.textColor = Color.black;//设置标签归一化的文本颜色

		if (si) {

			if (c) {
				GUI.Label (new Rect (830, 370, 400, 500), "新纪录!");
			} else {
				GUI.Label (new Rect (830, 370, 400, 500), "垃圾！");
				GUI.Label (new Rect (770, 520, 600, 500), "当前分：" + s.ToString ());
			}
			GUI.Label (new Rect (770, 680, 600, 500), "最高分：" + S.ToString ());
			/********复活按键*/
			if (GUI.RepeatButton (new Rect (790, 850, 300, 100), "再来一次")) {
				init ();
			}
			
		} else {
			GUI.Label (new Rect (50, 300, 400, 50), "生命值：" + Hp.ToString () + "%");
			GUI.Label (new Rect (1720, 300, 400, 50), "分数：" + s.ToString ());
			GUI.Label (new Rect (50, 370, 600, 50), "不可以两个按键同时按！！！");
			// Bar width follows enemy health: nHp 10 fills 1920 pixels, nHp 3 gives 576.
			GUI.DrawTexture (new Rect (0, 1010, 1920 * nHp / 10, 70), ImagenHp);
			//角色(我的)
			if (Aspace) {
				GUI.DrawTexture (new Rect (X, Y, 80, 140), Image);
			}
			else {
				GUI.DrawTexture(new Rect (X, Y, 80, 140), ImageL);
			}
			//敌人
			if (nAspace) {
				GUI.DrawTexture (new Rect (nX, nY, 70, 70), Imagen);
			}
			else {
				GUI.DrawTexture(new Rect (nX, nY, 70, 70), ImagenL);
			}
			//角色(防止被气血槽遮挡
			if (Aspace) {
				GUI.DrawTexture (new Rect (X, Y, 80, 140), Image);
			}
			else {
				GUI.DrawTexture(new Rect (X, Y, 80, 140), ImageL);
			}
			//往左跑 . RepeatButton在按键按下时得到true
			if (GUI.RepeatButton (new Rect (50, 850, 300, 120), "左")) {
				Aspace = false;
				X -= 10 * cv;
				if (X < 0) {
					X = 0;
				}
			}
			//往右跑
			if (GUI.RepeatButton (new Rect (380, 850, 300, 120), "右")) {
				Aspace = true;
				X += 10 * cv;
				if (X > 1840) {
					X = 1840;
				}
			}
			//上跳 按钮按下返回true
			if (GUI.RepeatButton (new Rect (1240, 850, 300, 120), "跳") && UP == 0) {
				UP = 1;
			}
			// An attack can start only when a is 0; a then steps from 1 to 10 across OnGUI calls,
			// drawing the sword on each.
			if (GUI.Button (new Rect (1570, 850, 300, 120), "攻击") && a == 0) {
				a = 1;
			}
			//攻击
			if (a != 0 && a < 11) {
				if (Aspace) {
					GUI.DrawTexture (new Rect (X + 80, Y + 70, 1920, 50), ImageM);
				}
				//往左的剑
				else {
					GUI.DrawTexture (new Rect (X - 1920, Y + 70, 1920, 50), ImageM);
				}
				//判断是否会有伤害
				if ((!nAspace && Aspace) || (nAspace && !Aspace && UP == 0)) {
					GUI.Label (new Rect (nX + 1, nY - 50, 400, 50), "伤害！");
					shangHai = true;
				}
				a++;
				// Damage lands once per swing, on the call that moves a from 1 to 2. Attack is -1,
				// so ten hits empty nHp, which raises the level, refills the enemy and heals the
				// player by 10.
				if (a == 2 && shangHai) {
					nHp += Attack;
					s++;	  //获得分数
					if (nHp <= 0) {
						cv++;	//获得等级
						nHp = 10;
						Hp += 10;
					}
				}
				if (a >= 11) {
					a = 0;
					shangHai = false;
				}
			}
		}
	}
	void FixedUpdate()
	{
		//判断玩家生命值
		if (Hp <= 0 && !si) {
			S = PlayerPrefs.GetInt ("_S");
			if (s > S) {
				c = true;
				S = s;
				PlayerPrefs.SetInt ("_S", S);
			} else {
				c=false;
			}
			si = true;
			b = true;
		}
		//跳跃判断
		if (UP != 0 && UP < 21) {
			// t allows one stomp hit per jump and is set again when the jump ends.
			if (System.Math.Abs (nX - X) < 101&&t) { 		//小于这个距离触发
				nHp += Attack;
				s++;//获得分数
				t = false;
				if (nHp <= 0) {
					cv++;
					nHp = 10;
					Hp += 10;
				}
			}
			// Integer arc: UP 1 gives Y 626, UP 10 gives 525, and UP 20 lands back on 650, after
			// which UP reaches 21 and resets to 0.
			Y = 650 - (50 * UP / 2 - 5 * UP / 2 * UP / 2);
			UP ++;
			if (UP >= 21) {
				UP = 0;
				t = true;
			}
		}
		//碰玩家减血判断
		if (System.Math.Abs (nX - X) < 101 && UP == 0) {  	//小于这个距离触发
			Hp -= 10;
			//玩家与敌人的部分距离
			if (nAspace) {
				X = 0;
			} else {
				X = 1840;
			}
		}

			// The enemy stops when within 100 of the player.
			if (nX > X + 100) {
				nAspace = false;
				nX -= 13 * cv;
			} else if (X > nX + 100) {
				nAspace = true;
				nX += 13 * cv;
			}
	}
	/// <summary>
	/// Resets all game state and calls initAdmob; Start and the retry button both call it.
	/// </summary>
	void init()
	{
		X = 10;
		Y = 650;
		nX = 1800;
		nY = 720;
		UP = 0;	//判断是否跳
		cv = 1;//判断等级
		Attack = -1;
		Hp = 100;
		nHp = 10;
		a = 0;	//剑
		t = true;	//是的跳跃有效
		si = false;
		s = 0;
		b = false;
		c = true;
		Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID","YOUR_INTERSTITIAL_AD_UNIT_ID");

	}
}
