/*
 * Drives scripted movement of two groups of characters from trigger hits. OnTriggerEnter runs as a
 * coroutine. The entered collider's tag picks a flag to raise and starts the Move_Walk225
 * animation on the matching characters, activating police ones first. It then holds the
 * PlayerPrefs key "paused" at 1 for a short wait before setting it back to 0. Update reads the
 * flags every frame, sliding Officers toward target and pushing police along their own forward
 * axis. No shown code clears a flag, so a group keeps moving once its flag is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GamePlay : MonoBehaviour {
	
	public bool isEnter;
	public bool isExit;
	public GameObject target;
	public GameObject target1;
	public bool isEnter1;
	public bool isEnter2;
	public bool isEnter3;
	public bool isEnter111;
	public bool isEnterSam;
	public bool isEnter23;
	public bool isExit1;
	public bool isExit2;
	public bool isExit3;
	public bool isExit4;
	public bool isExit222;
	public bool isOut;
	public bool isExitttt;
	/// <summary>
	/// Seconds the officer branches hold "paused" at 1; Start overwrites any Inspector value with
	/// 1.5.
	/// </summary>
	public float wait;
	/// <summary>
	/// Matching hold for the police branches, set to 0.5 in Start.
	/// </summary>
	public float waitExit;
	/// <summary>
	/// Indexed up to 7 by the isEnter23 group, so the array needs at least eight entries once that
	/// group runs, or indexing throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Officers;
	/// <summary>
	/// Indexed up to 8 by the isOut group, so at least nine entries are needed.
	/// </summary>
	public GameObject[] police;

	public virtual void  Start ()
	{
		wait = 1.5f;
		waitExit = 0.5f;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// MoveTowards with a step of deltaTime moves at most 1 unit per second and stops at target
		// without overshooting; at 60 fps a frame covers about 0.017 units. Flags stack: with
		// isEnter and isEnter1 both true, Officers[0] takes two steps a frame, up to 2 units per
		// second.
		if (isEnter) {
			for (int i = 0; i < Officers.Length; i++)
				Officers[i].transform.position = Vector3.MoveTowards (Officers[i].transform.position, target.transform.position, 1 * Time.deltaTime);
		}
		if (isEnter111) {
			for (int i = 3; i < 6; i++) 
				Officers[i].transform.position = Vector3.MoveTowards (Officers[i].transform.position, target.transform.position, 1 * Time.deltaTime);
		}
		if (isEnter23) {
			for (int i = 6; i < 8; i++) 
				Officers[i].transform.position = Vector3.MoveTowards (Officers[i].transform.position, target.transform.position, 1 * Time.deltaTime);
		}
		if (isEnter1)   
			Officers[0].transform.position = Vector3.MoveTowards (Officers[0].transform.position, target.transform.position, 1 * Time.deltaTime);
		if (isEnter2)  
			Officers[2].transform.position = Vector3.MoveTowards (Officers[2].transform.position, target.transform.position, 1 * Time.deltaTime);
		if (isEnter3) 		
			Officers[3].transform.position = Vector3.MoveTowards (Officers[3].transform.position, target.transform.position, 1 * Time.deltaTime);
		if (isEnterSam)  
			Officers[1].transform.position = Vector3.MoveTowards (Officers[1].transform.position, target.transform.position, 1 * Time.deltaTime);
		// Translate defaults to local space, so each police object walks 1 unit per second along
		// its own facing with no end point. One named by two raised flags moves twice as fast.
		if (isExitttt) 
			police[0].transform.Translate (Vector3.forward * Time.deltaTime);
		if (isExit1) {
			for (int i = 0; i < police.Length; i++) 
				police[i].transform.Translate (Vector3.forward * Time.deltaTime);
		}
		if (isExit222) {
			for (int i = 2; i < 5; i++) 
				police[i].transform.Translate (Vector3.forward * Time.deltaTime);
		}
		if (isExit)   
			police[1].transform.Translate (Vector3.forward * Time.deltaTime);
		if (isExit2)  
			police[2].transform.Translate (Vector3.forward * Time.deltaTime);
		if (isExit3)   
			police[3].transform.Translate (Vector3.forward * Time.deltaTime);
		if (isExit4)  
			police[5].transform.Translate (Vector3.forward * Time.deltaTime);
		if (isOut) {
			for (int i = 6; i <= 8; i++) 
				police[i].transform.Translate (Vector3.forward * Time.deltaTime);
		}
	}

	/// <summary>
	/// Each branch tests a different tag, so one collision enters at most one branch. Flags are
	/// raised before the first yield, so Update moves the group from its next call while this
	/// coroutine is still waiting.
	/// </summary>
	public virtual IEnumerator  OnTriggerEnter (Collider collide)
	{
		if (collide.gameObject.tag == "stop") {
			isEnter = true;
			PlayerPrefs.SetInt ("paused", 1);
			for (int i = 0; i < Officers.Length; i++) 
			Officers[i].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (wait);
			PlayerPrefs.SetInt ("paused", 0);
	    }
		
		if (collide.gameObject.tag == "sal") {
			isEnter111 = true;
			PlayerPrefs.SetInt ("paused", 1);
			// The yield sits inside the loop, so officers 3, 4 and 5 start their animations 0, 1.5
			// and 3 seconds after the hit. "paused" drops to 0 after the first wait and is set to
			// 0 again after each later one.
			for (int i = 3; i < 6; i++) {
			Officers[i].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (wait);
			PlayerPrefs.SetInt ("paused", 0);
			} 
		}
		if (collide.gameObject.tag == "last") {
			isEnter23 = true;
			PlayerPrefs.SetInt ("paused", 1);
			for (int i = 6; i < 8; i++) {
			Officers[i].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (wait);
			PlayerPrefs.SetInt ("paused", 0);
			} 
		}
		
		if (collide.gameObject.tag == "hstop1") {
			isEnter1 = true;
			PlayerPrefs.SetInt ("paused", 1);
			Officers[0].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (wait);
			PlayerPrefs.SetInt ("paused", 0);
		}
		
		if (collide.gameObject.tag == "hstop2") {
			isEnterSam = true;
			PlayerPrefs.SetInt ("paused", 1);
			Officers[1].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (wait);
			PlayerPrefs.SetInt ("paused", 0);
		}
		
		// Same effect as the hstop2 branch: both raise isEnterSam and animate Officers[1].
		if (collide.gameObject.tag == "sam") {
			isEnterSam = true;
			PlayerPrefs.SetInt ("paused", 1);
			Officers[1].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (wait);
			PlayerPrefs.SetInt ("paused", 0);
		}
		
		if (collide.gameObject.tag == "hstop3") {
			isEnter2 = true;
			PlayerPrefs.SetInt ("paused", 1);
			Officers[2].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (wait);
			PlayerPrefs.SetInt ("paused", 0);
		}
		
		if (collide.gameObject.tag == "hstop4") {
			isEnter3 = true;
			PlayerPrefs.SetInt ("paused", 1);
			Officers[3].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (wait);
			PlayerPrefs.SetInt ("paused", 0);
		}
		
		if (collide.gameObject.tag == "stops1") {
		    PlayerPrefs.SetInt ("paused",1);
		    isExitttt = true;
			police[0].SetActive(true);
			police[0].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (waitExit);
			PlayerPrefs.SetInt ("paused",0);
		}
		
		if (collide.gameObject.tag == "ss") {
			PlayerPrefs.SetInt ("paused",1);
            isExit = true;
			police[1].SetActive(true);
			police[1].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (waitExit);
			PlayerPrefs.SetInt ("paused",0);
		}
        
		if (collide.gameObject.tag == "sa") {
			PlayerPrefs.SetInt ("paused",1);
            isExit2 = true;
			police[2].SetActive(true);
			police[2].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (waitExit);
			PlayerPrefs.SetInt ("paused",0);
		}
		
		if (collide.gameObject.tag == "s") {
			PlayerPrefs.SetInt ("paused",1);
		    isExit3 = true;
			police[3].SetActive(true);
			police[3].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (waitExit);
			PlayerPrefs.SetInt ("paused",0);
		}
		
		if (collide.gameObject.tag == "salm") {
			PlayerPrefs.SetInt ("paused",1);
		    isExit4 = true;
			police[5].SetActive(true);
			police[5].GetComponent<Animation>().Play("Move_Walk225");
			yield return new WaitForSeconds (waitExit);
			PlayerPrefs.SetInt ("paused",0);
		}
		
		
		if (collide.gameObject.tag == "stops22") {
	    	isExit1 = true;
	    	PlayerPrefs.SetInt ("paused",1);
		    	// Police entries are activated and animated 0.5 seconds apart, so with nine
		    	// entries the last starts 4 seconds after the hit. Update already moves all of
		    	// them from the flag, active or not.
		    	for (int i = 0; i < police.Length; i++) { 
				police[i].SetActive(true);
				police[i].GetComponent<Animation>().Play("Move_Walk225");
				yield return new WaitForSeconds (waitExit);
				PlayerPrefs.SetInt ("paused",0);
			}
		}
		
		if (collide.gameObject.tag == "stops222") {
			isExit222 = true;
			PlayerPrefs.SetInt ("paused",1);
				for (int i = 2; i < 5; i++) {
				police[i].SetActive(true);
				police[i].GetComponent<Animation>().Play("Move_Walk225");
				yield return new WaitForSeconds (waitExit);
				PlayerPrefs.SetInt ("paused",0);
	        }
		}
			
		if (collide.gameObject.tag == "level10") {
			PlayerPrefs.SetInt ("paused",1);
				// The inclusive bound covers indexes 6, 7 and 8; isOut is reassigned on each pass
				// but is already true after the first.
				for (int i = 6; i <= 8; i++) {
				isOut = true;
				police[i].SetActive(true);
				police[i].GetComponent<Animation>().Play("Move_Walk225");
				yield return new WaitForSeconds (waitExit);
				PlayerPrefs.SetInt ("paused",0);
			}
		}
	}
}
