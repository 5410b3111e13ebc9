/*
 * A dodging variant: the player only walks and jumps while one enemy bounces between x 0 and 1010,
 * and the score rises on every fixed step while the round lasts. Touching the enemy on the ground
 * ends the round, keeps the best score under PlayerPrefs key "_S" and shows an interstitial. OnGUI
 * handles input and drawing; FixedUpdate handles score, speed, the jump arc, collision and enemy
 * motion.
 */
using UnityEngine;
using admob;

public class XXX : MonoBehaviour {
	public int Hp;
	public int nHp;
	public int X;
	public int Y;
	public int nX;
	public int nY;
	public int Attack;
	public int UP;
	public int cv;
	public int s;
	public int a;	//攻击行动前摇
	public int S;
	public bool Aspace;
	public bool nAspace;
	public bool shangHai;
	public bool t;
	public bool si;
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
	/// Only keeps an interstitial loading; FixedUpdate shows it at game over.
	/// </summary>
	void Update()
	{
		if (Admob.Instance ().isInterstitialReady ()) {
		} else {
			Admob.Instance ().loadInterstitial ();
		}
	}
	void OnGUI () {
		GUI.skin.button.fontSize = 120;//设置按键字体尺寸
		GUI.skin.label.fontSize = 100;//设置标签字体尺寸
		GUI.skin.label.normal.textColor = Color.black;//设置标签归一化的文本颜色

		if (si) {

			if (c) {
				GUI.Label (new Rect (0, 370, 400, 500), "新纪录!");
			} else {
				GUI.Label (new Rect (0, 370, 400, 500), "垃圾！");
				GUI.Label (new Rect (0, 520, 1000, 500), "当前分：" + s.ToString ());
			}
			GUI.Label (new Rect (0, 680, 1000, 500), "最高分：" + S.ToString ());
			/********复活按键*/
			if (GUI.RepeatButton (new Rect (300, 1200, 500, 200), "再来一次")) {
				init ();
			}

		} else {
			
			GUI.Label (new Rect (0, 380, 600, 500), s.ToString ());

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
			//往左跑 . RepeatButton在按键按下时得到true
			if (GUI.RepeatButton (new Rect (50, 1350, 300, 200), "左")) {
				Aspace = false;
				X -= 20;
				if (X < 0) {
					X = 0;
				}
			}
			//上跳 按钮按下返回true
			if (GUI.RepeatButton (new Rect (400, 1350, 300, 200), "跳") && UP == 0) {
				UP = 1;
			}

			//往右跑
			if (GUI.RepeatButton (new Rect (750, 1350, 300, 200), "右")) {
				Aspace = true;
				X +=20;
				// The clamp keeps X within 0 to 1000, close to the enemy's bounce range.
				if (X > 1000) {
					X = 1000;
				}
			}
		}
	}
	void FixedUpdate()
	{
		if (!si) {
			s ++ ;
			// Speed grows every 100 steps: s 250 gives cv 3, so the enemy moves 30 per step.
			cv = s / 100 + 1;
			//跳跃判断
			if (UP != 0 && UP < 21) {

				// The arc matches the fight version, shifted to 1050: UP 10 gives 925, and UP 20
				// lands back on 1050.
				Y = 1050 - (50 * UP / 2 - 5 * UP / 2 * UP / 2);
				UP ++;
				if (UP >= 21) {
					UP = 0;
					t = true;
				}
			}
			//碰到敌人判断
			if (System.Math.Abs (nX - X) < 101 && UP < 2) {  	//小于这个距离触发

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
				Admob.Instance().showInterstitial(); 
			}
			//敌人移动
			if (nAspace) {
				nX += 10 * cv;
			} else {
				nX -= 10 * cv;
			}
			// Direction flips at 0 and at 1010; with steps of 10 times cv, the enemy can pass
			// either bound by up to one step before it turns.
			if (nX <= 0) {
				nAspace = true;
			}
			if (nX >= 1010) {
				nAspace = false;
			}
		}
	}
	void init()
	{
		X = 10;
		Y = 1050;
		nX = 1010;
		nY = 1120;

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
