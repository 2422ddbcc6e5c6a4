// The host's part: builds the three levels (0 title, 1 game, 2 score) and turns typed commands into frames.
using System;
using UnityEngine;

public static class Example {
	/// <summary>
	/// The build callback must be set before Load(0), which calls it; each input line then runs as
	/// one command until input ends, so with empty input Main returns right after the title level
	/// is built.
	/// </summary>
	public static void Main() {
		Application.build = Build;
		Application.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>
	/// Unless prefab is set, the object joins Application.level and so takes part in frames; a
	/// collider of depth 1 is added only for a positive width, so a zero width leaves the object
	/// out of physics.
	/// </summary>
	static GameObject Make(string name, float x, float y, float width = 0, float height = 0, bool prefab = false) {
		GameObject g = new GameObject(name, prefab);
		g.transform.position = new Vector3(x, y, 0);
		if (width > 0) g.AddComponent<Collider>().size = new Vector3(width, height, 1);
		return g;
	}

	/// <summary>
	/// Templates stay out of the level, so frames neither start, update nor move them; each gets a
	/// square collider of the given size and a Rigidbody with gravity on.
	/// </summary>
	static GameObject Prefab(string name, string tag, float size) {
		GameObject g = Make(name, 0, 0, size, size, true);
		g.tag = tag;
		g.AddComponent<Rigidbody>();
		return g;
	}

	/// <summary>
	/// Index 0 and index 2 each add a single object and stop there; so does any index other than 1.
	/// </summary>
	public static void Build(int index) {
		if (index == 0) new GameObject("title").AddComponent<StartButton>();
		if (index == 2) new GameObject("score").AddComponent<Puntuacio>();
		if (index != 1) return;
		GameObject castle = Make("castle", 10, 2, 2, 4);
		castle.tag = "player";
		castle.AddComponent<Status>();
		castle.AddComponent<Pause>();
		castle.AddComponent<CanonDeath>();
		GameObject cannon = Make("cannon", 10, 4.5f);
		cannon.transform.parent = castle.transform;
		cannon.AddComponent<CanonRotation>();
		CanonShoot shoot = cannon.AddComponent<CanonShoot>();
		GameObject bala = Prefab("bala", "Untagged", 0.5f);
		bala.AddComponent<Renderer>();
		bala.AddComponent<CanonAttack>().destroyOnCollision = false;
		bala.AddComponent<bomb>().explosion = new GameObject("explosion", true);
		shoot.bala = bala.GetComponent<Rigidbody>();
		GameObject nuclear = Prefab("nuclear", "Untagged", 1);
		nuclear.AddComponent<NuclearExplosion>();
		shoot.nuclear = nuclear.GetComponent<Rigidbody>();
		// A collider with no Rigidbody acts as a wall. The ground's top is at y 0 (centre -0.5,
		// height 1), so a falling 0.5 box comes to rest at y 0.25.
		Make("ground", 0, -0.5f, 60, 1);
		GameObject enemy = Prefab("enemy", "enemy", 1);
		enemy.AddComponent<EnemyCharge>();
		Make("spawner", -12, 1).AddComponent<SpawnEnemies>().enemy = enemy.GetComponent<Rigidbody>();
		GameObject flyenemy = Prefab("flyenemy", "flyenemy", 1);
		flyenemy.AddComponent<FlyEnemyCharge>();
		flyenemy.GetComponent<Rigidbody>().useGravity = false;
		Make("flyspawner", -12, 5).AddComponent<SpawnFlyEnemies>().enemy = flyenemy.GetComponent<Rigidbody>();
		// As a trigger, the line spans x 6.5 to 7.5 and y 0 to 8, and overlaps report
		// OnTriggerEnter instead of stopping bodies.
		GameObject line = Make("deathline", 7, 4, 1, 8);
		line.collider.isTrigger = true;
		line.AddComponent<DeathLine>();
	}

	static void Frames(int count, string held) {
		Input.held.Clear();
		if (held != null) Input.held.Add(held);
		for (int i = 0; i < count; i++) Application.Frame();
		Input.held.Clear();
	}

	public static void Run(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = w.Length > 0 ? w[0] : "", arg = w.Length > 1 ? w[1] : "";
		int n = 1;
		float dx;
		if (verb == "wait" && int.TryParse(arg, out n)) Frames(n, null);
		else if (verb == "mouse" && float.TryParse(arg, out dx)) {
			Input.mouseX = dx;
			Frames(1, null);
			Input.mouseX = 0;
		} else if (verb == "fire" && int.TryParse(arg, out n)) {
			// The extra empty frame after the hold lets GetButtonUp see the release; the key
			// branch below works the same way.
			Frames(n, "Fire1");
			Frames(1, null);
		} else if (verb == "key" && (arg == "Space" || arg == "P") && (w.Length == 2 || int.TryParse(w[2], out n))) {
			Frames(n, arg);
			Frames(1, null);
		} else if (verb == "click" && w.Length == 2) {
			GUI.clicked = arg;
			Frames(1, null);
			GUI.clicked = null;
		} else if (line == "look") {
			foreach (GameObject g in Application.level)
				Console.WriteLine(g.name + " " + g.tag + " at " + g.transform.position + " turned " + g.transform.rotation + (g.renderer ? " colour " + g.renderer.material.color : ""));
			Console.WriteLine("punts " + Status.punts + ", bombes " + Status.bombes + ", timeScale " + Time.timeScale + ", showCursor " + Screen.showCursor);
		} else if (line == "gizmos") {
			foreach (GameObject g in Application.level) g.SendMessage("OnDrawGizmos");
		} else Console.WriteLine("unknown command: " + line);
	}
}
