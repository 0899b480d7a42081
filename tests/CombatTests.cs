/*
 * Builds small scenes from bare game objects and checks the combat scripts: player damage with its
 * health bar and scope overlay, enemies that shoot on a timer or turn on the player when a target
 * is hit, a dying shooter's dropped gun, target deaths and the kill counter, and a dummy worn down
 * by an enemy in its trigger. Each test starts from the reset Host and the loaded-level list that
 * LevelTest provides. It adds components, usually steps one short frame before the first call,
 * then advances game time with Host.Frame or Run and asserts.
 */
using UnityEngine;
using Xunit;

public class CombatTests : LevelTest
{
	/// <summary>
	/// The healthProgressBar object sits apart from the player and holds PlayerHealth plus a child
	/// GUITexture named bar. The bar is made by Texture, so its inset starts 128 wide, which the
	/// damage test reads back by name.
	/// </summary>
	static PlayerHealthScript Player()
	{
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		GameObject healthBar = new GameObject("healthProgressBar");
		healthBar.AddComponent<PlayerHealth>();
		Texture("bar").transform.parent = healthBar.transform;
		return player.AddComponent<PlayerHealthScript>();
	}

	/// <summary>
	/// An enemy has an Animator and a Gun, Muzzle child chain. The flash object is inactive and has
	/// no parent. Each shot does 25 damage. The tag parameter lets one test build an Untagged
	/// enemy.
	/// </summary>
	static AiShooting Enemy(string tag = "Enemy")
	{
		GameObject enemy = new GameObject("Enemy");
		enemy.tag = tag;
		enemy.AddComponent<Animator>();
		GameObject gun = new GameObject("Gun");
		gun.transform.parent = enemy.transform;
		new GameObject("Muzzle").transform.parent = gun.transform;
		GameObject flash = new GameObject("Flash");
		flash.AddComponent<SelfDestructFlash>();
		flash.SetActive(false);
		AiShooting shooting = enemy.AddComponent<AiShooting>();
		shooting.gun = gun;
		shooting.muzzleFlash = flash;
		shooting.damage = 25;
		return shooting;
	}

	/// <summary>
	/// A target needs only an Animator. Tests read its AnimState to tell whether it died.
	/// </summary>
	static CivilianStatus Civilian()
	{
		GameObject civilian = new GameObject("Civilian");
		civilian.AddComponent<Animator>();
		return civilian.AddComponent<CivilianStatus>();
	}

	[Fact]
	public void DamageLowersHealthNarrowsTheBarAndReddensTheScope()
	{
		PlayerHealthScript player = Player();
		GUITexture blood = Texture("ScopeBlood").AddComponent<ScopeBlood>().guiTexture;
		Host.Frame(0.02f);
		player.ApplyDamage(25);
		Host.Frame(0.02f);
		// Health starts at 100, so 25 damage leaves 75 in PlayerPrefs, and the bar, 128 wide from
		// Texture, narrows in proportion: 128 × 0.75 = 96.
		Assert.Equal(75f, PlayerPrefs.GetFloat(GameEnums.playerHealth));
		Assert.Equal(96f, GameObject.Find("bar").guiTexture.pixelInset.width);
		Assert.Equal(0.2f, blood.color.a);
		player.ApplyDamage(20);
		Host.Frame(0.02f);
		// 55 health gives 128 × 0.55 = 70.4. It is compared to three decimal places, because the
		// float product need not be exact.
		Assert.Equal(70.4f, GameObject.Find("bar").guiTexture.pixelInset.width, 3);
		Assert.Equal(0.5f, blood.color.a);
		player.ApplyDamage(30);
		Host.Frame(0.02f);
		// The expected overlay alphas rise 0.2, 0.5 and 1 as health falls to 75, 55 and 25.
		Assert.Equal(1f, blood.color.a);
		player.ApplyDamage(25);
		Host.Frame(0.02f);
		// The last 25 takes health to zero, and LevelFail must load exactly once.
		Assert.Equal(new[] { "LevelFail" }, loaded);
	}

	[Fact]
	public void EnemyShootsThePlayerEveryTwoSeconds()
	{
		PlayerHealthScript player = Player();
		Enemy().gameObject.AddComponent<ShootPlayerAfterTime>().timeToShoot = 1;
		// Although timeToShoot is 1, no damage is expected by 1.9 seconds and the first hit lands
		// by 2.1. The second hit comes two seconds later, by 4.2.
		Run(1.9f);
		Assert.Equal(100f, player.GetHealth());
		Run(0.2f);
		Assert.Equal(75f, player.GetHealth());
		Run(2.1f);
		Assert.Equal(50f, player.GetHealth());
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void HitTargetTurnsEnemiesOnThePlayer(bool onlySelected)
	{
		InLevel("level3");
		AiShooting first = Enemy(), second = Enemy(), untagged = Enemy("Untagged");
		CivilianStatus target = Civilian();
		AllEnemyTriggerFire trigger = target.gameObject.AddComponent<AllEnemyTriggerFire>();
		trigger.isSelectedEnemiesFire = onlySelected;
		trigger.selectedEnemisFire = new[] { second.gameObject, untagged.gameObject };
		// Disabled components get no Update, so startShootingPlayer can only change through the
		// trigger.
		foreach (AiShooting shooting in new[] { first, second, untagged })
			shooting.enabled = false;
		Host.Frame(0.02f);
		Assert.False(second.startShootingPlayer);
		target.ApplyDamage(10, new Vector3());
		Host.Frame(0.02f);
		Assert.Equal(!onlySelected, first.startShootingPlayer);
		Assert.True(second.startShootingPlayer);
		Assert.Equal(onlySelected, untagged.startShootingPlayer);
	}

	[Fact]
	public void DyingShooterDropsItsGunWhichGoesThreeSecondsLater()
	{
		Player();
		AiShooting shooting = Enemy();
		GameObject gun = shooting.gun;
		gun.AddComponent<GunSelfDestroy>();
		Host.Frame(0.02f);
		// AnimState 1 on the shooter's Animator is the death the test sets. The gun must then lose
		// its parent and its Muzzle child and gain a Rigidbody, and it must be destroyed between
		// 2.9 and 3.1 seconds later.
		shooting.GetComponent<Animator>().SetInteger("AnimState", 1);
		Host.Frame(0.02f);
		Assert.Null(gun.transform.parent);
		Assert.True(gun.rigidbody);
		Assert.False(GameObject.Find("Muzzle"));
		Run(2.9f);
		Assert.True(gun);
		Run(0.2f);
		Assert.False(gun);
	}

	[Fact]
	public void TargetReadsItsLevelAndDiesOnceCountingAKill()
	{
		InLevel("level12");
		CivilianStatus target = Civilian();
		Host.Frame(0.02f);
		// On the first frame the level name level12 is expected to become currentlevel 12.
		Assert.Equal(12, CivilianStatus.currentlevel);
		target.ApplyDamage(60, new Vector3());
		// One 60-point hit is not a kill, so zombieCount stays 0.
		Assert.Equal(0, CivilianStatus.zombieCount);
		// The second hit passes an extra argument of 2 and kills. The third hit must not count
		// again, which leaves zombieCount at 1 and AnimState at 1. The body then goes between 3.9
		// and 4.1 seconds later.
		target.ApplyDamage(60, new Vector3(), 2);
		target.ApplyDamage(60, new Vector3());
		Assert.Equal(1, target.GetComponent<Animator>().GetInteger("AnimState"));
		Assert.Equal(1, CivilianStatus.zombieCount);
		Run(3.9f);
		Assert.True(target);
		Run(0.2f);
		Assert.False(target);
	}

	[Fact]
	public void RagdollCopyHandsItsRootToTheActionCamera()
	{
		InLevel("level1");
		CivilianStatus target = Civilian();
		// Two objects are named Root: the pose under the target at (1, 2, 3), and the one under
		// the ragdoll. The copy must move the ragdoll's Root onto the pose and retarget the camera
		// from the target to that Root.
		GameObject pose = new GameObject("Root");
		pose.transform.position = new Vector3(1, 2, 3);
		pose.transform.parent = target.transform;
		AS_ActionCamera actionCamera = new GameObject("Camera").AddComponent<AS_ActionCamera>();
		actionCamera.ObjectTargetRoot = target.gameObject;
		GameObject ragdoll = new GameObject("Ragdoll");
		GameObject root = new GameObject("Root");
		root.transform.parent = ragdoll.transform;
		Host.Frame(0.02f);
		target.CopyTransformsRecurse(target.transform, ragdoll);
		Assert.Same(root, actionCamera.ObjectTarget);
		Assert.Equal(new Vector3(1, 2, 3), root.transform.position);
	}

	[Fact]
	public void KillCounterFollowsKillsAndTheTargetCompletesTheLevel()
	{
		InLevel("level2");
		Texture[] digits = { new Texture(), new Texture(), new Texture() };
		new GameObject("LZTarget").AddComponent<ZombieTarget>().ZombiesTarget = 2;
		GameObject toKill = Texture("ToKill"), killed = Texture("killed");
		toKill.AddComponent<killeCount>().killCount = digits;
		killed.AddComponent<killeCount>().killCount = digits;
		CivilianStatus[] targets = { Civilian(), Civilian() };
		Host.Frame(0.02f);
		// ToKill starts on digits[2] for a target of 2 kills, and killed starts on digits[0].
		Assert.Same(digits[2], toKill.guiTexture.texture);
		Assert.Same(digits[0], killed.guiTexture.texture);
		foreach (CivilianStatus target in targets)
			target.ApplyDamage(100, new Vector3());
		Host.Frame(0.02f);
		Assert.Same(digits[2], killed.guiTexture.texture);
		// With the count forced to 3, past the last digit index, killed must stay on digits[2].
		// LevelCompletePage loads between 1.9 and 2.1 seconds after the kills.
		CivilianStatus.zombieCount = 3;
		Run(1.9f);
		Assert.Same(digits[2], killed.guiTexture.texture);
		Assert.Empty(loaded);
		Run(0.2f);
		Assert.Equal(new[] { "LevelCompletePage" }, loaded);
	}

	[Fact]
	public void EnemyInTheDummysTriggerWearsItDownOnWholeSeconds()
	{
		DummyTarget.health = 100;
		GameObject dummy = new GameObject("Dummy");
		dummy.AddComponent<zombiehealth>();
		Collider enemy = new GameObject("Enemy").AddComponent<BoxCollider>();
		enemy.tag = "Enemy";
		Collider other = new GameObject("Civilian").AddComponent<BoxCollider>();
		// Run(1, 0.5f) takes game time to about one second. The untagged civilian collider must
		// cost nothing.
		Run(1, 0.5f);
		dummy.SendMessage("OnTriggerStay", other);
		dummy.SendMessage("OnTriggerStay", enemy);
		Host.Frame(0.25f);
		dummy.SendMessage("OnTriggerStay", enemy);
		// The first two stays, 0.25 seconds apart, cost one point. Then 30 frames of 0.03 seconds
		// with two stays each, 1.15 seconds in all, cost only one more. Damage follows whole
		// seconds of game time, not the number of calls.
		Assert.Equal(99, DummyTarget.health);
		for (int frame = 0; frame < 30; frame++)
		{
			Host.Frame(0.03f);
			dummy.SendMessage("OnTriggerStay", enemy);
			dummy.SendMessage("OnTriggerStay", enemy);
		}
		Assert.Equal(98, DummyTarget.health);
	}
}
