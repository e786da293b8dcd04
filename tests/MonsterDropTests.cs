using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MonsterDropTests : GameTest
{
	private static readonly string[] g_Monsters = { "Corn", "Eggplant", "Onion", "Potato", "Pumpkin", "Redish", "Tomato", "Mushroom" };
	private DropSomethingListenerScript m_Drop;
	private monsterScript[] m_Spawns;

	// Put on every drop prefab: its copies note themselves as they come into the level (no other way to find them).
	private class Landed : MonoBehaviour
	{
		public static List<GameObject> g_listCopies = new List<GameObject>();

		private void Awake()
		{
			g_listCopies.Add(gameObject);
		}
	}

	private static GameObject Dropped(string name)
	{
		GameObject prefab = Host.Prefab(name);
		prefab.AddComponent<Landed>();
		prefab.AddComponent<Rigidbody>();
		return prefab;
	}

	// The copies of that prefab in the level.
	private static List<GameObject> InLevel(string name)
	{
		// Unity names an instantiated copy as the prefab name plus "(Clone)".
		return Landed.g_listCopies.FindAll(c => c.activeInHierarchy && c.name == name + "(Clone)");
	}

	// The prefab names of all copies that landed, sorted.
	private static string LandedNames()
	{
		List<string> names = Landed.g_listCopies.ConvertAll(c => c.name.Replace("(Clone)", ""));
		// Ordinal order puts uppercase first and compares digit by digit, so "Coin" comes before
		// "m_obj10Coin", which comes before "m_obj5Coin", whatever the drop order.
		names.Sort(string.CompareOrdinal);
		return string.Join(" ", names);
	}

	// The drop point with its drop effect and every prefab it drops, the shoot region that hands on the coin, a camera.
	private void BuildDropPoint()
	{
		// Static drop and skill state carries over between tests, so it is cleared here.
		Landed.g_listCopies.Clear();
		GlobalVariableScript.g_queSkillTypeCoin.Clear();
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		GameObject point = Make("DropPoint");
		point.transform.position = new Vector3(0, 10, 20);
		point.AddComponent<AudioSource>();
		m_Drop = point.AddComponent<DropSomethingListenerScript>();
		// Every prefab field, as the editor fills them.
		foreach (System.Reflection.FieldInfo field in typeof(DropSomethingListenerScript).GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				// Each prefab is named after its field, so LandedNames reports field names such as
				// m_DoubleCoin. m_DropEffect is replaced below.
				field.SetValue(m_Drop, Dropped(field.Name));
			}
		}
		// This needs the field loop above to have filled both coin fields.
		m_Drop.m_obj5Coin.AddComponent<Coin_5and10Script>().m_bFive = true;
		m_Drop.m_obj10Coin.AddComponent<Coin_5and10Script>();
		m_Drop.m_min_X = -4;
		m_Drop.m_max_X = 4;
		m_Drop.m_DropEffect = Host.Prefab("DropEffect");
		m_Drop.m_DropEffect.AddComponent<Renderer>().material = new Material();
		Effect_dropBaseScript effect = m_Drop.m_DropEffect.AddComponent<Effect_dropBaseScript>();
		effect.m_iColumnSum = 2;
		effect.m_iRowSum = 2;
		// A 2×2 effect drops on frame 2, so G6 finds nothing after the first step.
		effect.m_iDropObjectFrame = 2;

		GameObject shoot = Make("ShootRegion");
		shoot.AddComponent<AudioSource>();
		ShootCoinScript shooter = shoot.AddComponent<ShootCoinScript>();
		// Normal coins therefore land as "Coin".
		shooter.m_goldPerf = Dropped("Coin");
		shooter.m_goldPerf.AddComponent<Renderer>();
		shooter.m_goldPerf.AddComponent<NormalCoinScript>();
		shooter.m_objPtrAnimation = Animated("Pointer", shoot, "Swing");
		shooter.m_oSkillEffect = Make("Skill", shoot);
		Effect_Skill_Script skill = shooter.m_oSkillEffect.AddComponent<Effect_Skill_Script>();
		skill.m_objSkillNum = Make("SkillNum", shooter.m_oSkillEffect);
		skill.m_objSkillNum.AddComponent<UILabel>();
		skill.m_oBackGround = Make("SkillBack", shooter.m_oSkillEffect);
	}

	// A monster prefab: its tag and sounds, six clips, a body that coins hit with its hit effect, the skill bursts.
	private static GameObject Monster(string name, GameObject burst)
	{
		GameObject monster = Host.Prefab(name);
		// G5 identifies which monster appeared by this tag.
		monster.tag = name + "Tag";
		monster.AddComponent<AudioSource>();
		MonsterBuilderScript builder = monster.AddComponent<MonsterBuilderScript>();
		builder.m_Animation = monster.AddComponent<Animation>();
		foreach (string clip in new string[] { "Normal", "Hit", "First", "Second", "Third", "Dead" })
		{
			builder.m_Animation.AddClip(new AnimationClip(clip, 1.0f), clip);
		}
		AudioClip sound = new AudioClip("Sound", 1.0f);
		builder.m_Hit_One = builder.m_Hit_Two = builder.m_Dead_Audio = sound;
		builder.m_Pumpkin_Largue_One = builder.m_Pumpkin_Largue_Two = sound;
		builder.m_Child = Drawn("Body", monster);
		builder.m_Child.AddComponent<BoxCollider>();
		MonsterChildScript body = builder.m_Child.AddComponent<MonsterChildScript>();
		body.m_Parent = monster;
		body.m_HitEffect = Drawn("HitEffect", monster);
		body.m_HitEffect.AddComponent<AudioSource>();
		Effect_Hit_Script hit = body.m_HitEffect.AddComponent<Effect_Hit_Script>();
		hit.m_iColumnSum = 2;
		hit.m_iRowSum = 2;
		body.m_pExplore_Fire = body.m_pExplore_Light = body.m_pExplore_Venom = burst;
		// The venom tests compare materials by reference against this first material.
		body.m_MatNormal = builder.m_Child.renderer.material;
		body.m_MatVenom = new Material();
		return monster;
	}

	// Three spawn points in a row, each with the eight monster prefabs, its HP bar and the drop point.
	private void BuildMonsters()
	{
		BuildDropPoint();
		GameObject burst = Host.Prefab("Burst");
		burst.AddComponent<AudioSource>();
		GameObject[] prefabs = System.Array.ConvertAll(g_Monsters, name => Monster(name, burst));
		m_Spawns = new monsterScript[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject spawn = Make("Spawn" + i);
			// Spawns stand at x = -5, 0, 5.
			spawn.transform.position = new Vector3(5 * i - 5, 0, 30);
			spawn.AddComponent<BoxCollider>();
			m_Spawns[i] = spawn.AddComponent<monsterScript>();
			for (int j = 0; j < 8; j++)
			{
				typeof(monsterScript).GetField("m_" + g_Monsters[j] + "MonsterPref").SetValue(m_Spawns[i], prefabs[j]);
			}
			m_Spawns[i].m_ChildHpDisplay = Drawn("HP", spawn);
			m_Spawns[i].m_oDropSomething = m_Drop.gameObject;
		}
		for (int i = 0; i < 3; i++)
		{
			// Neighbours wrap around: spawn 0 has 2 on its left and 1 on its right. A fire hit on
			// spawn 1 reaches all three.
			m_Spawns[i].m_oMon_Left = m_Spawns[(i + 2) % 3].gameObject;
			m_Spawns[i].m_oMon_Right = m_Spawns[(i + 1) % 3].gameObject;
		}
	}

	private MonsterBuilderScript Shown(int spawn)
	{
		// This is the monster currently standing under that spawn.
		return m_Spawns[spawn].GetComponentInChildren<MonsterBuilderScript>();
	}

	// A coin of that kind hits the monster's body, as the physics reports it.
	private static void Hit(MonsterBuilderScript monster, string tag)
	{
		GameObject coin = Make(tag);
		coin.tag = tag;
		monster.m_Child.SendMessage("OnCollisionEnter", new Collision(coin, monster.transform.position));
	}

	[Fact]
	public void G5_Monsters()
	{
		BuildMonsters();
		GlobalVariableScript.g_CoinDamage = 1;
		Host.Seed(92);	// draws 0.79, 0.81, 0.07: tomato, tomato, corn
		Host.WakeLevel(1);
		Host.Step();
		Assert.Equal("TomatoTag", Shown(0).tag);
		Assert.Equal("CornTag", Shown(2).tag);
		Assert.Empty(GlobalMonsterStackScript.g_TomatoObjectStack);
		Assert.Single(GlobalMonsterStackScript.g_CornObjectStack);

		// Tomato at level 1: 2.2 HP.
		MonsterBuilderScript tomato = Shown(1);
		Material bar = m_Spawns[1].m_ChildHpDisplay.renderer.material;
		Hit(tomato, "HitCoin");
		Host.Step();
		// One hit of damage 1 takes 2.2 to 1.2.
		Assert.Equal(1.2f, tomato.m_CurrentHp, 4);
		// The bar shows the fraction lost: 1 - 1.2 / 2.2 ≈ 0.4545.
		Assert.Equal(1 - 1.2f / 2.2f, bar.GetFloat("_CurrentHP"), 4);
		Host.Run(1.1f);
		Assert.True(tomato.m_Animation["First"].time > 0);	// under 70%: the first damage stage plays

		// Two more hits take 1.2 below 0.
		Hit(tomato, "HitCoin");
		Hit(tomato, "HitCoin");
		Host.Step();
		Assert.True(tomato.isDead());
		Assert.True(tomato.m_Animation["Dead"].time > 0);
		Assert.False(m_Spawns[1].m_ChildHpDisplay.activeSelf);
		Host.Seed(92);	// the drop scheme draws 0.79 (Tie scheme), 0.81 (special coin), 0.07 (double coin)
		Host.Run(1.0f);
		Assert.False(tomato.gameObject.activeSelf);
		// The dead tomato returns to its pool.
		Assert.Contains(tomato.gameObject, GlobalMonsterStackScript.g_TomatoObjectStack);
		Host.Run(1.5f);
		Assert.Equal("m_DoubleCoin", LandedNames());

		PlayerProperties.g_PlayerLevel = 5;
		GameObject plate = Make("Plate");
		plate.tag = "AddSpawnTag";
		Host.Seed(92);
		// The plate's trigger makes the spawn bring up a new monster. Seed 92 again draws a
		// tomato.
		m_Spawns[1].SendMessage("OnTriggerEnter", plate.AddComponent<BoxCollider>());
		Host.Step();
		MonsterBuilderScript next = Shown(1);
		Assert.Equal("TomatoTag", next.tag);
		Assert.True(m_Spawns[1].m_ChildHpDisplay.activeSelf);
		Assert.Equal(0, bar.GetFloat("_CurrentHP"));
		Hit(next, "HitCoin");
		// Full HP is 1.2 * level + 1: 2.2 at level 1 and 7 at level 5, so 6 after one hit.
		Assert.Equal(5 * 1.2f + 1 - 1, next.m_CurrentHp, 4);	// full HP of level 5, less one hit
	}

	[Fact]
	public void MonsterDamageRules()
	{
		BuildMonsters();
		GlobalVariableScript.g_CoinDamage = 1;
		// At level 20, full HP is 25, so no monster dies during these hits.
		PlayerProperties.g_PlayerLevel = 20;
		Host.WakeLevel(1);
		Host.Step();
		MonsterBuilderScript[] monsters = { Shown(0), Shown(1), Shown(2) };
		float[] hp = System.Array.ConvertAll(monsters, m => m.m_CurrentHp);

		// Fire hits the monster, then both neighbours.
		Hit(monsters[1], "FireCoin");
		Host.Step();
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(hp[i] - 1, monsters[i].m_CurrentHp, 4);
		}
		// Light doubles.
		Hit(monsters[0], "LightCoin");
		Host.Step();
		Assert.Equal(hp[0] - 3, monsters[0].m_CurrentHp, 4);
		// Light does not spread: monster 1 keeps only the fire hit.
		Assert.Equal(hp[1] - 1, monsters[1].m_CurrentHp, 4);
		// Venom marks the body without damage; later hits double until the venom time ends. Another part of the
		// monster, never hit by venom, with a shorter venom time, leaves the body's venom to the body.
		MonsterChildScript body = monsters[2].m_Child.GetComponent<MonsterChildScript>();
		GameObject arm = Drawn("Arm", monsters[2].gameObject);
		// The arm stays inactive until its fields are set, since Unity defers Awake and OnEnable
		// on an inactive object until activation.
		arm.SetActive(false);
		arm.AddComponent<BoxCollider>();
		MonsterChildScript part = arm.AddComponent<MonsterChildScript>();
		part.m_Parent = monsters[2].gameObject;
		part.m_HitEffect = body.m_HitEffect;
		part.m_VenomTime = 1;
		arm.SetActive(true);
		Hit(monsters[2], "VenomCoin");
		// The 1 lost is the earlier fire hit. Venom itself does no damage.
		Assert.Equal(hp[2] - 1, monsters[2].m_CurrentHp, 4);
		Assert.Same(body.m_MatVenom, monsters[2].m_Child.renderer.material);
		Hit(monsters[2], "HitCoin");
		Assert.Equal(hp[2] - 3, monsters[2].m_CurrentHp, 4);
		Host.Run(body.m_VenomTime + 1);
		Assert.Same(body.m_MatNormal, monsters[2].m_Child.renderer.material);
		Hit(monsters[2], "HitCoin");
		// Once the venom time ends, a hit does 1 again.
		Assert.Equal(hp[2] - 4, monsters[2].m_CurrentHp, 4);
	}

	[Fact]
	public void G6_Drops()
	{
		BuildDropPoint();
		Host.WakeLevel(1);
		Host.Step();

		// 7 coins: a row of five on the drop line, a row of two nearer; a single 5- and 10-coin at the drop point.
		m_Drop.DropNormalCoin(7, 1, 1);
		Host.Run(1.5f);
		Assert.Equal("Coin Coin Coin Coin Coin Coin Coin m_obj10Coin m_obj5Coin", LandedNames());
		List<GameObject> coins = InLevel("Coin");
		// The nearer row stands at z 15, at m_min_X and m_max_X.
		Assert.Equal(5, coins.FindAll(c => c.transform.position.z == 20).Count);
		Assert.Equal(2, coins.FindAll(c => c.transform.position.z == 15 && Mathf.Abs(c.transform.position.x) == 4).Count);
		Assert.Equal(new Vector3(0, 10, 20), InLevel("m_obj5Coin")[0].transform.position);

		System.Action[] requests = { () => m_Drop.DropPresent(PresentDirectory_Singeleton.PresentType.Tie_Two),
			m_Drop.DropGreenGem, m_Drop.DropBlueGem, m_Drop.DropRedGem, m_Drop.DropFireCoin, m_Drop.DropLightingCoin,
			m_Drop.DropVenomCoin, m_Drop.DropDoubleCoin, m_Drop.DropDeadCoin, m_Drop.Drop500Coin };
		string[] prefabs = { "m_Tie_Two_Object", "m_GreenGem", "m_BlueGem", "m_RedGem", "m_FireCoin", "m_LightCoin",
			"m_VenomCoin", "m_DoubleCoin", "m_DeadCoin", "m_obj500Coin" };
		for (int i = 0; i < requests.Length; i++)
		{
			requests[i]();
			Host.Step();
			Assert.Empty(InLevel(prefabs[i]));	// not before the effect's drop frame
			Host.Run(1.5f);
			Assert.Equal(new Vector3(0, 10, 20), Assert.Single(InLevel(prefabs[i])).transform.position);
		}
		// One per request above: ten in all.
		Assert.Equal(10, cSingleton_DropCoin.Instance.getStackCount());
	}

	// What the scheme drops at that level with Random seeded.
	private string DropBy(Drop_BaseScript scheme, int level, int seed)
	{
		Landed.g_listCopies.Clear();
		PlayerProperties.g_PlayerLevel = level;
		// Initialize runs before seeding, so the seeded draws all fall in f_DropThing.
		scheme.f_Initialize(m_Drop.gameObject);
		Host.Seed(seed);
		scheme.f_DropThing(level);
		Host.Run(1.5f);
		return LandedNames();
	}

	[Fact]
	public void DropSchemes()
	{
		BuildDropPoint();
		Host.WakeLevel(1);
		Host.Step();
		// Seed 16 draws 0.09, 0.51, 0.95: the first scheme, normal coins, the top of the level's band.
		Assert.Equal("Coin Coin Coin", DropBy(new Drop_BaseScript(), 1, 16));
		// The same draws at level 60 give one coin plus a 10- and a 5-coin.
		Assert.Equal("Coin m_obj10Coin m_obj5Coin", DropBy(new Drop_BaseScript(), 60, 16));
		// The pumpkin: normal coins (0.09), 5 or 6 (0.51: 6) at level 1.
		Assert.Equal("Coin m_obj5Coin", DropBy(new Drop_PumpkinScript(), 1, 16));
		// Seed 147 draws 0.52 (the mask scheme), 0.95 (its second present).
		Assert.Equal("m_Mask_Two_Object", DropBy(new Drop_BaseScript(), 1, 147));
		// Pumpkin presents (seed 100 draws 0.969) and the 500-coin (seed 12 draws 0.995).
		Assert.Equal("m_PumpkinHead_One_Object", DropBy(new Drop_PumpkinScript(), 1, 100));
		Assert.Equal("m_obj500Coin", DropBy(new Drop_PumpkinScript(), 1, 12));
	}
}
