/*
 * Checks the scripts that move characters and cars, and the scripts that fail a level. These cover
 * movers turning at their path ends, alerted guards acting by level number, timed shooters and
 * hostages, police-car blasts, and a horse whose rider is shot. Markers are bare objects on the z
 * axis. Characters carry only an Animator: the tests set its AnimState to 3 to alert them and read
 * it back to see the reaction. AssertFailsAt brackets the moment LevelFail must load.
 */
using UnityEngine;
using Xunit;

public class LevelFailTests : LevelTest
{
	static GameObject Marker(float z)
	{
		GameObject marker = new GameObject("Marker");
		marker.transform.position = new Vector3(0, 0, z);
		return marker;
	}

	static GameObject Character(string name)
	{
		GameObject character = new GameObject(name);
		character.AddComponent<Animator>();
		return character;
	}

	/// <summary>
	/// Nothing loads until just before the time; LevelFail loads once by just after it.
	/// </summary>
	void AssertFailsAt(float seconds)
	{
		Run(seconds - 0.1f);
		Assert.Empty(loaded);
		Run(0.2f);
		// The extra three seconds check that LevelFail is not loaded a second time.
		Run(3);
		Assert.Equal(new[] { "LevelFail" }, loaded);
	}

	[Fact]
	public void MoversTurnAtTheirEnds()
	{
		PatrolScript patrol = Character("Patrol").AddComponent<PatrolScript>();
		patrol.to = Marker(4);
		patrol.from = Marker(0);
		HorseRun horse = Character("Horse").AddComponent<HorseRun>();
		horse.to = patrol.to;
		horse.from = patrol.from;
		SideCharacterWalk walker = Character("Walker").AddComponent<SideCharacterWalk>();
		walker.target = patrol.to;
		walker.LoopWalk = true;
		Carmove1 car = new GameObject("Car").AddComponent<Carmove1>();
		car.distance = 4;
		Carmove2 sideCar = new GameObject("SideCar").AddComponent<Carmove2>();
		sideCar.distance = 4;
		sideCar.translatingAxis = "z";
		sideCar.turningDistance = 1;
		patrol.speed = horse.speed = walker.speed = car.speed = sideCar.speed = 4;
		// At speed 4, each mover covers its 4-unit path in one second. After 1.5 seconds, one that
		// turned at the end is back between 0.5 and 3, while one that ran on would be past 4.
		Run(1.5f);
		foreach (Component mover in new Component[] { patrol, horse, walker, car, sideCar })
			Assert.InRange(mover.transform.position.z, 0.5f, 3);
		// The side car's turningDistance of 1 is expected to shift it by 1 on x.
		Assert.Equal(1, sideCar.transform.position.x, 3);
		Run(1);
		Assert.InRange(car.transform.position.z, 0.5f, 3);
	}

	[Fact]
	public void AlertedHorseFacesItsTargetAndFailsTheLevelNearIt()
	{
		GameObject horse = Character("Horse");
		HorseRun run = horse.AddComponent<HorseRun>();
		run.to = run.from = Marker(6);
		run.speed = 4;
		new GameObject("LooseHorse").AddComponent<HorseRun>();
		horse.GetComponent<Animator>().SetInteger("AnimState", 3);
		Run(1);
		// Alerted, the horse stays at the origin, 6 from its marker, and loads nothing. Placed 3
		// from the marker, within one frame it must switch to AnimState 2 and fail the level.
		Assert.Equal(new Vector3(), horse.transform.position);
		Assert.Empty(loaded);
		horse.transform.position = new Vector3(0, 0, 3);
		Host.Frame(0.02f);
		Assert.Equal(2, horse.GetComponent<Animator>().GetInteger("AnimState"));
		Assert.Equal(new[] { "LevelFail" }, loaded);
	}

	[Theory]
	[InlineData(4, true, "shoot")]
	[InlineData(5, true, "shoot")]
	[InlineData(5, false, "fail")]
	[InlineData(11, false, "random")]
	[InlineData(2, true, "fail")]
	public void AlertedPatrolActsByLevel(int level, bool civilian, string outcome)
	{
		CivilianStatus.currentlevel = level;
		GameObject guard = Character("Guard");
		PatrolScript patrol = guard.AddComponent<PatrolScript>();
		patrol.to = patrol.from = Marker(3);
		patrol.CivilianToShootAt = civilian ? new GameObject("Civilian") : null;
		AiShooting shooting = guard.AddComponent<AiShooting>();
		shooting.enabled = false;
		guard.GetComponent<Animator>().SetInteger("AnimState", 3);
		Host.Frame(0.02f);
		Assert.Equal(2, guard.GetComponent<Animator>().GetInteger("AnimState"));
		Assert.Equal(outcome == "shoot", shooting.startShootingPlayer);
		Assert.Equal(outcome == "random", shooting.startRandomshooting);
		Assert.Equal(outcome == "fail" ? 1 : 0, loaded.Count);
	}

	[Fact]
	public void BulletStopsTheCarWhichGoesASecondLater()
	{
		Carmove2 car = new GameObject("Car").AddComponent<Carmove2>();
		car.speed = 4;
		car.distance = 100;
		car.translatingAxis = "X";
		Collider bullet = new GameObject("Bullet").AddComponent<BoxCollider>();
		Run(0.5f);
		// The first hit comes from an untagged collider and must not stop the car. Once the
		// collider is tagged Bullet, a hit freezes the car, and the car is destroyed between 0.9
		// and 1.1 seconds later.
		car.gameObject.SendMessage("OnTriggerEnter", bullet);
		bullet.tag = "Bullet";
		car.gameObject.SendMessage("OnTriggerEnter", bullet);
		Vector3 stopped = car.transform.position;
		Run(0.9f);
		Assert.Equal(stopped, car.transform.position);
		Run(0.2f);
		Assert.False(car);
	}

	[Fact]
	public void CowboyNearHisTargetFailsTheLevel()
	{
		GameObject target = Marker(8);
		CowBoyEnemy3 cowboy = Character("Cowboy").AddComponent<CowBoyEnemy3>();
		cowboy.target = target;
		Host.Frame(0.02f);
		Run(1);
		Assert.Empty(loaded);
		// The target starts 8 away and nothing loads. With the target placed 4 away, the cowboy
		// must fail the level one second later.
		target.transform.position = new Vector3();
		cowboy.transform.position = new Vector3(0, 0, 4);
		AssertFailsAt(1);
	}

	[Fact]
	public void ShooterKillsTheHostageAfterItsTime()
	{
		InLevel("level1");
		GameObject hostage = Character("Hostage");
		hostage.AddComponent<CivilianStatus>();
		ShootAfterTime shooter = Character("Shooter").AddComponent<ShootAfterTime>();
		shooter.gameObject.AddComponent<AiShooting>().enabled = false;
		shooter.timeToShoot = 3;
		shooter.hostage = hostage;
		shooter.blood = new GameObject("Blood");
		shooter.bloodAtPos = shooter.transform;
		// Although timeToShoot is 3, LevelFail is expected at 5 seconds, and the hostage must end
		// with AnimState 1.
		AssertFailsAt(5);
		Assert.Equal(1, hostage.GetComponent<Animator>().GetInteger("AnimState"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void HostageDiesAfterItsTimeWhileTheShooterLives(bool shooterLives)
	{
		DieAfterTime hostage = Character("Hostage").AddComponent<DieAfterTime>();
		hostage.timeToDie = 2;
		hostage.blood = new GameObject("Blood");
		hostage.bloodPos = hostage.transform;
		hostage.shooter = shooterLives ? new GameObject("Shooter") : null;
		// With the shooter null, nothing may load even after 8 seconds. With a shooter, LevelFail
		// loads at 5 although timeToDie is 2.
		if (shooterLives)
			AssertFailsAt(5);
		else
			Run(8);
		Assert.Equal(shooterLives ? 1 : 0, loaded.Count);
	}

	[Fact]
	public void KnifeKillsTheHostageAfterItsTime()
	{
		GameObject hostage = Character("Hostage");
		hostage.AddComponent<OnlyDieChar>();
		KnifeCutControll knife = Character("Knife").AddComponent<KnifeCutControll>();
		knife.timeToDie = 2;
		knife.hostage = hostage;
		knife.blood = knife.bloodPosObj = new GameObject("Blood");
		// LevelFail is expected at 4 seconds from a timeToDie of 2, and the hostage's Animator
		// must stay enabled.
		AssertFailsAt(4);
		Assert.True(hostage.GetComponent<Animator>().enabled);
	}

	static GameObject PoliceCar()
	{
		CarBlast car = new GameObject("PoliceCar").AddComponent<CarBlast>();
		car.blast = new GameObject("Blast");
		car.posToBlast = car.transform;
		return car.gameObject;
	}

	[Theory]
	[InlineData(true, 32)]
	[InlineData(false, 22)]
	public void PoliceCarsBlowUpWhenTimeRunsOut(bool enemyLives, float failsAt)
	{
		BlastCarAfterE2Death blast = new GameObject("Blast").AddComponent<BlastCarAfterE2Death>();
		blast.policeCars = new[] { PoliceCar(), PoliceCar() };
		blast.Enemy2 = enemyLives ? new GameObject("Enemy2") : null;
		// The fail time depends on Enemy2: 32 seconds while it exists, 22 when it is null.
		AssertFailsAt(failsAt);
	}

	[Fact]
	public void PoliceCarsBlowUpOnLevel11AfterRandomShootingStarts()
	{
		CivilianStatus.currentlevel = 11;
		GameObject shooter = new GameObject("Shooter");
		AiShooting shooting = shooter.AddComponent<AiShooting>();
		shooting.enabled = false;
		CarBlastAfterReach blast = shooter.AddComponent<CarBlastAfterReach>();
		blast.policeCarsBlast = new[] { PoliceCar(), PoliceCar() };
		blast.timeToBlastCars = 1;
		// Random shooting starts after a one-second run. Although timeToBlastCars is 1, the level
		// must fail 3 seconds after that.
		Run(1);
		shooting.startRandomshooting = true;
		AssertFailsAt(3);
	}

	[Fact]
	public void ShotRiderFallsAndTheHorseFailsTheLevelAtTheTarget()
	{
		InLevel("level9");
		GameObject horse = Character("Horse");
		GameObject rider = Character("Rider");
		rider.transform.parent = horse.transform;
		CivilianStatus status = horse.AddComponent<CivilianStatus>();
		HorseRun run = horse.AddComponent<HorseRun>();
		run.to = run.from = Marker(4);
		ManOnHorseAnimHandler handler = horse.AddComponent<ManOnHorseAnimHandler>();
		handler.manOnHorse = rider;
		handler.target = run.to;
		Run(1);
		Assert.Empty(loaded);
		// 101 damage to the horse must unparent the rider and set his AnimState to 1, and
		// run.speed, never set by the test, reads 4. The horse then fails the level within 0.75
		// seconds.
		status.ApplyDamage(101, new Vector3());
		Host.Frame(0.02f);
		Assert.Null(rider.transform.parent);
		Assert.Equal(1, rider.GetComponent<Animator>().GetInteger("AnimState"));
		Assert.Equal(4, run.speed);
		AssertFailsAt(0.75f);
	}
}
