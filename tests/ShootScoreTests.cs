/*
 * Checks shooting, scoring, the coin display and the drop popup. The objects are built by hand,
 * level 1 is woken, and they are driven with SendMessage, Host steps and faked focus changes.
 * CoinProbe marks each coin newly made from the prefab, so a null probe after a press means no new
 * coin was made: either none was shot or a pooled one was reused. Coin counts and queues are
 * static fields, set directly before each level wakes.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShootScoreTests : GameTest
{
	private ShootCoinScript m_Shoot;
	private Effect_Skill_Script m_Skill;
	private UIPointDisplayScript m_Display;
	private UIComebackCoinScript m_Comeback;

	// Sits on the coin prefab: the last coin made from it.
	private class CoinProbe : MonoBehaviour
	{
		public static GameObject g_objLast;

		/// <summary>
		/// Awake runs once for each instance made from the prefab, so g_objLast is the newest coin.
		/// A coin taken back from a pool is not made again and leaves it untouched.
		/// </summary>
		void Awake()
		{
			g_objLast = gameObject;
		}
	}

	private static UILabel Label(string name, GameObject parent)
	{
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.material = new Material();
		return label;
	}

	// A coin in play, of the kind its script and tag make it.
	private static GameObject Coin<T>(string tag) where T : MonoBehaviour
	{
		GameObject coin = Make("Coin");
		coin.tag = tag;
		coin.AddComponent<Rigidbody>();
		coin.AddComponent<BoxCollider>();
		coin.AddComponent<Renderer>();
		coin.AddComponent<T>();
		return coin;
	}

	// The physics' trigger calls of a coin entering a plane: to the plane and to the coin.
	private static void Enter(GameObject plane, GameObject coin)
	{
		// DontRequireReceiver lets a plane or coin without a trigger handler take the call without
		// error.
		plane.SendMessage("OnTriggerEnter", coin.collider, SendMessageOptions.DontRequireReceiver);
		coin.SendMessage("OnTriggerEnter", plane.collider, SendMessageOptions.DontRequireReceiver);
	}

	// The coin label, its free-coin countdown and the comeback box under the main UI camera.
	private void BuildDisplay()
	{
		GameObject camera = Make("Camera");
		camera.tag = "MainCamera";
		GameObject box = Make("MessageBox", camera);
		MessageBox messageBox = box.AddComponent<MessageBox>();
		messageBox.btnOK = Make("OK", box);
		messageBox.btnCancel = Make("Cancel", box);
		messageBox.lblMessage = Label("Message", box);
		GameObject comeback = Make("Comeback", camera);
		m_Comeback = comeback.AddComponent<UIComebackCoinScript>();
		m_Comeback.m_objLabelCoin = Label("ComebackCoin", comeback).gameObject;
		m_Comeback.m_ExitButton = Make("ComebackExit", comeback);
		UICombackExitButtonScript exit = m_Comeback.m_ExitButton.AddComponent<UICombackExitButtonScript>();
		exit.m_Parent = comeback;
		exit.m_NormalAudioObject = Make("ButtonAudio", camera);
		exit.m_NormalAudioObject.AddComponent<AudioSource>();
		GameObject display = Make("PointDisplay", camera);
		exit.m_ActiveObj = display;
		m_Display = display.AddComponent<UIPointDisplayScript>();
		m_Display.m_objCoinDisplay = Label("Coins", display).gameObject;
		m_Display.m_objTimeDisplay = Label("Countdown", display).gameObject;
		m_Display.m_Main_UI = camera.AddComponent<UICamera>();
		m_Display.m_ComebackCoinObject = comeback;
	}

	// The shoot region with its pointer and the normal coin prefab, the skill display, and the coin display.
	private void BuildShooter()
	{
		BuildDisplay();
		GameObject prefab = Host.Prefab("Coin");
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<Renderer>();
		prefab.AddComponent<NormalCoinScript>();
		prefab.AddComponent<CoinProbe>();
		GameObject skill = Make("SkillEffect");
		m_Skill = skill.AddComponent<Effect_Skill_Script>();
		m_Skill.m_oBackGround = Drawn("SkillBack", skill);
		m_Skill.m_objSkillNum = Label("SkillNum", skill).gameObject;
		GameObject region = Make("ShootRegion");
		region.AddComponent<AudioSource>();
		m_Shoot = region.AddComponent<ShootCoinScript>();
		m_Shoot.m_goldPerf = prefab;
		m_Shoot.m_minShootVelocity = new Vector3(1, 1, 10);
		m_Shoot.m_maxShootVelocity = new Vector3(3, 3, 20);
		m_Shoot.m_objShootPosition = Make("ShootPosition");
		m_Shoot.m_objShootPosition.transform.position = new Vector3(0, 2, -5);
		m_Shoot.m_objShootPtr = Make("ShootPtr");
		m_Shoot.m_objShootPtr.transform.position = new Vector3(0, 2, -4);
		m_Shoot.m_objPtrAnimation = Animated("PtrSwing", null, "Swing");
		m_Shoot.m_oSkillEffect = skill;
		m_Shoot.m_objNewPlayer_Shoot = Make("NewPlayerShoot");
	}

	// The pointer turned by angle degrees (as its swing leaves it), then a press on the shoot region.
	private void Press(float angle)
	{
		m_Shoot.m_objShootPtr.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
		CoinProbe.g_objLast = null;
		m_Shoot.SendMessage("OnPress", true);
	}

	// The "AddPoint" plane with its drop sparkle, its two drop sounds and the stage effects it queues.
	private AddPointScript BuildPlane()
	{
		GameObject sparkle = Host.Prefab("DropCoinEffect");
		sparkle.AddComponent<Renderer>().material = new Material();
		sparkle.AddComponent<DropPointEffectScript>();
		GameObject obj = Make("AddPointPlane");
		obj.tag = "AddPoint";
		obj.AddComponent<BoxCollider>();
		obj.AddComponent<AudioSource>();
		AddPointScript plane = obj.AddComponent<AddPointScript>();
		plane.m_isAddPointPlane = true;
		plane.m_DropCoinEffectPref = sparkle;
		plane.m_NormalCoinDrop_Audio = new AudioClip("NormalDrop", 1);
		plane.m_HightCoinDrop_Audio = new AudioClip("HighDrop", 1);
		plane.m_RL_RedGemEffect = Make("RL_RedGem", obj);
		plane.m_AL_RedGemEffect = Make("AL_RedGem", obj);
		plane.m_RL_DeadCoinEffect = Make("RL_Dead", obj);
		plane.m_RL_DoubleCoinEffect = Make("RL_Double", obj);
		plane.m_RL_FireCoinEffect = Make("RL_Fire", obj);
		plane.m_RL_LightingCoinEffect = Make("RL_Light", obj);
		plane.m_RL_VenomCoinEffect = Make("RL_Venom", obj);
		return plane;
	}

	// UIPointDisplayScript reads the time away from System.DateTime.Now, which a test cannot move on: the moment
	// focus was lost is set back by that many seconds instead, then focus comes back.
	private void ComeBackAfter(int seconds)
	{
		Host.Focus(false);
		System.DateTime then = System.DateTime.Now.AddSeconds(-seconds);
		// The moment is split into whole days since DateTime's zero point (Ticks / TicksPerDay),
		// then hour, minute and second. Each part is stored as a float into the private field of
		// that name, so these names must match the script's.
		int[] values = { (int)(then.Ticks / System.TimeSpan.TicksPerDay), then.Hour, then.Minute, then.Second };
		string[] names = { "m_lostFocusDay", "m_lostFocusHour", "m_lostFocusMin", "m_lostFocusSec" };
		for (int i = 0; i < names.Length; i++)
		{
			FieldInfo field = typeof(UIPointDisplayScript).GetField(names[i], BindingFlags.NonPublic | BindingFlags.Instance);
			field.SetValue(m_Display, (float)values[i]);
		}
		Host.Focus(true);
	}

	[Fact]
	public void G1_Shoot()
	{
		BuildShooter();
		// Five coins, g_RemainCoin 5 and an empty skill queue are all set before the level wakes.
		PlayerProperties.g_GlobalPoint = 5;
		GlobalVariableScript.g_RemainCoin = 5;
		GlobalVariableScript.g_queSkillTypeCoin.Clear();
		Host.WakeLevel(1);
		Host.Step();

		// Each shot costs one coin and starts at the shoot position. The pointer turned +30 about
		// z sends the coin to x < 0 and -30 sends it to x > 0, both with z > 0.
		Press(30);
		GameObject coin = CoinProbe.g_objLast;
		Assert.Equal(4, PlayerProperties.g_GlobalPoint);
		Assert.False(m_Shoot.m_objNewPlayer_Shoot.activeSelf);
		Assert.Equal(m_Shoot.m_objShootPosition.transform.position, coin.transform.position);
		Assert.True(coin.rigidbody.velocity.x < 0 && coin.rigidbody.velocity.z > 0);
		Press(-30);
		Vector3 velocity = CoinProbe.g_objLast.rigidbody.velocity;
		Assert.True(velocity.x > 0 && velocity.z > 0);
		Assert.Equal(3, PlayerProperties.g_GlobalPoint);

		// The first coin falls out into the pool: the next shot takes it again.
		coin.transform.position = new Vector3(0, -60, 0);
		Host.Step();
		Assert.Equal(1, NormalCoinStack_Singleton.Instance.getStackCount());
		Press(0);
		Assert.Null(CoinProbe.g_objLast);
		Assert.True(coin.activeSelf);
		Assert.Equal(m_Shoot.m_objShootPosition.transform.position, coin.transform.position);
		Assert.Equal(2, PlayerProperties.g_GlobalPoint);

		// With no coins, a press shoots nothing.
		PlayerProperties.g_GlobalPoint = 0;
		Press(0);
		Assert.Null(CoinProbe.g_objLast);
		Assert.Equal(0, PlayerProperties.g_GlobalPoint);

		PlayerProperties.g_GlobalPoint = 3;
		// Coming back at once still opens the comeback box. While it is open, a press shoots
		// nothing and spends nothing; its exit closes it.
		ComeBackAfter(0);
		Assert.True(m_Comeback.DialogOpend);
		Press(0);
		Assert.Null(CoinProbe.g_objLast);
		Assert.Equal(3, PlayerProperties.g_GlobalPoint);
		m_Comeback.m_ExitButton.SendMessage("OnClick");

		// A queued fire skill is taken on the next step and gives five skill coins. A press then
		// shoots a FireCoin, lowers the skill count to 4 and still costs a coin (3 to 2).
		GlobalVariableScript.g_queSkillTypeCoin.Enqueue(GlobalVariableScript.sSkillType.g_eFire);
		Host.Step();
		Assert.Equal(5, m_Skill.m_iCurrentCoinNum);
		Press(0);
		Assert.Equal("FireCoin", CoinProbe.g_objLast.tag);
		Assert.Equal(4, m_Skill.m_iCurrentCoinNum);
		Assert.Equal(2, PlayerProperties.g_GlobalPoint);

		// The skill's last coin, then a press while its count fades out: no coin, and no coin spent.
		m_Skill.m_iCurrentCoinNum = 1;
		// Shooting the last skill coin costs a coin (5 to 4) and sets m_bSetFire after a step.
		PlayerProperties.g_GlobalPoint = 5;
		Press(0);
		Host.Step();
		Assert.True(m_Skill.m_bSetFire);
		Press(0);
		Assert.Null(CoinProbe.g_objLast);
		Assert.Equal(4, PlayerProperties.g_GlobalPoint);
	}

	[Fact]
	public void G2_Score()
	{
		AddPointScript plane = BuildPlane();
		GameObject dropOut = Make("DropOutPlane");
		dropOut.AddComponent<BoxCollider>();
		dropOut.AddComponent<IsCoinDropOutScript>();
		PlayerProperties.g_GlobalPoint = 0;
		PlayerProperties.g_fWeaponExp = 0.5f;
		GlobalVariableScript.g_AddPointNum = 2;
		GlobalVariableScript.g_AddCoinInTime = 0;
		GlobalVariableScript.g_queSkillTypeCoin.Clear();
		GlobalVariableScript.g_queDeadTypeCoin.Clear();
		GlobalVariableScript.g_queDoubleTypeCoin.Clear();
		Host.WakeLevel(1);

		// Normal, 500, 5, 10, gem, dead, double, fire, light, venom; a 5- or 10-coin comes tagged by its pool.
		GameObject[] coins = { Coin<NormalCoinScript>("HitCoin"), Coin<Coin_500Script>("Untagged"),
			Coin<Coin_5and10Script>("HitCoin"), Coin<Coin_5and10Script>("HitCoin"), Coin<DiamondScript>("RedGem"),
			Coin<DeadCoinScript>("DeadCoin"), Coin<DoubleCoinScript>("DoubleCoin"), Coin<FireCoinScript>("FireCoin"),
			Coin<LightingCoinScript>("LightCoin"), Coin<VenomCoinScript>("VenomCoin") };
		coins[1].GetComponent<Coin_500Script>().m_iAddPoint = 500;
		coins[2].GetComponent<Coin_5and10Script>().m_iAddPoint = 5;
		coins[2].GetComponent<Coin_5and10Script>().m_bFive = true;
		coins[3].GetComponent<Coin_5and10Script>().m_iAddPoint = 10;
		// With g_AddPointNum 2 and g_fWeaponExp 0.5, the tables expect these points: normal 2, the
		// 500 coin 1000, the 5 and 10 coins 12 and 22, the gem 0 and each other coin 2, for 1046
		// in all. Every coin but the 500 coin gives 2.5 exp.
		int[] points = { 2, 1000, 12, 22, 0, 2, 2, 2, 2, 2 };
		float[] exp = { 2.5f, 0, 2.5f, 2.5f, 2.5f, 2.5f, 2.5f, 2.5f, 2.5f, 2.5f };
		int total = 0;
		for (int i = 0; i < coins.Length; i++)
		{
			float before = PlayerProperties.g_CurrentLVExp;
			Enter(plane.gameObject, coins[i]);
			total += points[i];
			Assert.Equal(total, PlayerProperties.g_GlobalPoint);
			Assert.Equal(before + exp[i], PlayerProperties.g_CurrentLVExp);
			// A HitCoin plays the normal drop sound; every other tag plays the high one.
			Assert.Same(coins[i].tag == "HitCoin" ? plane.m_NormalCoinDrop_Audio : plane.m_HightCoinDrop_Audio, plane.audio.clip);
			Assert.True(plane.audio.isPlaying);
			// The sparkle pool loses one per coin, leaving 9 after the first and none after the
			// tenth.
			Assert.Equal(coins.Length - 1 - i, DropCoinEffect_Singleton.Instance.Count());
		}
		Assert.Equal(total, GlobalVariableScript.g_AddCoinInTime);
		// The stage effects are queued in drop order. The gem queues two (RL then AL), then dead,
		// double, fire, light and venom queue one each.
		GameObject[] effects = { plane.m_RL_RedGemEffect, plane.m_AL_RedGemEffect, plane.m_RL_DeadCoinEffect,
			plane.m_RL_DoubleCoinEffect, plane.m_RL_FireCoinEffect, plane.m_RL_LightingCoinEffect, plane.m_RL_VenomCoinEffect };
		Assert.Equal(effects.Length, UIMIEffect_Singleton.Instance.Count());
		foreach (GameObject effect in effects)
		{
			Assert.Same(effect, UIMIEffect_Singleton.Instance.Pop());
		}
		// Fire, light and venom coins queue their skills in drop order, and the dead and double
		// coins add one entry each to their own queues.
		Assert.Equal(new[] { GlobalVariableScript.sSkillType.g_eFire, GlobalVariableScript.sSkillType.g_eLight,
			GlobalVariableScript.sSkillType.g_eVenom }, GlobalVariableScript.g_queSkillTypeCoin.ToArray());
		Assert.Single(GlobalVariableScript.g_queDeadTypeCoin);
		Assert.Single(GlobalVariableScript.g_queDoubleTypeCoin);

		// The normal coin through the drop-out plane and the 5 and 10 coins fallen below -60 each
		// end in their own pool, the normal one inactive.
		Enter(dropOut, coins[0]);
		coins[2].transform.position = new Vector3(0, -60, 0);
		coins[3].transform.position = new Vector3(0, -60, 0);
		Host.Step();
		Assert.Equal(1, NormalCoinStack_Singleton.Instance.getStackCount());
		Assert.False(coins[0].activeSelf);
		Assert.Equal(1, FiveCoinStack_Singleton.Instance.getStackCount());
		Assert.Equal(1, TenCoinStack_Singleton.Instance.getStackCount());
		// g_AddPointNum is static, so it is put back to 1.
		GlobalVariableScript.g_AddPointNum = 1;
	}

	[Fact]
	public void G3_CoinDisplayAndFreeCoins()
	{
		BuildDisplay();
		PlayerProperties.g_GlobalPoint = 5;
		Host.WakeLevel(1);
		UILabel coins = m_Display.m_objCoinDisplay.GetComponent<UILabel>();
		UILabel countdown = m_Display.m_objTimeDisplay.GetComponent<UILabel>();
		// The coin label is four zero-padded digits. 12345 shows as 9999, and the coin count
		// itself is cut to 9999.
		Assert.Equal("0005", coins.text);
		int[] values = { 42, 123, 12345 };
		string[] texts = { "0042", "0123", "9999" };
		for (int i = 0; i < values.Length; i++)
		{
			PlayerProperties.g_GlobalPoint = values[i];
			Host.Step();
			Assert.Equal(texts[i], coins.text);
		}
		Assert.Equal(9999, PlayerProperties.g_GlobalPoint);
		Assert.Equal("00", countdown.text);

		// Under 70 coins: one coin at the end of 30 s, then the countdown starts again.
		PlayerProperties.g_GlobalPoint = 20;
		// The countdown figures put 30 steps in a second, since 600 steps take it from 29 to 09
		// (20 s). 855 steps in it shows 01, the coin arrives within the next 40 steps, and 15 more
		// show the countdown restarted at 29.
		Host.Step(855);
		Assert.Equal("01", countdown.text);
		Assert.Equal(20, PlayerProperties.g_GlobalPoint);
		Host.Step(40);
		Assert.Equal("0021", coins.text);
		Host.Step(15);
		Assert.Equal("29", countdown.text);
		Host.Step(600);
		Assert.Equal("09", countdown.text);

		// Away 5 min 10 s with the countdown part-way down: still a coin every 30 s, in the box that pauses the game
		// until its exit is clicked.
		ComeBackAfter(310);
		Assert.True(m_Comeback.DialogOpend);
		Assert.Equal("10", m_Comeback.m_objLabelCoin.GetComponent<UILabel>().text);
		Assert.Equal(31, PlayerProperties.g_GlobalPoint);
		Assert.Equal(0, Time.timeScale);
		Host.Step(60);
		Assert.Equal("09", countdown.text);
		m_Comeback.m_ExitButton.SendMessage("OnClick");
		Assert.False(m_Comeback.DialogOpend);
		Assert.Equal(1, Time.timeScale);

		// Fifty minutes at one coin per 30 s would give 100 coins, but the box shows 70 and 31 +
		// 70 = 101, so the coins for time away are capped at 70.
		ComeBackAfter(50 * 60);
		Assert.Equal("70", m_Comeback.m_objLabelCoin.GetComponent<UILabel>().text);
		Assert.Equal(101, PlayerProperties.g_GlobalPoint);

		// Three hours away count as three hours, not one, with the cap raised past them.
		typeof(UIPointDisplayScript).GetField("m_maxLeaveGold", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_Display, 1000);
		PlayerProperties.g_GlobalPoint = 0;
		ComeBackAfter(3 * 3600);
		Assert.Equal(360, PlayerProperties.g_GlobalPoint);
	}

	[Fact]
	public void G4_CoinPopup()
	{
		AddPointScript plane = BuildPlane();
		GameObject popup = Animated("CoinPopup", null, "PopUp");
		DropCoinCountScript count = popup.AddComponent<DropCoinCountScript>();
		count.m_DisplayTime = 2;
		UILabel label = Label("PopupLabel", popup);
		count.m_objLabel = label.gameObject;
		count.m_Background = Make("PopupBack", popup);
		GlobalVariableScript.g_AddPointNum = 1;
		GlobalVariableScript.g_AddCoinInTime = 0;
		Host.WakeLevel(1);

		// With m_DisplayTime 2, one coin shows nothing after 1 s. Two more coins follow, and by
		// 2.1 s the label reads +3 with the animation playing and g_AddCoinInTime back at 0.
		Enter(plane.gameObject, Coin<NormalCoinScript>("HitCoin"));
		Host.Run(1);
		Assert.Equal("", label.text);
		Enter(plane.gameObject, Coin<NormalCoinScript>("HitCoin"));
		Enter(plane.gameObject, Coin<NormalCoinScript>("HitCoin"));
		Host.Run(1.1f);
		Assert.Equal("+3", label.text);
		Assert.True(popup.animation.isPlaying);
		Assert.Equal(0, GlobalVariableScript.g_AddCoinInTime);

		// A coin dropped 1.5 s later starts a new count of its own, shown as +1.
		Host.Run(1.5f);
		Enter(plane.gameObject, Coin<NormalCoinScript>("HitCoin"));
		Host.Run(2.1f);
		Assert.Equal("+1", label.text);
	}
}
