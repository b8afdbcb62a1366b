/*
 * Toggles the game's sound, stored in PlayerPrefs as SaveSound, where 1 means on, 0 means off, and
 * 1 is used if it is unset. Start applies the value at once. A click flips it and saves
 * immediately, then after 0.81 s pauses or resumes all audio through AudioListener.pause and swaps
 * the SoundsYes and SoundsNo icons.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
public class MenuSound : MonoBehaviour {
	
	public GameObject SoundsYes;
	public GameObject SoundsNo;
	private float SaveSound;
	
	public virtual void Start () {
		if (PlayerPrefs.HasKey("SaveSound")) {
			SaveSound = PlayerPrefs.GetFloat("SaveSound");
		} else {
			SaveSound = 1;
			SaveInform();
		}
		GlobalControlNaw();
	}

	public virtual void OnMouseDown () {
		if (SaveSound==0) SaveSound = 1;
		else SaveSound = 0;
		SaveInform();
		StartCoroutine( GlobalControl() );
	}
	
	public virtual void SaveInform(){
		PlayerPrefs.SetFloat("SaveSound", SaveSound);
		PlayerPrefs.Save();
	}
	
	public virtual IEnumerator GlobalControl () {
		// The branch is chosen from the value at click time, before the wait.
		if (SaveSound == 0) {
			yield return new WaitForSeconds(0.81f);
			AudioListener.pause = true;
			SoundsYes.SetActive(false);
			SoundsNo.SetActive(true);
		} else {
			yield return new WaitForSeconds(0.81f);
			AudioListener.pause = false;
			SoundsYes.SetActive(true);
			SoundsNo.SetActive(false);
		}
	}

	public virtual void GlobalControlNaw () {
		if (SaveSound == 0) {
			AudioListener.pause = true;
			SoundsYes.SetActive(false);
			SoundsNo.SetActive(true);
		} else {
			AudioListener.pause = false;
			SoundsYes.SetActive(true);
			SoundsNo.SetActive(false);
		}
	}
	
}
