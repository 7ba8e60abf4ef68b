using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests {
	const string Walk = "Move_Walk225";
	readonly GamePlay play = new GameObject ().AddComponent<GamePlay> ();

	public GamePlayTests ()
	{
		play.target = new GameObject ();
		play.target.transform.position = new Vector3 (0, 0, 10);
		play.Officers = Enumerable.Range (0, 8).Select (i => Made (i, true)).ToArray ();
		play.police = Enumerable.Range (0, 9).Select (i => Made (i, false)).ToArray ();
		play.wait = 9;
		play.waitExit = 9;
		play.Start ();
	}

	/// <summary>
	/// Each object sits at x equal to its index with an Animation, so Playing can read the clip it
	/// was given.
	/// </summary>
	static GameObject Made (int x, bool active)
	{
		GameObject made = new GameObject ();
		made.transform.position = new Vector3 (x, 0, 0);
		made.AddComponent<Animation> ();
		made.SetActive (active);
		return made;
	}

	IEnumerator Enter (string tag) => play.OnTriggerEnter (new GameObject { tag = tag }.AddComponent<Collider> ());

	/// <summary>
	/// Stays null until Play is called on that object.
	/// </summary>
	static string Playing (GameObject one) => one.GetComponent<Animation> ().playing;

	// Runs one frame and returns the indices of those in group that moved.
	int[] Moved (GameObject[] group, float deltaTime)
	{
		Vector3[] before = group.Select (one => one.transform.position).ToArray ();
		Time.deltaTime = deltaTime;
		play.Update ();
		// Struct Equals compares x, y and z exactly, so any step at all counts as moved.
		return Enumerable.Range (0, group.Length).Where (i => !group[i].transform.position.Equals (before[i])).ToArray ();
	}

	[Fact]
	public void StopWalksEveryOfficerToTargetWithoutOvershoot ()
	{
		Assert.True (Enter ("stop").MoveNext ());
		Assert.All (play.Officers, officer => Assert.Equal (Walk, Playing (officer)));
		// A 0.5 s frame takes officer 0 from (0,0,0) to (0,0,0.5), heading for the target.
		Assert.Equal (Enumerable.Range (0, 8), Moved (play.Officers, 0.5f));
		Assert.Equal (new Vector3 (0, 0, 0.5f), play.Officers[0].transform.position);
		// A 100 s frame would pass z = 10, so landing exactly on the target shows the step is
		// clamped as in MoveTowards.
		Moved (play.Officers, 100);
		Assert.All (play.Officers, officer => Assert.Equal (new Vector3 (0, 0, 10), officer.transform.position));
	}

	[Theory]
	[InlineData ("hstop1", 0)]
	[InlineData ("hstop2", 1)]
	[InlineData ("sam", 1)]
	[InlineData ("hstop3", 2)]
	[InlineData ("hstop4", 3)]
	public void SingleTagWalksOneOfficer (string tag, int officer)
	{
		Assert.True (Enter (tag).MoveNext ());
		Assert.Equal (new[] { officer }, Moved (play.Officers, 0.5f));
		Assert.Equal (Walk, Playing (play.Officers[officer]));
	}

	[Theory]
	[InlineData ("stops1", 0)]
	[InlineData ("ss", 1)]
	[InlineData ("sa", 2)]
	[InlineData ("s", 3)]
	[InlineData ("salm", 5)]
	public void SingleTagActivatesOnePoliceAndWalksItForward (string tag, int police)
	{
		Assert.True (Enter (tag).MoveNext ());
		Assert.Equal (new[] { police }, Enumerable.Range (0, 9).Where (i => play.police[i].activeSelf));
		Assert.Equal (Walk, Playing (play.police[police]));
		Assert.Equal (new[] { police }, Moved (play.police, 0.5f));
		// Police move along +z from their start, so police 5 goes from (5,0,0) to (5,0,0.5).
		Assert.Equal (new Vector3 (police, 0, 0.5f), play.police[police].transform.position);
	}

	[Theory]
	[InlineData ("sal", 3, 6, false)]
	[InlineData ("last", 6, 8, false)]
	[InlineData ("stops22", 0, 9, true)]
	[InlineData ("stops222", 2, 5, true)]
	[InlineData ("level10", 6, 9, true)]
	public void GroupTagStartsOnePerWait (string tag, int from, int to, bool police)
	{
		GameObject[] group = police ? play.police : play.Officers;
		IEnumerator routine = Enter (tag);
		// One more object starts per resume. For "sal", officers 3, 4 and 5 start over three
		// MoveNext calls, and the fourth returns false.
		for (int i = from; i < to; i++) {
			Assert.True (routine.MoveNext ());
			Assert.Equal (Enumerable.Range (from, i + 1 - from), Enumerable.Range (0, group.Length).Where (j => Playing (group[j]) == Walk));
			Assert.True (group[i].activeSelf);
		}
		Assert.False (routine.MoveNext ());
		Assert.Equal (Enumerable.Range (from, to - from), Moved (group, 0.5f));
	}

	[Theory]
	[InlineData ("stop", 1.5f)]
	[InlineData ("ss", 0.5f)]
	public void PausedHoldsOneUntilTheFirstWaitFromStart (string tag, float wait)
	{
		// Reset first, since the static PlayerPrefs keeps values from earlier tests.
		PlayerPrefs.SetInt ("paused", 0);
		IEnumerator routine = Enter (tag);
		Assert.True (routine.MoveNext ());
		Assert.Equal (1, PlayerPrefs.GetInt ("paused"));
		Assert.Equal (wait, ((WaitForSeconds) routine.Current).seconds);
		routine.MoveNext ();
		Assert.Equal (0, PlayerPrefs.GetInt ("paused"));
	}

	[Fact]
	public void UnknownTagChangesNothing ()
	{
		// An unknown tag ends the coroutine without yielding anything.
		Assert.False (Enter ("wall").MoveNext ());
		Assert.Empty (Moved (play.Officers, 0.5f));
		Assert.Empty (Moved (play.police, 0.5f));
		Assert.All (play.Officers.Concat (play.police), one => Assert.Null (Playing (one)));
		Assert.DoesNotContain (play.police, one => one.activeSelf);
	}
}
