/*
 * Drives the game's stage effects, lucky-draw wheel and pumpkin reward through the stub host. Each
 * test builds a level from Make, Animated and Drawn objects wired as the editor would, wakes it
 * with Host.WakeLevel, then advances frames with Host.Step or Host.Run and checks the game's
 * static state, pools and materials. The Build helpers fill the test's fields, and BuildLucky
 * calls BuildDropPoint and BuildPlate first because the wheel refers to the listener and plate
 * they make. RunToResult and Spin read the stage-effect queue that GameTest empties before each
 * test, so a result shows up as the only queued effect.
 */
using UnityEngine;
using Xunit;

public class EffectLuckyTests : GameTest
{
	/// <summary>
	/// Replaced by each Effect call, so it holds only the parts of the most recent effect; G10
	/// reads them right after each call.
	/// </summary>
	private GameObject[] m_Parts;
	private DropSomethingListenerScript m_Listener;
	private KnockoutPlateScript m_Plate;
	private GameObject m_LightWall;
	private LuckyDrawResultScript m_Wheel;
	private GameObject m_WheelAni;
	private GameObject m_Pointer;
	private AddPointScript m_LuckySlot;
	private UILabel m_LuckyLabel;
	private Test_SeLuckScript m_LuckPanel;
	private GameObject m_Sparkle;

	// An event the editor placed on the object's default clip.
	private static void Event(GameObject obj, string function, float time)
	{
		// The time is in seconds on the 1-second clip that Animated makes, so 0 and 1 are the
		// clip's two ends.
		AnimationEvent evt = new AnimationEvent();
		evt.functionName = function;
		evt.time = time;
		obj.animation.clip.AddEvent(evt);
	}

	// A stage effect: its clip (played automatically, as the editor has it) and its drawn parts in m_Parts.
	private GameObject Effect(string name, int parts)
	{
		// The object's name, its clip name and its default clip are all the same string.
		GameObject effect = Animated(name, null, name);
		effect.animation.playAutomatically = true;
		m_Parts = new GameObject[parts];
		for (int i = 0; i < parts; i++)
		{
			m_Parts[i] = Drawn(name + i, effect);
		}
		return effect;
	}

	// The blend of the effect's first part.
	private static float BlendOf(GameObject effect)
	{
		// Returns on the first child; the loop only reaches it, and an effect with no children
		// gives 0.
		foreach (Transform part in effect.transform)
		{
			return part.renderer.material.GetFloat("_BlendSum");
		}
		return 0;
	}

	// The drop point above the pusher, its drop effects and the prefabs it drops.
	private void BuildDropPoint()
	{
		GameObject drop = Make("DropPosition");
		drop.AddComponent<AudioSource>();
		m_Listener = drop.AddComponent<DropSomethingListenerScript>();
		m_Listener.m_DropEffect = Host.Prefab("DropEffect");
		m_Listener.m_obj500Coin = Host.Prefab("Coin500");
		m_Listener.m_VenomCoin = Host.Prefab("VenomCoin");
		m_Listener.m_RedGem = Host.Prefab("RedGem");
		// The range -2..2 matches the x positions i - 2 of the five DropCoin children that G12
		// places.
		m_Listener.m_min_X = -2;
		m_Listener.m_max_X = 2;
	}

	// The pusher plate at the middle of its stroke, with its reward material and light wall.
	private void BuildPlate()
	{
		GameObject plate = Drawn("KnockoutPlate");
		plate.transform.localPosition = new Vector3(0, 0, 3);
		plate.AddComponent<Rigidbody>();
		m_LightWall = Drawn("LightWall");
		Effect_LightWallScript wall = m_LightWall.AddComponent<Effect_LightWallScript>();
		wall.m_iColSum = 2;
		wall.m_iRowSum = 2;
		m_Plate = plate.AddComponent<KnockoutPlateScript>();
		m_Plate.m_objEffect_LightWall = m_LightWall;
		// Drawn already gave the plate its own material, so this read returns that object, and G12
		// can compare the renderer's material with it by reference.
		m_Plate.m_NormalMaterial = plate.renderer.material;
		m_Plate.m_RewardMaterial = new Material();
		m_Plate.m_RewardMaterial.SetColor("_Color", new Color(1, 0.5f, 0.2f));
	}

	// The lucky slot, the draw count, the wheel with its pointer and sparkle, and the debug panel's lucky choice.
	private void BuildLucky()
	{
		BuildDropPoint();
		BuildPlate();
		m_LuckySlot = Make("LuckyDrawPlane").AddComponent<AddPointScript>();
		m_LuckySlot.m_isLuckyDrawPlane = true;
		GameObject number = Make("LuckyNumber");
		m_LuckyLabel = Make("Label", number).AddComponent<UILabel>();
		// The label is a child of LuckyNumber, and the number script is pointed at the label's
		// object, not at the UILabel.
		number.AddComponent<LuckyDrawNumberScript>().m_objLuckyNum = m_LuckyLabel.gameObject;

		GameObject wheel = Make("LuckyDraw");
		m_Pointer = Animated("Pointer", wheel, "Pointer");
		m_Pointer.AddComponent<LuckyDrawAnimationScript>();
		Event(m_Pointer, "MovePtrOne", 0);
		Event(m_Pointer, "MovePtrTwo", 1);
		m_WheelAni = Animated("LuckyDrawAni", wheel, "LuckyDraw");
		m_WheelAni.AddComponent<AudioSource>();
		LuckyDrawAnimationScript animation = m_WheelAni.AddComponent<LuckyDrawAnimationScript>();
		animation.m_Parent = wheel;
		animation.m_PtrObject = m_Pointer;
		Event(m_WheelAni, "BeginAniamtion", 0);
		Event(m_WheelAni, "StartPtrObjectmMove", 0.2f);
		Event(m_WheelAni, "AddtoDecreaseAnimation", 0.5f);
		Event(m_WheelAni, "StopPtrObjectmMove", 0.8f);
		Event(m_WheelAni, "EndAnimation", 1);

		m_Sparkle = Drawn("LuckyDrawEffect");
		LuckyDrawEffectScript sparkle = m_Sparkle.AddComponent<LuckyDrawEffectScript>();
		// Four frames on a 2 x 2 sheet; G11 checks the sparkle's texture offset after the draw.
		sparkle.m_FrameSum = 4;
		sparkle.m_ColumnSum = 2;
		sparkle.m_RowSum = 2;
		m_Wheel = wheel.AddComponent<LuckyDrawResultScript>();
		m_Wheel.m_AnimationObject = m_WheelAni;
		m_Wheel.m_DropPositionObject = m_Listener.gameObject;
		m_Wheel.m_KnockoutObject = m_Plate.gameObject;
		m_Wheel.m_LuckDrawEffectObejct = m_Sparkle;
		m_Wheel.m_SC_FiveCoinEffect = Make("SC_FiveCoin");
		m_Wheel.m_SC_ThirtyCoinEffect = Make("SC_ThirtyCoin");
		m_Wheel.m_RO_VenomEffect = Make("RO_Venom");
		m_Wheel.m_RO_RedGemEffect = Make("RO_RedGem");
		m_Wheel.m_RO_BounsEffect = Make("RO_Bouns");
		// The debug panel points at the wheel object, the one holding LuckyDrawResultScript, so
		// its choice reaches the result script.
		m_LuckPanel = Make("Test_SeLuck").AddComponent<Test_SeLuckScript>();
		m_LuckPanel.m_objLuck = wheel;
	}

	// Frames until the wheel gives its result (its stage effect queued).
	private static void RunToResult()
	{
		// Stops at the first frame with a queued stage effect, or after 400 frames; callers check
		// the queue afterwards, so a run that hits the cap fails there rather than here.
		for (int i = 0; i < 400 && UIMIEffect_Singleton.Instance.Count() == 0; i++)
		{
			Host.Step();
		}
	}

	// The debug panel chooses the result, then a draw turns the wheel to it.
	private void Spin(LuckyDrawResultScript.TurnTableType type)
	{
		// The type is chosen and the press sent before the draw count is set, so the choice is in
		// place when the draw starts.
		m_LuckPanel.m_TurnType = type;
		m_LuckPanel.SendMessage("OnPress", true);
		PlayerProperties.g_LuckyDrawNumber = 1;
		RunToResult();
		// One Step after the result, before checking that the single draw was used up.
		Host.Step();
		Assert.Equal(0, PlayerProperties.g_LuckyDrawNumber);
	}

	[Fact]
	public void G10_StageEffects()
	{
		GameObject manager = Make("MiddleEffectManager");
		manager.AddComponent<MiddleEffectMangerScript>();
		GameObject rl = Effect("RL_FireCoin", 2);
		rl.AddComponent<RLEffectBaseScript>().m_EffectManager = manager;
		GameObject gem = Effect("MI_BlueGem", 3);
		Mi_Gem_Effect_Script gemScript = gem.AddComponent<Mi_Gem_Effect_Script>();
		gemScript.m_EffectManager = manager;
		gemScript.m_Child_1 = m_Parts[0];
		gemScript.m_Child_2 = m_Parts[1];
		gemScript.m_Child_3 = m_Parts[2];
		GameObject bonus = Effect("Bouns", 2);
		Effect_Bouns_1_Script bonusScript = bonus.AddComponent<Effect_Bouns_1_Script>();
		bonusScript.m_EffectManager = manager;
		bonusScript.m_Child_1 = m_Parts[0];
		bonusScript.m_Child_2 = m_Parts[1];
		GameObject present = Effect("Present", 1);
		Event(present, "AnimationBegin", 0);
		Effect_Present_Script presentScript = present.AddComponent<Effect_Present_Script>();
		presentScript.m_EffectManager = manager;
		presentScript.m_Child_1 = m_Parts[0];
		presentScript.m_texPH_2 = new Texture();
		// Woken only after all four effects and their parts exist.
		Host.WakeLevel(1);
		GameObject[] effects = { rl, gem, bonus, present };
		foreach (GameObject effect in effects)
		{
			UIMIEffect_Singleton.Instance.Push(effect);
		}
		// GameTest empties this queue before each test, so this present type is its only entry.
		GlobalVariableScript.g_quePresentType.Enqueue(PresentDirectory_Singeleton.PresentType.Pumpkin_Two);

		// Effects must run strictly in push order. While effect i is active, none after it may be.
		// Its first part's blend must dip below 0.2 and be back at 1 once it turns off, within 200
		// frames. One more Step then hands over to the next effect.
		Host.Step();
		for (int i = 0; i < effects.Length; i++)
		{
			Assert.True(effects[i].activeSelf);
			float lowest = 1;
			for (int frame = 0; frame < 200 && effects[i].activeSelf; frame++)
			{
				for (int j = i + 1; j < effects.Length; j++)
				{
					Assert.False(effects[j].activeSelf);
				}
				lowest = Mathf.Min(lowest, BlendOf(effects[i]));
				Host.Step();
			}
			Assert.True(lowest < 0.2f);
			Assert.Equal(1, BlendOf(effects[i]));
			Host.Step();
		}
		// The Present effect, last in the queue, leaves its part showing m_texPH_2, and all four
		// effects have left the queue.
		Assert.Same(presentScript.m_texPH_2, m_Parts[0].renderer.material.mainTexture);
		Assert.Equal(0, UIMIEffect_Singleton.Instance.Count());
	}

	[Fact]
	public void G11_LuckyDraw()
	{
		BuildLucky();
		Host.WakeLevel(1);
		// Fixes the random draws: the result traced below rests on seed 9.
		Host.Seed(9);
		Host.Step();
		// A new game's draw count shows as two digits.
		Assert.Equal("00", m_LuckyLabel.text);

		GameObject coin = Make("Coin");
		coin.AddComponent<BoxCollider>();
		// A coin's collider entering the lucky slot adds one draw: count 1, label "01".
		m_LuckySlot.SendMessage("OnTriggerEnter", coin.collider);
		Host.Step();
		Assert.Equal(1, PlayerProperties.g_LuckyDrawNumber);
		Assert.Equal("01", m_LuckyLabel.text);
		// The wheel does not play during the first 1.9 s after the coin. By 2.1 s it has started,
		// and the draw has been taken off the count.
		Host.Run(1.9f);
		Assert.False(m_WheelAni.animation.isPlaying);
		Host.Run(0.2f);
		Assert.Equal(0, PlayerProperties.g_LuckyDrawNumber);
		Assert.Equal("00", m_LuckyLabel.text);
		Assert.True(m_WheelAni.animation.isPlaying);
		Host.Run(1);
		// One second into the spin the wheel has turned and the pointer plays, but no result is
		// queued yet.
		Assert.NotEqual(0, m_Wheel.transform.eulerAngles.y);
		Assert.True(m_Pointer.animation.isPlaying);
		Assert.Equal(0, UIMIEffect_Singleton.Instance.Count());

		// By the odds (seed 9: its first value 0.43 lies in 0.3..0.6): thirty coins' slot, three coins in a row.
		RunToResult();
		// Checked to one decimal place: 270 degrees is the thirty-coin slot.
		Assert.Equal(270, m_Wheel.transform.eulerAngles.y, 1);
		Assert.Same(m_Wheel.m_SC_ThirtyCoinEffect, UIMIEffect_Singleton.Instance.Pop());
		Host.Run(1);
		Assert.Equal(7, cSingleton_DropCoin.Instance.getStackCount());
		// With the draw over, neither the wheel nor the pointer animation is playing any more.
		Assert.Equal(1, m_Sparkle.renderer.material.mainTextureOffset.y);
		Assert.False(m_WheelAni.animation.isPlaying);
		Assert.False(m_Pointer.animation.isPlaying);
	}

	[Fact]
	public void G11_LuckyResults()
	{
		BuildLucky();
		Host.WakeLevel(1);
		// The five-coin upgrade, which the FiveGold result below counts.
		PlayerProperties.g_i5Coin_upNum = 1;

		// Five coins and five more an upgrade: two rows of five, all ten pooled drop effects.
		Spin(LuckyDrawResultScript.TurnTableType.FiveGold);
		Assert.Same(m_Wheel.m_SC_FiveCoinEffect, UIMIEffect_Singleton.Instance.Pop());
		Assert.Equal(0, cSingleton_DropCoin.Instance.getStackCount());

		Spin(LuckyDrawResultScript.TurnTableType.VenomGold);
		Assert.Same(m_Wheel.m_RO_VenomEffect, UIMIEffect_Singleton.Instance.Pop());
		// Venom and red gem results queue the listener's prefab to drop, read back in queue order.
		Assert.Same(m_Listener.m_VenomCoin, GlobalVariableScript.g_queDropObject.Dequeue());

		Spin(LuckyDrawResultScript.TurnTableType.RedGem);
		Assert.Same(m_Wheel.m_RO_RedGemEffect, UIMIEffect_Singleton.Instance.Pop());
		Assert.Same(m_Listener.m_RedGem, GlobalVariableScript.g_queDropObject.Dequeue());

		Spin(LuckyDrawResultScript.TurnTableType.PumpkinReward);
		Assert.Same(m_Wheel.m_RO_BounsEffect, UIMIEffect_Singleton.Instance.Pop());
		// The pumpkin result sets the plate flag that G12 sets by hand.
		Assert.True(m_Plate.m_isPumkpinRewardMax);

		// The count's label shows at most 99.
		PlayerProperties.g_LuckyDrawNumber = 99;
		m_LuckySlot.SendMessage("OnTriggerEnter", Make("Coin").AddComponent<BoxCollider>());
		Host.Step();
		// The count itself stays at 99 too, not only the label.
		Assert.Equal(99, PlayerProperties.g_LuckyDrawNumber);
		Assert.Equal("99", m_LuckyLabel.text);
	}

	[Fact]
	public void G12_PumpkinReward()
	{
		GlobalVariableScript.g_matCurrentCoin = new Material();
		PlayerProperties.g_iBouns_upNum = 1;
		BuildDropPoint();
		BuildPlate();
		GameObject dropper = Animated("DropCoinAni", null, "DropCoin");
		for (int i = 0; i < 5; i++)
		{
			// Five drop points at x = -2..2 and y = 1.
			Drawn("DropCoin" + i, dropper).transform.localPosition = new Vector3(i - 2, 1, 0);
		}
		DropCoinAnimationScript drop = dropper.AddComponent<DropCoinAnimationScript>();
		drop.m_KnockoutPlate = m_Plate.gameObject;
		drop.m_objDropListener = m_Listener.gameObject;
		GameObject[] coins = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			coins[i] = Drawn("Coin");
			coins[i].AddComponent<Rigidbody>();
			// Five coins in the normal pool; after the drop each must stand at one of the
			// dropper's children.
			NormalCoinStack_Singleton.Instance.Push(coins[i]);
		}
		Host.WakeLevel(1);
		// Set after waking, as the pumpkin result in G11_LuckyResults would set it.
		m_Plate.m_isPumkpinRewardMax = true;

		// Back at the end of its stroke the plate glows and the light wall blends in.
		Host.Run(1.5f);
		Assert.Same(m_Plate.m_RewardMaterial, m_Plate.renderer.material);
		Assert.True(m_LightWall.activeSelf);
		Assert.True(m_LightWall.renderer.material.GetFloat("_BlendSum") > 0);

		// Its long reward stroke over, the wall blends out; the coins drop at the end of the next stroke.
		Host.Run(4);
		Assert.False(m_LightWall.activeSelf);
		// Still five pooled at 5.5 s (1.5 + 4); by 9.5 s all five have left the pool.
		Assert.Equal(5, NormalCoinStack_Singleton.Instance.getStackCount());
		Host.Run(4);
		Assert.Equal(0, NormalCoinStack_Singleton.Instance.getStackCount());
		foreach (Transform child in dropper.transform)
		{
			// Exact Equals on positions: every drop point needs an active coin placed exactly on
			// it.
			Assert.Contains(coins, c => c.activeSelf && c.transform.position.Equals(child.position));
		}
		// With the bonus upgrade at 1: three 500-coin prefabs queued and 7 in the drop-coin stack,
		// and then the plate is back on its normal material.
		Assert.Equal(3, GlobalVariableScript.g_queDropObject.Count);
		Assert.Equal(7, cSingleton_DropCoin.Instance.getStackCount());
		Assert.All(GlobalVariableScript.g_queDropObject, o => Assert.Same(m_Listener.m_obj500Coin, o));
		Assert.Same(m_Plate.m_NormalMaterial, m_Plate.renderer.material);
	}
}
