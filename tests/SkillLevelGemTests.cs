/*
 * Checks skill coins, levelling and gems by sending trigger messages between a coin and the
 * scoring plane and letting time pass. BuildPlane creates the plane, resets the static counters
 * and queues the scoring reads, and stores the plane in m_Plane, which Score uses, so it must run
 * before any Score call. The helpers return effect objects in arrays that the tests read by index:
 * a gift effect is root, meteor, coin label and explanation, and a gem pair is title then gift.
 * Coin gains, levels and timings are checked against the static PlayerProperties and
 * GlobalVariableScript fields.
 */
using UnityEngine;
using Xunit;

public class SkillLevelGemTests : GameTest
{
	/// <summary>
	/// This field is set by BuildPlane and read by Score. It stays null until BuildPlane runs.
	/// </summary>
	private GameObject m_Plane;

	// The "AddPoint" plane at the front of the pusher, with the statics the scoring reads.
	private AddPointScript BuildPlane()
	{
		// These fields are static and persist between tests, so the point multiplier starts at 1
		// and the skill, dead and double queues start empty.
		GlobalVariableScript.g_AddPointNum = 1;
		GlobalVariableScript.g_queSkillTypeCoin.Clear();
		GlobalVariableScript.g_queDeadTypeCoin.Clear();
		GlobalVariableScript.g_queDoubleTypeCoin.Clear();
		m_Plane = Make("AddPointPlane");
		m_Plane.tag = "AddPoint";
		m_Plane.AddComponent<BoxCollider>();
		m_Plane.AddComponent<AudioSource>();
		AddPointScript addPoint = m_Plane.AddComponent<AddPointScript>();
		addPoint.m_isAddPointPlane = true;
		addPoint.m_DropCoinEffectPref = Host.Prefab("DropCoinEffect");
		return addPoint;
	}

	private static GameObject Coin(string tag)
	{
		GameObject coin = Make(tag);
		// The tag is the coin kind the tests pass in, such as FireCoin, BlueGem or NormalCoinTag.
		coin.tag = tag;
		coin.AddComponent<BoxCollider>();
		return coin;
	}

	// The coin reaches the plane: the physics tells both.
	private void Score(GameObject coin)
	{
		m_Plane.SendMessage("OnTriggerEnter", coin.collider);
		// DontRequireReceiver is needed because plain coins carry no script handling the message.
		// Only the dead and double coins add one.
		coin.SendMessage("OnTriggerEnter", m_Plane.collider, SendMessageOptions.DontRequireReceiver);
	}

	private static GameObject Manager()
	{
		GameObject manager = Make("MiddleEffectManager");
		manager.AddComponent<MiddleEffectMangerScript>();
		return manager;
	}

	private static GameObject Label(string name, GameObject parent)
	{
		GameObject obj = Make(name, parent);
		obj.AddComponent<UILabel>().material = new Material();
		return obj;
	}

	// A coin-gift effect: its own clip, the meteor sprite sheet, the coin label and the explanation.
	private static GameObject[] GiftEffect(string name)
	{
		GameObject obj = Animated(name, null, "Show");
		GameObject mateor = Drawn("Mateor", obj);
		mateor.AddComponent<AudioSource>();
		AF_LU_Mateor_Script sheet = mateor.AddComponent<AF_LU_Mateor_Script>();
		// The meteor plays from a 2 x 2 sprite sheet.
		sheet.m_iMateorColNum = 2;
		sheet.m_iMateorRowNum = 2;
		return new GameObject[] { obj, mateor, Label("Coins", obj), Drawn("Explain", obj) };
	}

	// A gem's effect pair: the title (Mi_Gem_Effect_Script), then its gift (AF_Gem_Script).
	private static GameObject[] GemEffects(GameObject manager, GameObject dropper, int points)
	{
		GameObject title = Animated("Mi_Gem", null, "Gem");
		Mi_Gem_Effect_Script mi = title.AddComponent<Mi_Gem_Effect_Script>();
		mi.m_EffectManager = manager;
		mi.m_Child_1 = Drawn("1", title);
		mi.m_Child_2 = Drawn("2", title);
		mi.m_Child_3 = Drawn("3", title);
		GameObject[] parts = GiftEffect("AF_Gem");
		AF_Gem_Script gem = parts[0].AddComponent<AF_Gem_Script>();
		// The gift root serves as both its own animation and its own parent.
		gem.m_oAnimation = gem.m_Parent = parts[0];
		gem.m_objMateor = parts[1];
		gem.m_objCoinDisplay = parts[2];
		gem.m_Child_Explain = parts[3];
		gem.m_EffectManger = manager;
		gem.m_objDrop = dropper;
		// These are the base points, set in G9 as 10, 20 and 30 for blue, red and green.
		gem.m_iAddPoint = points;
		return new GameObject[] { title, parts[0] };
	}

	private static void AddEvent(GameObject obj, string function, float time)
	{
		AnimationEvent evt = new AnimationEvent();
		evt.functionName = function;
		evt.time = time;
		// The event is added to the clip that Animated gave the object.
		obj.animation.clip.AddEvent(evt);
	}

	[Fact]
	public void G7_Skills()
	{
		BuildPlane();
		GameObject skill = Make("Effect_Skill");
		Effect_Skill_Script skillScript = skill.AddComponent<Effect_Skill_Script>();
		skillScript.m_oBackGround = Drawn("BackGround", skill);
		skillScript.m_objSkillNum = Label("SkillNum", skill);
		UILabel number = skillScript.m_objSkillNum.GetComponent<UILabel>();
		UIComebackCoinScript comeback = Make("ComebackBox").AddComponent<UIComebackCoinScript>();
		comeback.m_objLabelCoin = Label("Coin", comeback.gameObject);
		GameObject region = Make("ShootRegion");
		region.AddComponent<AudioSource>();
		ShootCoinScript shoot = region.AddComponent<ShootCoinScript>();
		shoot.m_goldPerf = Host.Prefab("Coin");
		shoot.m_goldPerf.AddComponent<Rigidbody>();
		shoot.m_goldPerf.AddComponent<Renderer>();
		shoot.m_oSkillEffect = skill;
		// The one animated pointer object fills both the animation and the pointer fields.
		shoot.m_objPtrAnimation = shoot.m_objShootPtr = Animated("Pointer", region, "Swing");
		shoot.m_objShootPosition = Make("ShootPosition", region);
		shoot.m_objNewPlayer_Shoot = Make("NewPlayer_Shoot", region);

		GameObject dead = Make("Effect_Skill_Dead");
		Effect_Skill_DeadScript deadScript = dead.AddComponent<Effect_Skill_DeadScript>();
		deadScript.m_oBackGround = Drawn("BackGround", dead);
		deadScript.m_oTimeTexture = Drawn("Time", dead);
		deadScript.m_oDead = Animated("Dead", dead, "Dead");
		deadScript.m_oDead.AddComponent<DeadEffectScript>();
		// The dead effect's clip pauses at 0.5 s and calls its finish at 1.0 s.
		AddEvent(deadScript.m_oDead, "AnimationPause", 0.5f);
		AddEvent(deadScript.m_oDead, "FinshAnimation", 1.0f);
		GameObject twice = Make("Effect_Skill_Double");
		Effect_Skill_DoubleScript doubleScript = twice.AddComponent<Effect_Skill_DoubleScript>();
		doubleScript.m_oBackGround = Drawn("BackGround", twice);
		doubleScript.m_oTimeTexture = Drawn("Time", twice);
		Host.WakeLevel(1);
		Host.Step();

		// Fire (one upgrade: 5 more), light, venom: the count shows, each special shot takes one, at 0 it ends.
		PlayerProperties.g_iFireCoin_upNum = 1;
		string[] tags = { "FireCoin", "LightCoin", "VenomCoin" };
		// The counts are fire 10 (5 plus 5 for the one upgrade), light 5 and venom 3.
		int[] counts = { 10, 5, 3 };
		for (int i = 0; i < tags.Length; i++)
		{
			Score(Coin(tags[i]));
			Host.Run(0.5f);
			Assert.True(skillScript.m_oBackGround.activeSelf);
			Assert.Equal(counts[i].ToString(), number.text);
			// Pressing counts - 1 times leaves "1" on the label. The last press takes it to 0,
			// which ends the effect within 0.5 s.
			for (int shot = 1; shot < counts[i]; shot++)
			{
				region.SendMessage("OnPress", true);
			}
			Host.Step();
			Assert.Equal("1", number.text);
			region.SendMessage("OnPress", true);
			Host.Run(0.5f);
			Assert.False(skillScript.m_oBackGround.activeSelf);
			Assert.False(number.gameObject.activeSelf);
		}

		// Dead coin with one upgrade: 60 s, a second one adds 60 s; double coin: 20 s of doubled scores.
		PlayerProperties.g_iDeadCoin_upNum = 1;
		GameObject deadCoin = Coin("DeadCoin");
		deadCoin.AddComponent<DeadCoinScript>();
		Score(deadCoin);
		GameObject doubleCoin = Coin("DoubleCoin");
		doubleCoin.AddComponent<DoubleCoinScript>();
		Score(doubleCoin);
		// After one second, the dead timer reads 60, its background shows and the double coin has
		// set the multiplier to 2.
		Host.Run(1);
		Assert.Equal(60, GlobalVariableScript.g_DeadCoinEffectTime);
		Assert.True(deadScript.m_oBackGround.activeSelf);
		Assert.Equal(2, GlobalVariableScript.g_AddPointNum);
		int coins = PlayerProperties.g_GlobalPoint;
		Score(Coin("NormalCoinTag"));
		// A normal coin scores 1 × 2 while doubled.
		Assert.Equal(coins + 2, PlayerProperties.g_GlobalPoint);
		// At 1 + 18.5 = 19.5 s the score is still doubled. At 21 s it is back to 1, so the 20 s
		// ends in between.
		Host.Run(18.5f);
		Assert.Equal(2, GlobalVariableScript.g_AddPointNum);
		Host.Run(1.5f);
		Assert.Equal(1, GlobalVariableScript.g_AddPointNum);
		// At 51 s, 9 s of the first dead effect remain. The second coin adds 60, giving 69: after
		// 65 s it is still on (4 left), and after 6 more it is off.
		Host.Run(30);
		deadCoin = Coin("DeadCoin");
		deadCoin.AddComponent<DeadCoinScript>();
		Score(deadCoin);
		Host.Run(65);
		Assert.True(deadScript.m_oBackGround.activeSelf);
		Host.Run(6);
		Assert.False(deadScript.m_oBackGround.activeSelf);
	}

	[Fact]
	public void G8_Level()
	{
		GameObject manager = Manager();
		BuildPlane();
		GameObject title = Animated("RL_LevelUp", null, "LevelUp");
		title.AddComponent<AudioSource>();
		Drawn("Text", title);
		RLEffectBaseScript rl = title.AddComponent<RLEffectBaseScript>();
		rl.m_isLevelUp = true;
		rl.m_EffectManager = manager;
		GameObject[] parts = GiftEffect("AF_LevelUp");
		AF_LevelUp_Script gift = parts[0].AddComponent<AF_LevelUp_Script>();
		gift.m_oAnimation = gift.m_Parent = parts[0];
		gift.m_objMateor = parts[1];
		gift.m_objCoinDisplay = parts[2];
		gift.m_Child_Explain = parts[3];
		gift.m_EffectManger = manager;
		GameObject bar = Make("ExpBar");
		UIExpCalculateScript exp = bar.AddComponent<UIExpCalculateScript>();
		exp.m_objLevelDisplay = Label("Level", bar);
		exp.m_NoExp_GameObject = Drawn("NoExp", bar);
		exp.m_LevelUpObject = title;
		exp.m_LevelUpPresent = parts[0];
		// The player is at level 1 with 12 experience.
		PlayerProperties.g_CurrentLVExp = 12;
		Host.WakeLevel(1);
		Host.Step();
		UILabel level = exp.m_objLevelDisplay.GetComponent<UILabel>();
		// The level is shown with two digits.
		Assert.Equal("01", level.text);

		// Level 1 needs more than 12: one coin more raises the level, the rest counts towards level 2's 12.
		Score(Coin("NormalCoinTag"));
		Host.Step();
		Assert.Equal(2, PlayerProperties.g_PlayerLevel);
		Assert.Equal("02", level.text);
		// One point has been carried towards level 2's 12, so the no-exp bar's shader value is 1 -
		// 1/12.
		Assert.Equal(1 - 1 / 12f, exp.m_NoExp_GameObject.renderer.material.GetFloat("_CurrentLevel"), 4);
		Assert.Equal(1.02, GlobalVariableScript.g_CoinDamage, 4);
		// Two effects are queued: the level-up title and its gift.
		Assert.Equal(2, UIMIEffect_Singleton.Instance.Count());
		Assert.Equal(71, PlayerProperties.g_GlobalPoint);

		Host.Run(1);
		Assert.True(title.activeSelf);
		Host.Run(1);
		Assert.False(title.activeSelf);
		Assert.True(parts[0].activeSelf);
		// The gift adds 4 coins, 71 to 75, and its label shows "4".
		Assert.Equal(75, PlayerProperties.g_GlobalPoint);
		Assert.Equal("4", parts[2].GetComponent<UILabel>().text);
		Host.Run(3);
		Assert.False(parts[0].activeSelf);

		// The next level-up: the meteor fades out again, not at once.
		PlayerProperties.g_CurrentLVExp = 13;
		bool bFaded = false;
		// Over 150 steps, bFaded becomes true once any step shows the meteor active with a blend
		// strictly between 0 and 1, and it stays true after that.
		for (int i = 0; i < 150; i++)
		{
			Host.Step();
			float blend = parts[1].renderer.material.GetFloat("_BlendSum");
			bFaded |= parts[1].activeSelf && blend > 0 && blend < 1;
		}
		Assert.Equal(3, PlayerProperties.g_PlayerLevel);
		Assert.True(bFaded);

		// Level 100 is the table's last: more experience raises no level.
		PlayerProperties.g_PlayerLevel = 100;
		PlayerProperties.g_CurrentLVExp = 200000;
		// Called directly on the last level, it leaves both the level and the experience
		// unchanged.
		GlobalVariableScript.CalculateLVExp();
		Assert.Equal(100, PlayerProperties.g_PlayerLevel);
		Assert.Equal(200000, PlayerProperties.g_CurrentLVExp);
	}

	[Fact]
	public void G9_Gems()
	{
		GameObject manager = Manager();
		AddPointScript addPoint = BuildPlane();
		GameObject dropper = Make("DropListener");
		dropper.AddComponent<AudioSource>();
		DropSomethingListenerScript drop = dropper.AddComponent<DropSomethingListenerScript>();
		drop.m_DropEffect = Host.Prefab("DropEffect");
		drop.m_Tie_Two_Object = Make("Tie_Two");
		drop.m_Cap_One_Object = Make("Cap_One");
		drop.m_Diving_Three_Object = Make("Diving_Three");
		// The three pairs differ only in base points and in the colour flag set on each gift.
		GameObject[] blue = GemEffects(manager, dropper, 10);
		blue[1].GetComponent<AF_Gem_Script>().m_bBlue = true;
		addPoint.m_RL_BlueGemEffect = blue[0];
		addPoint.m_AL_BlueGemEffect = blue[1];
		GameObject[] red = GemEffects(manager, dropper, 20);
		red[1].GetComponent<AF_Gem_Script>().m_bRed = true;
		addPoint.m_RL_RedGemEffect = red[0];
		addPoint.m_AL_RedGemEffect = red[1];
		GameObject[] green = GemEffects(manager, dropper, 30);
		green[1].GetComponent<AF_Gem_Script>().m_bGreen = true;
		addPoint.m_RL_GreenGemEffect = green[0];
		addPoint.m_AL_GreenGemEffect = green[1];
		// One blue upgrade and two green upgrades give multipliers of 2 and 3. Red has none.
		PlayerProperties.g_iBlueGem_upNum = 1;
		PlayerProperties.g_iGreenGem_upNum = 2;
		Host.WakeLevel(1);
		Host.Seed(2);

		// Blue with one upgrade: 2 x 10; red: 20; green with two: 3 x 30. Each drops the present its draw picks
		// (seed 2 draws 0.77, 0.40, 0.17: a second tie, a first cap, a third diving mask).
		string[] tags = { "BlueGem", "RedGem", "GreenGem" };
		int[] gains = { 20, 20, 90 };
		GameObject[] presents = { drop.m_Tie_Two_Object, drop.m_Cap_One_Object, drop.m_Diving_Three_Object };
		for (int i = 0; i < tags.Length; i++)
		{
			int coins = PlayerProperties.g_GlobalPoint;
			Score(Coin(tags[i]));
			// Five seconds give the title and the gift time to run and the present time to drop.
			Host.Run(5);
			Assert.Equal(coins + gains[i], PlayerProperties.g_GlobalPoint);
			Assert.Single(GlobalVariableScript.g_queDropObject);
			// Dequeue empties the queue, so the next Single check sees only the next gem's drop.
			Assert.Equal(presents[i], GlobalVariableScript.g_queDropObject.Dequeue());
		}
	}
}
