// Plays the engine's part for GamePlay: builds the objects its Inspector fields want, adds it,
// calls Start, then for each TAG given enters the trigger with a collider of that tag and runs
// frames, each calling Update, resuming the coroutine once its wait has passed, until it ends.
// Usage: dotnet run --project example -- TAG...
using System;
using System.Collections;
using UnityEngine;

const float frame = 0.25f;

GameObject[] Make (int count, float z, bool active)
{
	GameObject[] made = new GameObject[count];
	for (int i = 0; i < count; i++) {
		made[i] = new GameObject ();
		made[i].transform.position = new Vector3 (i, 0, z);
		made[i].AddComponent<Animation> ();
		made[i].SetActive (active);
	}
	return made;
}

void Show (string name, GameObject[] all)
{
	for (int i = 0; i < all.Length; i++)
		Console.WriteLine ($"  {name} {i}: {all[i].transform.position} {(all[i].activeSelf ? "active" : "inactive")} {all[i].GetComponent<Animation> ().playing ?? "-"}");
}

GamePlay play = new GameObject ().AddComponent<GamePlay> ();
play.target = new GameObject ();
play.target.transform.position = new Vector3 (0, 0, 10);
play.Officers = Make (8, 0, true);
play.police = Make (9, 5, false);
play.Start ();

foreach (string tag in args) {
	GameObject other = new GameObject { tag = tag };
	IEnumerator routine = play.OnTriggerEnter (other.AddComponent<Collider> ());
	float time = 0;
	bool running = routine.MoveNext ();
	int pausedOnEntry = PlayerPrefs.GetInt ("paused");
	while (running) {
		float resumeAt = time + ((WaitForSeconds) routine.Current).seconds;
		for (; time < resumeAt; time += frame) {
			Time.deltaTime = frame;
			play.Update ();
		}
		running = routine.MoveNext ();
	}
	Console.WriteLine ($"{tag}: paused {pausedOnEntry} on entry, {PlayerPrefs.GetInt ("paused")} at end, {time:F2} s passed");
	Show ("officer", play.Officers);
	Show ("police", play.police);
}
